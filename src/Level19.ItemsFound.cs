using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Animations;
using System;

public partial class Level19 : MonoBehaviour
{

    /// <summary>
    /// Chooses the sought items in one of three ways: reuse saved progress, draw a random set, or
    /// in cheat mode take a fixed block of indices chosen by cheatOnSwitch. Every way ends with
    /// ispisPredmeta slot k showing the name of item nizIndexaDaLiSeTraziDatiPredmet[k]. The shared
    /// tail then refreshes the time and score texts and resets the scale and rotation of every
    /// item.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool cheatOn_ = cheatOn;
		int cheatOnSwitch_ = cheatOnSwitch;

        // Read before the branches because currentPlayerTimedRelaxedMode decides at the end
        // whether the time text shows stringRELAXED or a countdown.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        //**************************************************************************************************************
        if (uzetiSnimljenePodatke == true)
        {

            // This branch reuses nizKojiPamtiIndexe as it stands after this call. Unlike the other
            // two branches, it does not reset score, stars, remaining time or the found flags
            // here, so those keep whatever values they hold.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);


            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {

                // Slot i gets the item name, the fixed position i from the coordinate tables, and
                // a horizontal scale looked up by the item index rather than by the slot.
                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0.0f);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1.0f, 1.0f);

                // Keeps the slot-to-item map in step with the visible list;
                // PostaviParametreZaPocetakAnimacije searches this map to find which name text to
                // recolor.
                nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];


            }




        }//if (uzetiSnimljenePodatke == true)
        //**************************************************************************************************************
        else if (cheatOn_ == false)
        {
            // A fresh random selection starts from zero score and zero stars with the full
            // UKUPNO_VREME_IGRANJA_TIMED_MODE time.
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;

            brojZvezdica = 0;

            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;

            int brojac = 0;




            // -100 can never equal a Range result, so the duplicate check below treats unfilled
            // slots as empty even though it scans the whole array every time.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                nizKojiPamtiIndexe[i] = -100;
            }

            // Draws until every slot is filled, rejecting duplicates and capping the set at 10
            // main-picture items and 2 others. The loop only ends when
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is at most 12 and each group holds enough
            // distinct items to reach the share it must supply.
            while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
            {
                // Range with int arguments excludes its upper bound, so noviIndex runs from 0 to
                // UKUPAN_BROJ_PREDMETA - 1.
                int noviIndex = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);


                bool daLiJeProslo = true;
                //proveravamo da  dati index nema istu vrednost kao svi prethodni
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {

                    if (nizKojiPamtiIndexe[i] == noviIndex)
                    {
                        daLiJeProslo = false;
                    }


                }//for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                if(daLiJeProslo == true)
                {
                    // Counts how many already accepted indices fall in the main picture; a new one
                    // is kept only while that count is under 10. Example: once 10 main-picture
                    // indices are taken, further main-picture draws are discarded and only
                    // hidden-location indices can fill the remaining slots.
                    if (noviIndex < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        
                        int brojacZaPredmeteKojiSeIskazuju = 0;
                        for (int i = 0; i < brojac; i++)
                        {
                            if (nizKojiPamtiIndexe[i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                            {
                                brojacZaPredmeteKojiSeIskazuju++;
                            }
                        }
                        if(brojacZaPredmeteKojiSeIskazuju < 10)
                        {
                            nizKojiPamtiIndexe[brojac] = noviIndex;
                            brojac++;

                        }
                    }
                    else
                    {
                        
                        // Same check for the hidden-location group, which is capped at 2 accepted
                        // indices.
                        int brojacZaPredmeteKojiSeIskazuju = 0;
                        for (int i = 0; i < brojac; i++)
                        {
                            if (nizKojiPamtiIndexe[i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                            {
                                brojacZaPredmeteKojiSeIskazuju++;
                            }
                        }
                        if(brojacZaPredmeteKojiSeIskazuju < 2)
                        {
                            nizKojiPamtiIndexe[brojac] = noviIndex;
                            brojac++;

                        }

                    }

                }//if(daLiJeProslo == true)


            }//while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)

            // Clears both flag arrays over all items, so flags from an earlier selection cannot
            // carry into this one.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }

            // Sets the sought flag for each chosen index; the inner scan over j only locates the
            // matching position.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
                {
                    if (j == nizKojiPamtiIndexe[i])
                    {
                        currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
                    }

                }
            }


            // The list keeps the random draw order, not index order, so slot k shows the k-th
            // accepted item.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {

                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0.0f);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1.0f, 1.0f);

                nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];




            }

        }
        //**************************************************************************************************************
        else
        {
            // Cheat branch: the same resets as the random branch, followed by a fixed contiguous
            // block of items.
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;

            brojZvezdica = 0;

            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
            


            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }


            // Marks items cheatOnSwitch*N up to (cheatOnSwitch+1)*N - 1 as sought, where N is
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. Example: N = 12 and cheatOnSwitch = 2 select
            // indices 24 to 35. The block must end within UKUPAN_BROJ_PREDMETA.
            for (int i = cheatOnSwitch_ * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch_ + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {

                currentPlayerDaLiSeTraziDatiPredmet[i] = 1;


            }

            int brojac = 0;

            // Walks the items in ascending index order and fills the list slots in that order, so
            // slot 0 gets the lowest sought index.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
                    ispisPredmeta[brojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0.0f);
                    ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac], 1.0f, 1.0f);

                    brojac++;


                }

            }

            // The second pass rebuilds the slot-to-item map in the same ascending order, so slot k
            // here and slot k of the list above name the same item.
            brojac = 0;

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;

                    brojac++;

                }

            }




        }//if(cheatOn_ == false)
        //**************************************************************************************************************

        if (currentPlayerTimedRelaxedMode == 1)
        {
            // In relaxed mode no countdown is shown.
            textTime.text = stringRELAXED;
        }
        else
        {
            // Splits the value into a quotient and a remainder by 60 and prints each as two
            // digits. Example: 125 gives 2 and 5, so the text is stringTimeDveTacke followed by
            // 02:05.
            int sekundi = currentPlayerPreostaloVreme / 60;
            int ostatak = currentPlayerPreostaloVreme % 60;

            int cifraK1 = ostatak % 10;
            int cifraD1 = ostatak / 10;

            int cifraK2 = sekundi % 10;
            int cifraD2 = sekundi / 10;

            textTime.text = stringTimeDveTacke + Convert.ToString(cifraD2) + Convert.ToString(cifraK2) + ":" + Convert.ToString(cifraD1) + Convert.ToString(cifraK1);

        }

        //Inicijalizacija bodova
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);


        // Clears any scale and rotation left by a found-item animation on every item, but leaves
        // each item's active state untouched.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

        }

    }

    /// <summary>
    /// Restarts the level in cheat mode: hides every points and star popup, reselects the fixed
    /// block chosen by cheatOnSwitch, shows the unfound items and lights a circle on each sought
    /// one. daLiSmoUOsnovnojSlici decides whether hidden-location items and their circles may be
    /// shown.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
	{
		int cheatOnSwitch_ = cheatOnSwitch;
		bool daLiSmoUOsnovnojSlici_ = daLiSmoUOsnovnojSlici;

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


        //**************************************************************************************************************
        textScore.fontSize = 40;
        // Both texts go back to size 40, alongside the score reset below.
        textTime.fontSize = 40;

        // Every item has one points popup per location; each popup is rescaled to the zoom of its
        // location and hidden.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoena[i].SetActive(false);

            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
        }

        // Star popups cover indices 0 to 2999 in two ranges with identical bodies, so both star
        // arrays must hold at least 3000 entries.
        for (int i = 0; i < 2250; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazZvezdicaPoen[i].SetActive(false);

            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }
        for (int i = 2250; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazZvezdicaPoen[i].SetActive(false);

            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }

        //**************************************************************************************************************



        currentPlayerBrojPoena = 0;
        // These are the same resets as in the cheat branch of LevelOdaberiKojiPredmetiSeTraze,
        // including the found flags, so afterwards every item counts as not found.
        currentPlayerOsvojenBrojZvezdica = 0;

        brojZvezdica = 0;

        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;




        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
        }

        // Marks the same contiguous block as the cheat branch: indices cheatOnSwitch*N to
        // (cheatOnSwitch+1)*N - 1, with N equal to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
        for (int i = cheatOnSwitch_ * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch_ + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }

        int brojac = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0.0f);
                ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac], 1.0f, 1.0f);
                // Restores opaque white text, undoing the red or transparent color that
                // PostaviParametreZaPocetakAnimacije gives a found item's name.
                ispisPredmeta[brojac].color = new UnityEngine.Color((float)1.0, (float)1.0, (float)1.0, (float)1.0);

                brojac++;


            }

        }

        brojac = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                // Uses the same ascending order as the list pass above, so slot k maps to the item
                // whose name slot k shows.
                nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;

                brojac++;

            }

        }

        //**************************************************************************************************************

        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            int sekundi = currentPlayerPreostaloVreme / 60;
            int ostatak = currentPlayerPreostaloVreme % 60;

            int cifraK1 = ostatak % 10;
            int cifraD1 = ostatak / 10;

            int cifraK2 = sekundi % 10;
            int cifraD2 = sekundi / 10;

            textTime.text = stringTimeDveTacke + Convert.ToString(cifraD2) + Convert.ToString(cifraK2) + ":" + Convert.ToString(cifraD1) + Convert.ToString(cifraK1);

        }


        //Inicijalizacija bodova
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);


        // The found flags were all cleared above, so this loop activates every main-picture item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }
        }
        // Hidden-location items are shown only when daLiSmoUOsnovnojSlici is false; otherwise all
        // of them are hidden.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

            if (daLiSmoUOsnovnojSlici_ == false)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    predmeti[i].SetActive(true);
                }
                else
                {
                    predmeti[i].SetActive(false);
                }
            }
            else
            {
                predmeti[i].SetActive(false);
            }


        }


        // A cheat circle marks each sought item that is not yet found. Hidden-location circles
        // follow the same daLiSmoUOsnovnojSlici rule as their items.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (daLiSmoUOsnovnojSlici_ == false)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    krugZaVaranje[i].SetActive(true);
                }
                else
                {
                    krugZaVaranje[i].SetActive(false);
                }
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }


        }

        // Reads the parameter rather than its copy; both hold the same value. Blocks 0 to 2 leave
        // the port circle off, and blocks from 3 upward turn it on.
        if (cheatOnSwitch < 3)
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }
        else
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }




    }

    /// <summary>
    /// In cheat mode, turns off the port circle once no hidden-location item is both sought and not
    /// yet found. This method never turns the circle on.
    /// </summary>
    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
	{
		bool cheatOn_ = cheatOn;


        if (cheatOn_ == true)
        {
            // brojac becomes true if at least one hidden-location item is still sought and not yet
            // found.
            bool brojac = false;
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    brojac = true;
                }
            }

            if (brojac == false)
            {
                krugZaVaranjePortaSkrivenePozadine.SetActive(false);
            }
        }


    }

    //**************************************************************************************************************
    public bool MouseOver(UnityEngine.GameObject pogodjeniObjekat)
    {
        // Picks the sprite pair for the zoom button: with zoom off, index 0 is normal and 1 is
        // highlighted; with zoom on, 2 and 3.
        int uvecajCheck = 0;
        if (zumiranjeUkljuceno == true)
        {
            uvecajCheck = 2;
        }
        

        // The result is true when the pointer is on a sought, not yet found main-picture item, or
        // when a button branch below applied a highlight. Each button branch also resets the other
        // buttons to normal. Branches run in order, so if one object matched two of them, the last
        // branch decides the sprites.
        bool daLiSamPromenioNesto = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                daLiSamPromenioNesto = true;
            }
        }

        // The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true.
        // Hovering it also calls AktivirajAnimiranjeZvezdicaSkrivenePozadine each time this check
        // passes.
        if (PostojiSkriveniPredmetUSkrivenojPozadini() == true && portDoSkrivenePozadine == pogodjeniObjekat)
        {
            AktivirajAnimiranjeZvezdicaSkrivenePozadine();
            // The port takes highlighted sprite 1, the back and hint buttons go to normal, and the
            // zoom button keeps the normal sprite of the current zoom state.
            portDoSkrivenePozadine.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck].GetComponent<UnityEngine.SpriteRenderer>().sprite;

            daLiSamPromenioNesto = true;

        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            portDoSkrivenePozadine.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck].GetComponent<UnityEngine.SpriteRenderer>().sprite;


            daLiSamPromenioNesto = true;

        }
        if (zoomIn == pogodjeniObjekat)
        {
            // uvecajCheck + 1 selects the highlighted sprite of the current zoom state: index 1
            // with zoom off, 3 with zoom on.
            zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck + 1].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            portDoSkrivenePozadine.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;

            daLiSamPromenioNesto = true;

        }

        // The hint button reacts only when DaLiPostojiHintUProstoriji returns true. It highlights
        // only once trenutnoVremePunjenjaHint has reached UKUPNO_VREME_PUNJENJA_HINT. While it is
        // still charging, its sprite is left as it is, the other three buttons are still reset,
        // and no change is reported for it.
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
        {

            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[1].GetComponent<UnityEngine.SpriteRenderer>().sprite;


                daLiSamPromenioNesto = true;
            }


            portDoSkrivenePozadine.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        }




        return daLiSamPromenioNesto;

    }

    public void MouseNotOver()
	{
        // Puts all four buttons back to their normal sprites, keeping the zoom button on the pair
        // that matches the current zoom state.
        int uvecajCheck = 0;
        if (zumiranjeUkljuceno == true)
        {
            uvecajCheck = 2;
        }

        backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        portDoSkrivenePozadine.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;

	}
	//**************************************************************************************************************
	public bool MouseOverZoomIn(UnityEngine.GameObject pogodjeniObjekat)
	{
        // Zoom-only variant of MouseOver: it reacts to the zoom button alone and leaves the port
        // sprite untouched.
        int uvecajCheck = 0;
        if (zumiranjeUkljuceno == true)
        {
            uvecajCheck = 2;
        }
	

        bool daLiSamPromenioNesto = false;

        if (zoomIn == pogodjeniObjekat)
        {
            zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck + 1].GetComponent<UnityEngine.SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;


            daLiSamPromenioNesto = true;

        }

        return daLiSamPromenioNesto;
	}
	public void MouseNotOverZoomIn()
	{
        // Counterpart of MouseNotOver that resets the back, zoom and hint buttons and leaves the
        // port sprite untouched.
        int uvecajCheck = 0;
        if (zumiranjeUkljuceno == true)
        {
            uvecajCheck = 2;
        }

        backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        zoomIn.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;

	}
	public bool MouseOverZoomInSkrivenaLokacija(UnityEngine.GameObject pogodjeniObjekat)
	{
        // Same as MouseOverZoomIn for the hidden-location zoom button. It reads
        // zumiranjeUkljucenoSkrivenaLokacija but draws from the shared mustraZoomIn sprite set.
        int uvecajCheck = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            uvecajCheck = 2;
        }

        bool daLiSamPromenioNesto = false;

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck + 1].GetComponent<UnityEngine.SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
            hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;


            daLiSamPromenioNesto = true;

        }




        return daLiSamPromenioNesto;

	}
	public void MouseNotOverZoomInSkrivenaLokacija()
	{

        // Resets the hidden-location zoom button according to its own zoom flag, together with the
        // back and hint buttons.
        int uvecajCheck = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            uvecajCheck = 2;
        }

        backToMainMenu.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraZoomIn[uvecajCheck].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        hintHint.GetComponent<UnityEngine.SpriteRenderer>().sprite = mustraHint[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;

	}
	//**************************************************************************************************************


	public int PritisnutoDugme(UnityEngine.GameObject pogodjeniObjekat)
	{

        // Returns -10 when nothing relevant is hit. Buttons give 101 for hint (only while
        // DaLiPostojiHintUProstoriji is true), 109 for back, 102 for zoom and UKUPAN_BROJ_NIVOA
        // for the port. A sought, not yet found main-picture item gives its own index. The checks
        // run in this order and a later match overwrites an earlier one. Callers can tell an item
        // index from a code only while every main-picture index differs from all these codes.
        int daLiJePritisnutoDugme = -10;

        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
        {
            daLiJePritisnutoDugme = 101;
        }

        if (backToMainMenu == pogodjeniObjekat)
        {
            daLiJePritisnutoDugme = 109;
        }

        if (zoomIn == pogodjeniObjekat)
        {
            daLiJePritisnutoDugme = 102;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Found or unsought items match nothing here, so clicking them returns -10 unless the
            // object is also one of the buttons.
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                daLiJePritisnutoDugme = i;
            }
        }


        if (portDoSkrivenePozadine == pogodjeniObjekat)
        {
            daLiJePritisnutoDugme = UKUPAN_BROJ_NIVOA;
        }

        return daLiJePritisnutoDugme;
	}
	/// <summary>
	/// Marks item i as found and starts phase 1 of its animation. i must appear in
	/// nizIndexaDaLiSeTraziDatiPredmet; otherwise the slot index stays -1 and indexing
	/// ispisPredmeta with it throws.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
	{
		bool cheatOn_ = cheatOn;
		int indexMestaNadjenogPredmetaKojiSeTrazi = -1;

        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;


        for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
        {
            if(nizIndexaDaLiSeTraziDatiPredmet[j] == i)
            {
                indexMestaNadjenogPredmetaKojiSeTrazi = j;
            }
        }

        if (cheatOn_ == true)
        {
            // In cheat mode the found name turns red and its circle is hidden. Otherwise alpha 0
            // makes the name invisible while it keeps its slot.
            ispisPredmeta[indexMestaNadjenogPredmetaKojiSeTrazi].color = new UnityEngine.Color((float)1.0, (float)0.0, (float)0.0, (float)1.0);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[indexMestaNadjenogPredmetaKojiSeTrazi].color = new UnityEngine.Color((float)0.0, (float)0.0, (float)0.0, (float)0.0);
        }

        // Sets the shared flag at once; AnimirajNadjenePredmete recomputes it from the per-item
        // flags each time it runs.
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0.0f;

        // Starts from the base size of the item's own location, so phase 1 grows from a known
        // scale.
        if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        else
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

	}
	/// <summary>
	/// Advances every running item animation by Time.deltaTime, so it must run each frame for the
	/// timers to follow real time. Phase 1 grows the item; phase 2 shrinks and spins it, then hides
	/// it and starts its points animation.
	/// </summary>
	public void AnimirajNadjenePredmete()
	{
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i] == true || animacija2UToku[i] == true)
            {
                // Animating items draw at sorting order 100 so they sit above the scene; all other
                // items fall back to their own index as sorting order.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;

            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }


            if (animacija1UToku[i] == true)
            {
                timeOfAnimation1[i] += Time.deltaTime;

                // When phase 1 completes, the scale drops back to the base size and phase 2
                // starts. Because the phase 2 check follows in the same pass, phase 2 already
                // advances in this frame.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1[i] = 0.0f;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0.0f;

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        float povratniScaleX = (1.0f * vrednostZumiranja);
                        predmeti[i].transform.localScale = new Vector3(povratniScaleX, povratniScaleX, 1.0f);
                    }
                    else
                    {
                        float povratniScaleX = (1.0f * vrednostZumiranjaSkrivenaLokacija);
                        predmeti[i].transform.localScale = new Vector3(povratniScaleX, povratniScaleX, 1.0f);
                    }

                }
                else
                {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {

                        // Grows linearly from the base size to (1 + PROCENAT_UVECANJA_ANIMACIJA_1)
                        // times the base over UKUPNO_VREME_ANIMIRANJA_1. Example: with 0.5 and
                        // 0.4, at time 0.2 the scale is 1.25 times the base.
                        float povecanScaleX = (1.0f + ((PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i]) / UKUPNO_VREME_ANIMIRANJA_1)) * vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(povecanScaleX, povecanScaleX, 1.0f);
                    }
                    else
                    {
                        float povecanScaleX = (1.0f + ((PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i]) / UKUPNO_VREME_ANIMIRANJA_1)) * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(povecanScaleX, povecanScaleX, 1.0f);
                    }

                }
            }

            if (animacija2UToku[i] == true)
            {
                timeOfAnimation2[i] += Time.deltaTime;

                // At the end the item is hidden and its scale reset, so a later reactivation
                // starts at normal size. PostaviParametreZaPocetakAnimacijePoena then takes over
                // for item i.
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0.0f;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0.0f;
                    predmeti[i].SetActive(false);


                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    }
                    else
                    {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    }

                    PostaviParametreZaPocetakAnimacijePoena(i);

                }
                else
                {

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        // Shrinks linearly from the enlarged size down to 0 at
                        // UKUPNO_VREME_ANIMIRANJA_2 while rotating 1500 degrees per second of the
                        // timer. Example: with a 0.4 duration, at 0.2 the item is at half its
                        // enlarged size and turned 300 degrees.
                        float pocetniScale = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                        float povecanScaleX = pocetniScale - ((pocetniScale * timeOfAnimation2[i]) / UKUPNO_VREME_ANIMIRANJA_2);
                        predmeti[i].transform.localScale = new Vector3(povecanScaleX, povecanScaleX, 1.0f);


                        float ugao = timeOfAnimation2[i] * (float)1500.0;
                        predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, ugao);
                    }
                    else
                    {
                        float pocetniScale = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        float povecanScaleX = pocetniScale - ((pocetniScale * timeOfAnimation2[i]) / UKUPNO_VREME_ANIMIRANJA_2);
                        predmeti[i].transform.localScale = new Vector3(povecanScaleX, povecanScaleX, 1.0f);


                        float ugao = timeOfAnimation2[i] * (float)1500.0;
                        predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, ugao);
                    }
                }
            }




        }





        // Recomputed from scratch each call: the flag stays true while any item is still in phase
        // 1 or phase 2.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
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
	//**************************************************************************************************************

}
