/*
 * Chooses which items the player must find in this level, writes their names into the on-screen
 * list, and drives hover, click and found-item animation for the scene's items and buttons.
 * LevelOdaberiKojiPredmetiSeTraze restores a saved selection, draws a random one, or with cheatOn
 * marks a fixed consecutive block of items; LevelOdaberiKojiPredmetiSeTrazeRightMouseButton does
 * the block reset and also hides points, stars and marker circles. Both keep two records in step:
 * per-item flags in currentPlayerDaLiSeTraziDatiPredmet and currentPlayerDaLiJeNadjenDatiPredmet,
 * and the slot-to-item map nizIndexaDaLiSeTraziDatiPredmet. A click resolved by PritisnutoDugme
 * feeds PostaviParametreZaPocetakAnimacije, and AnimirajNadjenePredmete then advances by
 * Time.deltaTime on each call until animiranjeNadjenogPredmeta turns false.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Three ways to set the sought list: saved data when uzetiSnimljenePodatke is true, otherwise
    /// a random draw, or with cheatOn the block numbered cheatOnSwitch. After that the time and
    /// score texts are refreshed and every item's transform is reset.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {
        bool cheatOn2 = cheatOn;
        int cheatOnSwitch2 = cheatOnSwitch;
        // Called for the active player before any branch, so it happens in all three paths.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
        if (uzetiSnimljenePodatke)
        {
            // The loop below reads nizKojiPamtiIndexe as it stands after this call. Each entry
            // indexes imenaSvihPredmeta and scaleIspisaPredmeta, so each must be a valid item
            // index.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
            for (int l = 0; l < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++l)
            {
                // List slot l shows item nizKojiPamtiIndexe[l]. The position comes from the slot's
                // coordinates and the horizontal scale from the item's own entry.
                ispisPredmeta[l].text = imenaSvihPredmeta[nizKojiPamtiIndexe[l]];
                ispisPredmeta[l].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[l], TEXT_PREDMETA_KOORDINATA_Y[l], 0.0f);
                ispisPredmeta[l].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[l]], 1.0f, 1.0f);
                // The slot-to-item map is what PostaviParametreZaPocetakAnimacije searches to find
                // which list line to recolor.
                nizIndexaDaLiSeTraziDatiPredmet[l] = nizKojiPamtiIndexe[l];
            }
        }
        else if (!cheatOn2)
        {
            // A fresh random game clears score and stars and refills the timer to the full
            // timed-mode length.
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            int index = 0;
            for (int n2 = 0; n2 < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++n2)
            {
                // A negative marker fills every slot, so no real item index (0 or more) matches an
                // unfilled slot during the duplicate check below.
                nizKojiPamtiIndexe[n2] = -100;
            }
            // This is rejection sampling. It keeps drawing until every slot is filled, and
            // discards a draw that is already chosen or whose group has reached its quota.
            while (index < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
            {
                // The integer overload of Random.Range excludes the maximum, so draws fall in 0 to
                // UKUPAN_BROJ_PREDMETA - 1.
                int zeljeniIndeks = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
                bool daLiJeFlag = true;
                // Scans all slots, including unfilled ones, which still hold the negative marker
                // and never match.
                for (int n = 0; n < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++n)
                {
                    if (nizKojiPamtiIndexe[n] == zeljeniIndeks) daLiJeFlag = false;
                }
                if (daLiJeFlag)
                {
                    // Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to
                    // the main picture, and the rest belong to the other group.
                    if (zeljeniIndeks < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        int zeljeniBrojPredmetaGlavneSlike = 0;
                        // Counts the main-picture items among the slots filled so far, 0 to index
                        // - 1.
                        for (int n = 0; n < index; ++n)
                        {
                            if (nizKojiPamtiIndexe[n] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                            {
                                zeljeniBrojPredmetaGlavneSlike++;
                            }
                        }
                        // At most 10 main-picture items are accepted. Once 10 are in, any further
                        // main-picture draw is dropped and the loop draws again.
                        if (zeljeniBrojPredmetaGlavneSlike < 10)
                        {
                            nizKojiPamtiIndexe[index] = zeljeniIndeks;
                            index++;
                        }
                    }
                    else 
                    {
                        int zeljeniBrojPredmetaBonusSlike = 0;
                        for (int n = 0; n < index; ++n)
                        {
                            if (nizKojiPamtiIndexe[n] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                            {
                                zeljeniBrojPredmetaBonusSlike++;
                            }
                        }
                        // At most 2 items from the other group are accepted. Together with the cap
                        // of 10 above, the slot count must not exceed 12, and each group needs
                        // enough items, for the loop to fill every slot.
                        if (zeljeniBrojPredmetaBonusSlike < 2)
                        {
                            nizKojiPamtiIndexe[index] = zeljeniIndeks;
                            index++;
                        }
                    }
                }
            }
            // All flags are cleared first, so items from an earlier game are no longer sought or
            // found.
            for (int n = 0; n < UKUPAN_BROJ_PREDMETA; ++n)
            {
                currentPlayerDaLiSeTraziDatiPredmet[n] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[n] = 0;
            }
            // Sets the sought flag of exactly the chosen indices.
            for (int n = 0; n < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++n)
            {
                for (int o = 0; o < UKUPAN_BROJ_PREDMETA; ++o)
                {
                    if (o == nizKojiPamtiIndexe[n]) currentPlayerDaLiSeTraziDatiPredmet[o] = 1;
                }
            }
            // Same layout as the saved-data branch, so both paths leave the list and map in the
            // same form.
            for (int n = 0; n < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++n)
            {
                ispisPredmeta[n].text = imenaSvihPredmeta[nizKojiPamtiIndexe[n]];
                ispisPredmeta[n].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[n], TEXT_PREDMETA_KOORDINATA_Y[n], 0.0f);
                ispisPredmeta[n].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[n]], 1.0f, 1.0f);
                nizIndexaDaLiSeTraziDatiPredmet[n] = nizKojiPamtiIndexe[n];
            }
        }
        else 
        {
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            for (int n = 0; n < UKUPAN_BROJ_PREDMETA; ++n)
            {
                currentPlayerDaLiSeTraziDatiPredmet[n] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[n] = 0;
            }
            // Marks one consecutive block of items. For example, switch 1 with N slots marks items
            // N to 2N - 1. (switch + 1) * N must not exceed UKUPAN_BROJ_PREDMETA.
            for (int n = cheatOnSwitch2 * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; n < (cheatOnSwitch2 + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++n)
            {
                currentPlayerDaLiSeTraziDatiPredmet[n] = 1;
            }
            int index = 0;
            // Walks items in ascending order, so list slots follow item order. index counts the
            // slots filled.
            for (int n = 0; n < UKUPAN_BROJ_PREDMETA; ++n)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[n] == 1)
                {
                    ispisPredmeta[index].text = imenaSvihPredmeta[n];
                    ispisPredmeta[index].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[index], TEXT_PREDMETA_KOORDINATA_Y[index], 0.0f);
                    ispisPredmeta[index].transform.localScale = new Vector3(scaleIspisaPredmeta[index], 1.0f, 1.0f);
                    index++;
                }
            }
            // A second ascending pass rebuilds the slot-to-item map, so slot k here matches slot k
            // in the list pass above.
            index = 0;
            for (int n = 0; n < UKUPAN_BROJ_PREDMETA; ++n)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[n] == 1)
                {
                    nizIndexaDaLiSeTraziDatiPredmet[index] = n;
                    index++;
                }
            }
        }
        // Relaxed mode shows fixed text instead of a clock.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            // Dividing by 60 splits the total time into minutes and seconds.
            int vremeKojePreostaje = currentPlayerPreostaloVreme / 60;
            // For example, 125 s gives 2 minutes and 5 seconds, digits 0, 2, 0, 5, so the text
            // after stringTimeDveTacke reads 02:05.
            int bojacVremenaIspisa2 = currentPlayerPreostaloVreme % 60;
            int sekundeJedinice = bojacVremenaIspisa2 % 10;
            int sekundeDesetice = bojacVremenaIspisa2 / 10;
            int minutiJedinice = vremeKojePreostaje % 10;
            // At 100 minutes or more the tens value has two digits, e.g. 6000 s gives 10 and 0,
            // written 100.
            int minutiDesetice = vremeKojePreostaje / 10;
            textTime.text = stringTimeDveTacke + Convert.ToString(minutiDesetice) + Convert.ToString(minutiJedinice) + ":" + Convert.ToString(sekundeDesetice) + Convert.ToString(sekundeJedinice);
        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
        // Every item gets the base zoom scale and zero rotation, which undoes any half-finished
        // found animation. The active state is left unchanged.
        for (int n = 0; n < UKUPAN_BROJ_PREDMETA; ++n) 
        {
            predmeti[n].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[n].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
    }
    /// <summary>
    /// Resets the game to the item block izabraniSwitch and clears score, stars and timer. It then
    /// sets which items and marker circles are visible, depending on whether the main picture
    /// (daLiSmoUOsnovnojSlici) is shown.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
    {
        int izabraniSwitch = cheatOnSwitch;
        bool uOsnovnojSlici = daLiSmoUOsnovnojSlici;
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
        textScore.fontSize = 40;
        textTime.fontSize = 40;
        // Each item's point display in both locations is scaled to its location's zoom and hidden.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; ++j)
        {
            this.prikazPoena[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            this.prikazPoena[j].SetActive(false);
            this.prikazPoenaSkrivenaLokacija[j].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            this.prikazPoenaSkrivenaLokacija[j].SetActive(false);
        }
        // This loop and the next one together cover star entries 0 to 2999, so both star arrays
        // need at least 3000 elements.
        for (int i = 0; i < 2250; ++i)
        {
            this.prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            this.prikazZvezdicaPoen[i].SetActive(false);
            this.prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            this.prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }
        for (int ii = 2250; ii < 3000; ++ii)
        {
            this.prikazZvezdicaPoen[ii].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            this.prikazZvezdicaPoen[ii].SetActive(false);
            this.prikazZvezdicaPoenSkrivenaLokacija[ii].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            this.prikazZvezdicaPoenSkrivenaLokacija[ii].SetActive(false);
        }
        this.currentPlayerBrojPoena = 0;
        this.currentPlayerOsvojenBrojZvezdica = 0;
        this.brojZvezdica = 0;
        this.currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        this.currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; ++j)
        {
            this.currentPlayerDaLiSeTraziDatiPredmet[j] = 0;
            this.currentPlayerDaLiJeNadjenDatiPredmet[j] = 0;
        }
        // Same block rule as the cheat branch: block izabraniSwitch covers izabraniSwitch * N to
        // (izabraniSwitch + 1) * N - 1.
        for (int j = izabraniSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j < (izabraniSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++j)
        {
            this.currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
        }
        int xx = 0;
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; ++j)
        {
            if (this.currentPlayerDaLiSeTraziDatiPredmet[j] == 1)
            {
                this.ispisPredmeta[xx].text = imenaSvihPredmeta[j];
                this.ispisPredmeta[xx].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[xx], TEXT_PREDMETA_KOORDINATA_Y[xx], 0.0f);
                this.ispisPredmeta[xx].transform.localScale = new Vector3(scaleIspisaPredmeta[xx], 1.0f, 1.0f);
                // Opaque white undoes the red or transparent color that
                // PostaviParametreZaPocetakAnimacije gives a found item's line.
                this.ispisPredmeta[xx].color = new Color(1, 1, 1, 1);
                xx++;
            }
        }
        // Rebuilds the slot-to-item map in the same ascending order as the list pass.
        xx = 0;
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; ++j)
        {
            if (this.currentPlayerDaLiSeTraziDatiPredmet[j] == 1)
            {
                this.nizIndexaDaLiSeTraziDatiPredmet[xx] = j;
                xx++;
            }
        }
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            int pomocnaPromenljiva = currentPlayerPreostaloVreme / 60;
            int zeljenaBojaIspisa3 = currentPlayerPreostaloVreme % 60;
            int sekundeJedinice = zeljenaBojaIspisa3 % 10;
            int sekundeDesetice = zeljenaBojaIspisa3 / 10;
            int minutiJedinice = pomocnaPromenljiva % 10;
            int minutiDesetice = pomocnaPromenljiva / 10;
            textTime.text = stringTimeDveTacke + Convert.ToString(minutiDesetice) + Convert.ToString(minutiJedinice) + ":" + Convert.ToString(sekundeDesetice) + Convert.ToString(sekundeJedinice);
        }
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
        // Found flags were just cleared, so this loop activates every main-picture item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            this.predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            this.predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            if (this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                this.predmeti[i].SetActive(true);
            }
            else
            {
                this.predmeti[i].SetActive(false);
            }
        }
        // Items of the other group are shown only while the main picture is not displayed;
        // otherwise they are hidden whatever their state.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            this.predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            this.predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            if (!uOsnovnojSlici)
            {
                if (this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    this.predmeti[i].SetActive(true);
                }
                else
                {
                    this.predmeti[i].SetActive(false);
                }
            }
            else
            {
                this.predmeti[i].SetActive(false);
            }
        }
        // A marker circle is shown only for an item that is sought and still unfound.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            if (this.currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                this.krugZaVaranje[i].SetActive(true);
            }
            else
            {
                this.krugZaVaranje[i].SetActive(false);
            }
        }
        // The other group's circles follow the same rule but stay hidden while the main picture is
        // displayed.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            if (!uOsnovnojSlici)
            {
                if (this.currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    this.krugZaVaranje[i].SetActive(true);
                }
                else
                {
                    this.krugZaVaranje[i].SetActive(false);
                }
            }
            else
            {
                this.krugZaVaranje[i].SetActive(false);
            }
        }
        // Block 3 or higher turns on the marker circle on the portal object; lower blocks turn it
        // off.
        if ((izabraniSwitch) >= 3)
        {
            this.krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else
        {
            this.krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }
    }
    /// <summary>
    /// With cheatOn, hides the portal marker once no sought item in the other group is still
    /// unfound. It never turns the marker on.
    /// </summary>
    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
    {
        bool cheatOn2 = cheatOn;
        if (cheatOn2)
        {
            bool daLiNeka = false;
            // daLiNeka becomes true if any item past the main-picture range is sought and unfound.
            for (int j = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j < UKUPAN_BROJ_PREDMETA; ++j)
            {
                if (this.currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[j] == 0)
                {
                    daLiNeka = true;
                }
            }
            if (daLiNeka == false)
            {
                this.krugZaVaranjePortaSkrivenePozadine.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Hover handling: returns true when the pointer is on a sought, unfound main-picture item or
    /// on a button that gets highlighted. A hovered button takes its highlighted sprite and the
    /// other buttons revert to normal.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat)
    {
        // Zoom sprites come in pairs: entries 0 and 1 (normal, hovered) when zoom is off, 2 and 3
        // when it is on, so mustraZoomIn needs four entries.
        int indeksMustreZoom = 0;
        if (this.zumiranjeUkljuceno)
        {
            indeksMustreZoom = 2;
        }
        bool foundObjectOrZoombutton = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            // Only main-picture items count here; items of the other group never make this return
            // true.
            if (predmeti[i] == pogodjeniObjekat && this.currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                foundObjectOrZoombutton = true;
            }
        }
        // The portal reacts only while PostojiSkriveniPredmetUSkrivenojPozadini() is true. Each
        // call that hovers it also calls AktivirajAnimiranjeZvezdicaSkrivenePozadine.
        if (PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat)
        {
            this.AktivirajAnimiranjeZvezdicaSkrivenePozadine();
            this.portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            this.zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom].GetComponent<SpriteRenderer>().sprite;
            foundObjectOrZoombutton = true;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            this.portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            this.zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom].GetComponent<SpriteRenderer>().sprite;
            foundObjectOrZoombutton = true;
        }
        if (zoomIn == pogodjeniObjekat)
        {
            this.zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom + 1].GetComponent<SpriteRenderer>().sprite;
            this.portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            foundObjectOrZoombutton = true;
        }
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            // The hint is highlighted and counts as a hit only once its charge time has reached
            // UKUPNO_VREME_PUNJENJA_HINT. Before that the other buttons are still reset but the
            // hint sprite is left as it was.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                foundObjectOrZoombutton = true;
            }
            this.portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            this.zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom].GetComponent<SpriteRenderer>().sprite;
        }
        return foundObjectOrZoombutton;
    }
    /// <summary>
    /// Returns all four buttons to their normal sprites, with the zoom sprite chosen by the current
    /// zoom state.
    /// </summary>
    public void MouseNotOver()
    {
        int indeksMustreZoom = 0;
        if (this.zumiranjeUkljuceno)
        {
            indeksMustreZoom = 2;
        }
        this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        this.zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom].GetComponent<SpriteRenderer>().sprite;
        this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        this.portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Zoom-only variant of MouseOver. It leaves the portal sprite untouched.
    /// </summary>
    public bool MouseOverZoomIn(GameObject pogodjeniObjekat)
    {
        int indeksMustreZoom = 0;
        if (this.zumiranjeUkljuceno)
        {
            indeksMustreZoom = 2;
        }
        bool foundObjectOrZoombutton = false;
        if (zoomIn == pogodjeniObjekat)
        {
            this.zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom + 1].GetComponent<SpriteRenderer>().sprite;
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            foundObjectOrZoombutton = true;
        }
        return foundObjectOrZoombutton;
    }
    public void MouseNotOverZoomIn()
    {
        int indeksMustreZoom = 0;
        if (this.zumiranjeUkljuceno)
        {
            indeksMustreZoom = 2;
        }
        this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        this.zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom].GetComponent<SpriteRenderer>().sprite;
        this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Same as MouseOverZoomIn for the other location's zoom button. It uses that location's zoom
    /// flag but shares the mustraZoomIn sprites.
    /// </summary>
    public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat)
    {
        int indeksMustreZoom = 0;
        if (this.zumiranjeUkljucenoSkrivenaLokacija)
        {
            indeksMustreZoom = 2;
        }
        bool foundObjectOrZoombutton = false;
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            this.zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom + 1].GetComponent<SpriteRenderer>().sprite;
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            foundObjectOrZoombutton = true;
        }
        return foundObjectOrZoombutton;
    }
    /// <summary>
    /// Resets the other location's zoom button, the back button and the hint to their normal
    /// sprites.
    /// </summary>
    public void MouseNotOverZoomInSkrivenaLokacija()
    {
        int indeksMustreZoom = 0;
        if (this.zumiranjeUkljucenoSkrivenaLokacija)
        {
            indeksMustreZoom = 2;
        }
        this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        this.zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoom].GetComponent<SpriteRenderer>().sprite;
        this.hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Maps a clicked object to a code. The codes are 101 for the hint (only when
    /// DaLiPostojiHintUProstoriji() is true), 109 for back, 102 for zoom, the item index for a
    /// sought unfound main-picture item, UKUPAN_BROJ_NIVOA for the portal, and -10 otherwise.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat)
    {
        int rezultat = -10;
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            rezultat = 101;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            rezultat = 109;
        }
        if (zoomIn == pogodjeniObjekat)
        {
            rezultat = 102;
        }
        // When several checks match, the later assignment wins, so item and portal results
        // override the button codes set above.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            if (predmeti[i] == pogodjeniObjekat && this.currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                rezultat = i;
            }
        }
        // Unlike MouseOver, the portal click does not check
        // PostojiSkriveniPredmetUSkrivenojPozadini.
        if (portDoSkrivenePozadine == pogodjeniObjekat)
        {
            rezultat = UKUPAN_BROJ_NIVOA;
        }
        return rezultat;
    }
    /// <summary>
    /// Marks item i found, recolors its list line and starts phase 1 of its animation. i must
    /// appear in nizIndexaDaLiSeTraziDatiPredmet, because indeksIspisa is used directly as a list
    /// index.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool cheatOn2 = cheatOn;
        int indeksIspisa = -1;
        this.currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++j)
        {
            if (nizIndexaDaLiSeTraziDatiPredmet[j] == i)
            {
                indeksIspisa = j;
            }
        }
        if (cheatOn2)
        {
            // With cheatOn the line turns red and the item's marker circle is hidden.
            this.ispisPredmeta[indeksIspisa].color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
            this.krugZaVaranje[i].SetActive(false);
        }
        else 
        {
            // Otherwise the line becomes fully transparent, which hides it from the list.
            this.ispisPredmeta[indeksIspisa].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
        this.animiranjeNadjenogPredmeta = true;
        this.animacija1UToku[i] = true;
        this.timeOfAnimation1[i] = 0.0f;
        // The animation starts from the item's base scale, which depends on which group the item
        // belongs to.
        if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
        {
            this.predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        else 
        {
            this.predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
    }
    /// <summary>
    /// Advances each item's two-phase found animation by this frame's deltaTime. Phase 1 grows the
    /// item, and phase 2 shrinks and spins it, then hides it and starts the point animation.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            if (animacija1UToku[i] == true || animacija2UToku[i] == true)
            {
                // Animating items render at sorting order 100 so they draw above the others; idle
                // items go back to their own index as order.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }
            if (animacija1UToku[i])
            {
                timeOfAnimation1[i] += Time.deltaTime;
                // When phase 1 passes its duration, phase 2 starts with the scale reset to the
                // base value.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    this.timeOfAnimation1[i] = 0;
                    this.animacija1UToku[i] = false;
                    this.animacija2UToku[i] = true;
                    this.timeOfAnimation2[i] = 0;
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        float skaliran = (float)(1.0f) * vrednostZumiranja;
                        this.predmeti[i].transform.localScale = new Vector3(skaliran, skaliran, 1.0f);
                    }
                    else 
                    {
                        float skaliran = (float)(1.0f) * vrednostZumiranjaSkrivenaLokacija;
                        this.predmeti[i].transform.localScale = new Vector3(skaliran, skaliran, 1.0f);
                    }
                }
                else if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    // Linear growth over phase 1. For example, with PROCENAT_UVECANJA_ANIMACIJA_1
                    // = 0.5, halfway through the scale is 1.25 times vrednostZumiranja.
                    float skaliran = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * this.timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                    this.predmeti[i].transform.localScale = new Vector3(skaliran, skaliran, 1.0f);
                }
                else
                {
                    float skaliran = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * this.timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
                    this.predmeti[i].transform.localScale = new Vector3(skaliran, skaliran, 1.0f);
                }
            }
            // This block also runs in the same call that ended phase 1, so phase 2 begins with one
            // frame's deltaTime already added.
            if (animacija2UToku[i])
            {
                timeOfAnimation2[i] += Time.deltaTime;
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) 
                {
                    this.timeOfAnimation2[i] = 0;
                    this.animacija2UToku[i] = false;
                    this.timeOfAnimation1[i] = 0;
                    // At the end of phase 2 the item is hidden, its scale is restored for a later
                    // reset, and the point animation begins.
                    this.predmeti[i].SetActive(false);
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        this.predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    }
                    else
                    {
                        this.predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    }
                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    float skaliran;
                    float skaliran123 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                    // Shrinks linearly from (1 + P) times the base zoom to 0 at the end of phase
                    // 2.
                    skaliran = skaliran123 - skaliran123 * this.timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;

                    this.predmeti[i].transform.localScale = new Vector3(skaliran, skaliran, 1.0f);
                    // Rotation grows linearly with phase time: after 0.1 s it is 150 degrees.
                    float 	predmeti_rotz = this.timeOfAnimation2[i] * 1500f;
                    this.predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, predmeti_rotz);
                }
                else 
                {
                    float skaliran;
                    float skaliran123 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
                    skaliran = skaliran123 - skaliran123 * this.timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;

                    this.predmeti[i].transform.localScale = new Vector3(skaliran, skaliran, 1.0f);
                    float 	predmeti_rotz = this.timeOfAnimation2[i] * 1500f;
                    this.predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, predmeti_rotz);
                }
            }
        }
        // Recomputed after updating, so the flag stays true only while some item is in either
        // phase.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            if (animacija1UToku[i] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }
            if (animacija2UToku[i] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }
        }
    }
}
