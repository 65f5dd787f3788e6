/*
 * Sets up and runs the item hunt in this level: it picks which items are sought (at random, from
 * saved progress, or as a fixed block in cheat mode), fills the on-screen list, resets score and
 * time and refreshes the HUD. Two 0/1 arrays indexed by item, one for sought and one for found,
 * hold the state that every method here reads. A third array, nizIndexaDaLiSeTraziDatiPredmet,
 * maps each list slot to its item index. Hover and click handlers swap button sprites and turn the
 * object under the mouse into a result. A click on a sought item goes to
 * PostaviParametreZaPocetakAnimacije, which starts its animation; AnimirajNadjenePredmete then
 * advances it on each call until it hides the item and starts its points animation.
 */
using UnityEngine;
using UnityEngine.UI; //da bi mogli da koristimo ovakve tekstove UI.Text

public partial class Level06 : MonoBehaviour {
    /// <summary>
    /// Chooses the sought items and refreshes the HUD. With uzetiSnimljenePodatke true it rebuilds
    /// the list from the selection held after loading. Otherwise it starts fresh, picking at random
    /// or, with cheatOn, taking the fixed block chosen by cheatOnSwitch. Every path ends by
    /// redrawing time and score and restoring each item's scale and rotation.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch) {
        bool cheatOnLocal = cheatOn;
        int cheatOnSwitchLocal = cheatOnSwitch;
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
        if (uzetiSnimljenePodatke) {
            // Score, time and flags are not reset on this path, so the display below shows
            // whatever values are present after loading. Slot i takes its name and scale from the
            // item index stored in nizKojiPamtiIndexe[i], and its position from the fixed slot
            // coordinates.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                ispisPredmeta[i].transform.localPosition = new Vector2(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i]);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1f, 1f);
                // Keeps the slot-to-item map in step with the text list, so a later
                // PostaviParametreZaPocetakAnimacije call can find which entry to recolor.
                nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
            }
        }
        else {
            if (!cheatOnLocal) {
                // Fresh game: score, stars and the timer start over, and the float timer is copied
                // from the whole-second one.
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
                int brojIzabranih = 0;
                // -100 marks an empty slot. Random.Range never returns a negative index here, so
                // no candidate can match a slot that has not been filled yet.
                for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
                    nizKojiPamtiIndexe[j] = -100;
                }
                while (brojIzabranih < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
                    // The int overload of Random.Range excludes its upper bound, so candidates run
                    // from 0 to UKUPAN_BROJ_PREDMETA - 1.
                    int randomPredmet = Random.Range(0, UKUPAN_BROJ_PREDMETA);
                    // Stays true only while the candidate is absent from the list, so true here
                    // means it may still be added.
                    bool daLiSmoGaVecImali = true;
                    for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++) {
                        if (nizKojiPamtiIndexe[k] == randomPredmet) {
                            daLiSmoGaVecImali = false;
                        }
                    }
                    if (daLiSmoGaVecImali) {
                        // Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong
                        // to the main picture. The chosen ones are counted so that no more than 10
                        // of them get in.
                        if (randomPredmet < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                            int brojac = 0;
                            for (int j = 0; j < brojIzabranih; j++) {
                                if (nizKojiPamtiIndexe[j] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                                    brojac++;
                                }
                            }
                            // A candidate over the cap is dropped and the loop draws again, so
                            // only accepted items advance brojIzabranih.
                            if (brojac < 10) {
                                nizKojiPamtiIndexe[brojIzabranih] = randomPredmet;
                                brojIzabranih++;
                            }
                        }
                        else {
                            // Items at or above that bound are counted the same way and capped at
                            // 2. For example, once 10 main-picture items are in the list, every
                            // further main-picture draw is rejected and only the rest can fill the
                            // remaining slots.
                            int brojac = 0;
                            for (int j = 0; j < brojIzabranih; j++) {
                                if (nizKojiPamtiIndexe[j] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                                    brojac++;
                                }
                            }
                            if (brojac < 2) {
                                nizKojiPamtiIndexe[brojIzabranih] = randomPredmet;
                                brojIzabranih++;
                            }
                        }
                    }
                }
                // All flags are cleared before the chosen indices are marked, so items from a
                // previous round do not stay sought or found.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;

                }
                // Sets flag 1 for each chosen index; the inner loop only locates the matching j.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                    for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
                        if (j == nizKojiPamtiIndexe[i]) {
                            currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
                        }
                    }
                }
                // Same slot filling as the saved path, now driven by the freshly drawn selection.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                    ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                    ispisPredmeta[i].transform.localPosition = new Vector2(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1f, 1f);
                    nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
                }
            }
            else {
                // Cheat path: same resets as a fresh game, but the selection is a fixed block
                // instead of a random draw.
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                }
                // Marks a consecutive block of item indices. With K sought items and cheatOnSwitch
                // equal to 2, indices 2K through 3K - 1 are marked, so each switch value selects
                // the next K items in order.
                for (int i = cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 1;

                }
                // Slots are filled in ascending item order, with brojac counting how many sought
                // items have been placed so far.
                int brojac = 0;
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                        ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
                        ispisPredmeta[brojac].transform.localPosition = new Vector2(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac]);
                        ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac], 1f, 1f);
                        brojac++;
                    }
                }
                // This second pass builds the slot-to-item map in the same ascending order, so
                // slot n of the map matches slot n of the text list.
                brojac = 0;
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                        nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;
                        brojac++;
                    }
                }
            }
        }
        // In relaxed mode the clock text is a fixed label. Otherwise the remaining whole seconds
        // are shown as two-digit minutes and seconds after stringTimeDveTacke.
        if (currentPlayerTimedRelaxedMode == 1) {
            textTime.text = stringRELAXED;
        }
        else {
            // For example, 95 remaining seconds give 1 minute and 35 seconds, digits 0, 1, 3 and
            // 5, so the text ends in 01:35.
            int trenutnoVremeMinuts = currentPlayerPreostaloVreme / 60;
            int trenutnoVremeSeconds = currentPlayerPreostaloVreme % 60;
            int seconds1 = trenutnoVremeSeconds % 10;
            int seconds10 = trenutnoVremeSeconds / 10;
            int minuts1 = trenutnoVremeMinuts % 10;
            int minuts10 = trenutnoVremeMinuts / 10;
            textTime.text = stringTimeDveTacke + System.Convert.ToString(minuts10) + System.Convert.ToString(minuts1) + ":" + System.Convert.ToString(seconds10) + System.Convert.ToString(seconds1);
        }
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        // The score is written plainly first and then passed to LokalizujPrikazTextScore with the
        // same value.
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
        // Every item is set back to the main zoom scale with zero rotation, clearing any transform
        // left by the found-item animation.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
        }
    }
    /// <summary>
    /// Restarts the round in cheat mode with the block chosen by cheatOnSwitch. It hides and
    /// rescales point and star popups and resets score, time and flags. It then shows or hides
    /// items and cheat circles according to daLiSmoUOsnovnojSlici.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici) {
        int cheatOnSwitchLocal = cheatOnSwitch;
        bool daLiSmoUOsnovnojSliciLocal = daLiSmoUOsnovnojSlici;
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
        textScore.fontSize = 40;
        textTime.fontSize = 40;
        // Point popups for every item are hidden and rescaled, the plain set to the main zoom and
        // the hidden-location set to that location's zoom.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
        }
        // Star popups are handled in two ranges that together cover indices 0 through 2999. Each
        // entry in both arrays is rescaled and hidden.
        for (int i = 0; i < 2250; i++) {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }
        for (int i = 2250; i < 3000; i++) {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }
        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        // Because found flags are cleared here, every item counts as not found in the visibility
        // loops below.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
        }
        // Same consecutive block selection as the cheat path of LevelOdaberiKojiPredmetiSeTraze.
        for (int i = cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLocal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }
        {
            int brojac = 0;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                    ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
                    ispisPredmeta[brojac].transform.localPosition = new Vector2(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac]);
                    ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac], 1f, 1f);
                    // Opaque white undoes the red or fully transparent color that
                    // PostaviParametreZaPocetakAnimacije gives to found entries.
                    ispisPredmeta[brojac].color = new Color(1f, 1f, 1f, 1f);
                    brojac++;
                }
            }
            brojac = 0;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                    nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;
                    brojac++;
                }
            }
        }
        if (currentPlayerTimedRelaxedMode == 1) {
            textTime.text = stringRELAXED;
        }
        else {
            int trenutnoVremeMinuts = currentPlayerPreostaloVreme / 60;
            int trenutnoVremeSeconds = currentPlayerPreostaloVreme % 60;
            int seconds1 = trenutnoVremeSeconds % 10;
            int seconds10 = trenutnoVremeSeconds / 10;
            int minuts1 = trenutnoVremeMinuts % 10;
            int minuts10 = trenutnoVremeMinuts / 10;
            textTime.text = stringTimeDveTacke + System.Convert.ToString(minuts10) + System.Convert.ToString(minuts1) + ":" + System.Convert.ToString(seconds10) + System.Convert.ToString(seconds1);
        }
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
        // Main-picture items are shown unless found. Since the found flags were just cleared, each
        // of them ends up active.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                predmeti[i].SetActive(true);
            }
            else {
                predmeti[i].SetActive(false);
            }
        }
        // Items past the main picture are shown only when daLiSmoUOsnovnojSlici is false, and then
        // only if not found.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
            if (daLiSmoUOsnovnojSliciLocal == false) {
                if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                    predmeti[i].SetActive(true);
                }
                else {
                    predmeti[i].SetActive(false);
                }
            }
            else {
                predmeti[i].SetActive(false);
            }
        }
        // A cheat circle is shown for each item that is sought and not yet found. Items past the
        // main picture follow the same daLiSmoUOsnovnojSlici rule as above.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                krugZaVaranje[i].SetActive(true);
            }
            else {
                krugZaVaranje[i].SetActive(false);
            }
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (daLiSmoUOsnovnojSliciLocal == false) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                    krugZaVaranje[i].SetActive(true);
                }
                else {
                    krugZaVaranje[i].SetActive(false);
                }
            }
            else {
                krugZaVaranje[i].SetActive(false);
            }
        }
        // The circle on the portal to the hidden background depends only on the switch value: 3 or
        // more turns it on.
        if (cheatOnSwitchLocal >= 3) {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }
    }
    /// <summary>
    /// In cheat mode, turns off the portal circle once no item past the main picture is both sought
    /// and still unfound. It never turns the circle on.
    /// </summary>
    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn) {
        bool cheatOnLocal = cheatOn;
        if (cheatOnLocal) {
            bool postojeciPredmetiSkrivenaLokacija = false;
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                    postojeciPredmetiSkrivenaLokacija = true;
                }
            }
            if (postojeciPredmetiSkrivenaLokacija == false) {
                krugZaVaranjePortaSkrivenePozadine.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Returns true if pogodjeniObjekat should count as hovered. It also swaps button sprites so only the
    /// hovered button is highlighted.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat) { // ispitivanje da li se mis nalazi iznad nekih objekata
        // zoomInUslov picks the sprite pair in mustraZoomIn: indices 0 and 1 while zoom is off, 2
        // and 3 while it is on. The higher index of each pair is the highlighted one.
        int zoomInUslov = 0;
        if (zumiranjeUkljuceno) {
            zoomInUslov = 2;
        }
        bool mouseOverZaObjekat = false;
        // A sought, unfound main-picture item counts as hovered but changes no sprite.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                mouseOverZaObjekat = true;
            }
        }
        // The portal reacts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true. It
        // then starts the star animation, highlights the portal and gives the other buttons their
        // normal sprites.
        if ((PostojiSkriveniPredmetUSkrivenojPozadini() == true) && portDoSkrivenePozadine == pogodjeniObjekat) {
            AktivirajAnimiranjeZvezdicaSkrivenePozadine();
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov].GetComponent<SpriteRenderer>().sprite;
            mouseOverZaObjekat = true;
        }
        if (backToMainMenu == pogodjeniObjekat) {
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov].GetComponent<SpriteRenderer>().sprite;
            mouseOverZaObjekat = true;
        }
        // The checks run in sequence and each one sets the button sprites itself, so when more
        // than one matches, the last match decides the look.
        if (zoomIn == pogodjeniObjekat) {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov + 1].GetComponent<SpriteRenderer>().sprite;
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverZaObjekat = true;
        }
        // The hint button reacts only when DaLiPostojiHintUProstoriji is true. It is highlighted
        // and counts as hovered only once trenutnoVremePunjenjaHint reaches
        // UKUPNO_VREME_PUNJENJA_HINT. Before that, the other buttons are reset but the hint sprite
        // is left unchanged.
        if ((hintHint == pogodjeniObjekat) && DaLiPostojiHintUProstoriji() == true) {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                mouseOverZaObjekat = true;
            }
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov].GetComponent<SpriteRenderer>().sprite;
        }
        return mouseOverZaObjekat;
    }
    /// <summary>
    /// Keeps the zoom button on the normal sprite of the pair that matches the current zoom state.
    /// </summary>
    public void MouseNotOver() { // resetovanje svih sprajtova kada mis nije iznad nekog objekta
        int zoomInUslov = 0;
        if (zumiranjeUkljuceno) {
            zoomInUslov = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Hover check limited to the zoom button. It highlights zoom and resets back and hint, but
    /// leaves the portal sprite untouched.
    /// </summary>
    public bool MouseOverZoomIn(GameObject pogodjeniObjekat) {
        int zoomInUslov = 0;
        if (zumiranjeUkljuceno) {
            zoomInUslov = 2;
        }
        bool mouseOverZOOMIN = false;
        if (zoomIn == pogodjeniObjekat) {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverZOOMIN = true;
        }
        return mouseOverZOOMIN;
    }
    /// <summary>
    /// Counterpart of MouseOverZoomIn that resets the same three buttons.
    /// </summary>
    public void MouseNotOverZoomIn() {
        int zoomInUslov = 0;
        if (zumiranjeUkljuceno) {
            zoomInUslov = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Works like MouseOverZoomIn for the hidden location's zoom button. Its sprite pair follows
    /// zumiranjeUkljucenoSkrivenaLokacija but still comes from mustraZoomIn.
    /// </summary>
    public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat) {
        int zoomInUslov = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija) {
            zoomInUslov = 2;
        }
        bool mouseOverZOOMIN = false;
        if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverZOOMIN = true;
        }
        return mouseOverZOOMIN;
    }
    public void MouseNotOverZoomInSkrivenaLokacija() {
        int zoomInUslov = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija) {
            zoomInUslov = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomInUslov].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Maps the clicked object to a code. It returns -10 when nothing applies, and 101, 109 or 102
    /// for hint, back and zoom. A sought, unfound main-picture item returns its index, and the
    /// portal returns UKUPAN_BROJ_NIVOA. Later checks overwrite earlier ones, so the portal check
    /// takes precedence.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat) {
        int dugme = -10;
        if ((hintHint == pogodjeniObjekat) && DaLiPostojiHintUProstoriji() == true) {
            dugme = 101;
        }
        if (backToMainMenu == pogodjeniObjekat) {
            dugme = 109;
        }
        if (zoomIn == pogodjeniObjekat) {
            dugme = 102;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                dugme = i;
            }
        }
        if (portDoSkrivenePozadine == pogodjeniObjekat) {
            dugme = UKUPAN_BROJ_NIVOA;
        }
        return dugme;
    }
    /// <summary>
    /// Marks item i as found and starts phase 1 of its animation. i must be one of the indices in
    /// nizIndexaDaLiSeTraziDatiPredmet, because that lookup gives the list slot whose text is
    /// recolored.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {
        bool cheatOnLocal = cheatOn;
        int pomNizIndexaDaLiSeTraziDatiPredmetD = -1;
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
            if (nizIndexaDaLiSeTraziDatiPredmet[j] == i) {
                pomNizIndexaDaLiSeTraziDatiPredmetD = j;
            }
        }
        // In cheat mode the entry turns red and the item's cheat circle is hidden. Otherwise the
        // entry becomes fully transparent, so it vanishes from the list.
        if (cheatOnLocal) {
            ispisPredmeta[pomNizIndexaDaLiSeTraziDatiPredmetD].color = new Color(1f, 0f, 0f, 1f);
            krugZaVaranje[i].SetActive(false);
        }
        else {
            ispisPredmeta[pomNizIndexaDaLiSeTraziDatiPredmetD].color = new Color(0f, 0f, 0f, 0f);
        }

        // Setting the shared flag here shows an animation running before the next
        // AnimirajNadjenePredmete call recomputes it.
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0;
        // The scale starts from the zoom of the item's own picture, main or hidden location, and
        // phase 1 then enlarges it.
        if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        else {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
    }
    /// <summary>
    /// Advances both animation phases for every item by Time.deltaTime on each call. Phase 1 grows
    /// the item, phase 2 shrinks and spins it down to nothing. The item is then hidden and its
    /// points animation begins.
    /// </summary>
    public void AnimirajNadjenePredmete() {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { // ovim je onemoguceno da se pre nego sto se predmet animira koristi drugi predmet
            if (animacija1UToku[i] == true || animacija2UToku[i] == true) {
                // Items in either phase draw at sorting order 100 so they sit above the rest;
                // others get their own index back.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }
            if (animacija1UToku[i] == true) {
                timeOfAnimation1[i] += Time.deltaTime;
                // When phase 1 ends, phase 2 is flagged. Its block follows in this same iteration,
                // so it starts at once and overwrites the scale set here within the same call.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
                    timeOfAnimation1[i] = 0;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0;
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        float pomZoom1 = 1f * vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(pomZoom1, pomZoom1, 1f);
                    }
                    else {
                        float pomZoom1 = 1f * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(pomZoom1, pomZoom1, 1f);
                    }
                }
                else {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        // The scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1
                        // times the picture zoom. For example, with a growth of 0.5 and half the
                        // phase elapsed, the factor is 1.25.
                        float pomZoom1 = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(pomZoom1, pomZoom1, 1f);
                    }
                    else {
                        float pomZoom1 = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(pomZoom1, pomZoom1, 1f);
                    }
                }
            }
            if (animacija2UToku[i] == true) {
                timeOfAnimation2[i] += Time.deltaTime;
                // At the end of phase 2 the item is hidden, its scale restored and
                // PostaviParametreZaPocetakAnimacijePoena(i) called. The phase flag is cleared
                // first, so the call happens once per item.
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
                    timeOfAnimation2[i] = 0;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0;
                    predmeti[i].SetActive(false);
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    }
                    else {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
                    }
                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        float pomZoom2;
                        float pomZoom1 = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                        // The scale falls linearly from the phase 1 peak to zero over
                        // UKUPNO_VREME_ANIMIRANJA_2. Meanwhile the angle turns 1500 degrees per
                        // second of the phase, so after 0.2 s it is at 300 degrees.
                        pomZoom2 = pomZoom1 - pomZoom1 * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[i].transform.localScale = new Vector3(pomZoom2, pomZoom2, 1f);
                        float pomUgao = timeOfAnimation2[i] * 1500;
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, pomUgao);
                    }
                    else {
                        float pomZoom2;
                        float pomZoom1 = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        pomZoom2 = pomZoom1 - pomZoom1 * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[i].transform.localScale = new Vector3(pomZoom2, pomZoom2, 1f);
                        float pomUgao = timeOfAnimation2[i] * 1500;
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, pomUgao);
                    }
                }
            }
        }

        // The shared flag is recomputed from scratch and stays true while any item is still in
        // either phase.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (animacija1UToku[i] == true) {
                animiranjeNadjenogPredmeta = true;
            }
            if (animacija2UToku[i] == true) {
                animiranjeNadjenogPredmeta = true;
            }
        }
    }
}
