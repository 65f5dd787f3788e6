/*
 * Sets up and runs a hidden-object round for Level05. It picks the items the player must find:
 * from saved progress, at random, or as a fixed block of indices in cheat mode. It writes their
 * names into the on-screen list and resets the score and clock text. Per-item state lives in
 * parallel arrays indexed by item number; indices below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are in the main picture, the rest in the
 * hidden background. Hover and click handlers swap button sprites and turn the object hit into a
 * code. A found item gets a grow-then-spin-shrink animation advanced each frame, which then hands
 * off to the points animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour
{
    /// <summary>
    /// Builds the list of sought items. With uzetiSnimljenePodatke it restores the saved list.
    /// Otherwise, with cheat mode off it draws a random list, and with cheat mode on it takes the
    /// block of indices chosen by cheatOnSwitch. Every path then refreshes the time and score text
    /// and resets the scale and rotation of every item.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {
        bool daLiJeUkljucenCheatMod = cheatOn;
        int brojKojiOznacavaKojaSeKombinacijaUJednomRedu = cheatOnSwitch;

        // The timed/relaxed flag is loaded first because the clock text at the end depends on
        // currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

        if (uzetiSnimljenePodatke)
        {
            // The saved path does not reset score, stars or time, so the texts below show the
            // loaded values. It also reads the selection from nizKojiPamtiIndexe, so that array
            // must hold the saved picks once the load returns.
            UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);

            // foruj za pravljenje liste predmeta koje treba pronaci
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                // Slot i gets the name of its item, its position from the per-slot coordinate
                // tables, and a horizontal text scale taken from the item's own entry.
                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                ispisPredmeta[i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [i], TEXT_PREDMETA_KOORDINATA_Y [i], 0);
                ispisPredmeta[i].transform.localScale = new Vector3 (scaleIspisaPredmeta [nizKojiPamtiIndexe[i]], 1, 1);
                // Records which item sits in slot i; PostaviParametreZaPocetakAnimacije searches
                // this table to find the list entry to recolour.
                nizIndexaDaLiSeTraziDatiPredmet [i] = nizKojiPamtiIndexe[i];
            }
        }
        else
        {
            if (!daLiJeUkljucenCheatMod)
            {
                //otvaranje novog levela
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

                int brojac = 0;

                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    // Marks every slot as empty with a value that can never equal a drawn index,
                    // because Random.Range with int bounds returns 0 to UKUPAN_BROJ_PREDMETA - 1.
                    // This keeps leftover picks from blocking the duplicate check.
                    nizKojiPamtiIndexe [i] = -100;
                }

                // Rejection sampling: the loop runs until every slot is filled, discarding draws
                // that are duplicates or that break the per-area caps below.
                while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {
                    int index = Random.Range (0, UKUPAN_BROJ_PREDMETA);

                    bool daLiVecPostojiUListi = true;

                    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    {
                        if (nizKojiPamtiIndexe [i] == index)
                        {
                            // Despite its name, the flag ends up false when the index is already
                            // in the list, and only a true value lets the draw through.
                            daLiVecPostojiUListi = false;
                        }
                        
                    }

                    if (daLiVecPostojiUListi)
                    {
                        // A main-picture item is accepted only while fewer than 10 of the picks so
                        // far are main-picture items. Example: if 10 of the first 11 picks are
                        // main-picture items, every further main-picture draw is thrown away.
                        if (index < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                        {
                            int brojac2 = 0;

                            // Only the slots already filled (0 to brojac - 1) are counted, so the
                            // -100 placeholders never count toward either cap.
                            for (int i = 0; i < (brojac); i++)
                            {
                                if (nizKojiPamtiIndexe [i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                                {
                                    brojac2 = brojac2 + 1;
                                }
                            }
                            if (brojac2 < 10)
                            {
                                nizKojiPamtiIndexe [brojac] = index;
                                brojac = brojac + 1;
                            }
                        }
                        else
                        {
                            int brojac2 = 0;

                            for (int i = 0; i < (brojac); i++)
                            {
                                if (nizKojiPamtiIndexe [i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                                {
                                    brojac2 = brojac2 + 1;
                                }
                            }
                            // A hidden-background item is accepted only while fewer than 2 such
                            // items have been picked, so at most 2 slots come from the hidden
                            // area.
                            if (brojac2 < 2)
                            {
                                nizKojiPamtiIndexe [brojac] = index;
                                brojac = brojac + 1;
                            }
                        }
                    }

                }

                // Clears the sought and found flags for every item before marking the new picks,
                // so nothing from a previous round survives.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
                }

                // Sets the sought flag to 1 for each picked index; the inner loop scans all items
                // and hits only the one equal to the pick.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
                    {
                        if (j == nizKojiPamtiIndexe [i])
                        {
                            currentPlayerDaLiSeTraziDatiPredmet [j] = 1;
                        }
                    }
                }

                // foruj za pravljenje liste predmeta koje treba pronaci
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                    ispisPredmeta[i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [i], TEXT_PREDMETA_KOORDINATA_Y [i], 0);
                    ispisPredmeta[i].transform.localScale = new Vector3 (scaleIspisaPredmeta [nizKojiPamtiIndexe[i]], 1, 1);
                    nizIndexaDaLiSeTraziDatiPredmet [i] = nizKojiPamtiIndexe[i];
                }
            }
            else
            {
                //otvaranje novog levela
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
                }

                // Cheat mode takes a contiguous run of item indices as the sought set. Example:
                // with cheatOnSwitch 2 and a target count of 12, items 24 through 35 are flagged.
                for (int i = (brojKojiOznacavaKojaSeKombinacijaUJednomRedu * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i < ((brojKojiOznacavaKojaSeKombinacijaUJednomRedu + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
                }

                int brojac = 0;

                // foruj za pravljenje liste predmeta koje treba pronaci
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    // Walks the items in ascending order, so the list slots are filled with the
                    // flagged items in index order. Here the text scale is looked up by slot
                    // rather than by item.
                    if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1)
                    {
                        ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
                        ispisPredmeta[brojac].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojac], TEXT_PREDMETA_KOORDINATA_Y [brojac], 0);
                        ispisPredmeta[brojac].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojac], 1, 1);
                        brojac++;
                    }
                }

                // The counter is reset so the second pass fills nizIndexaDaLiSeTraziDatiPredmet in
                // the same slot order as the names above.
                brojac = 0;

                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1)
                    {
                        nizIndexaDaLiSeTraziDatiPredmet [brojac] = i;
                        brojac++;
                    }
                }
            }

            
        }

        // In relaxed mode (flag value 1) the clock shows a fixed string instead of a countdown.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            // machina za sekunde u pravi string
            int vremeUSekundama = currentPlayerPreostaloVreme / 60;
            // The remaining time is split by 60 into a quotient and a remainder. Each is printed
            // as two digits, tens then units, around a colon. Example: 125 gives 2 and 5, which
            // reads "02:05" after the stringTimeDveTacke prefix.
            int vremeUSekundamaModulo = currentPlayerPreostaloVreme % 60;



            int skreiranoVremeMinute1 = vremeUSekundamaModulo % 10;
            int skreiranoVremeMinute2 = vremeUSekundamaModulo / 10;
            int skreiranoVremeSekunde1 = vremeUSekundama % 10;
            int skreiranoVremeSekunde2 = vremeUSekundama / 10;


            // machina za sekunde u pravi string
            textTime.text = stringTimeDveTacke + System.Convert.ToString (skreiranoVremeSekunde2) + System.Convert.ToString (skreiranoVremeSekunde1) + ":" + System.Convert.ToString (skreiranoVremeMinute2) + System.Convert.ToString (skreiranoVremeMinute1);
        }

        textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
        // Writes the raw score text first, then passes the score to the localisation routine for
        // display.
        LokalizujPrikazTextScore (currentPlayerBrojPoena);

        // Only scale and rotation are reset here; whether each item is active is left as it is.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
            predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);
        }

    }

    /// <summary>
    /// Cheat variant that starts the round over on block cheatOnSwitch. It also hides all point and
    /// star popups and sets which items and cheat circles are visible. daLiSmoUOsnovnojSlici says
    /// whether hidden-background items may be shown at all.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
    {
        //***************************************************************************************************************
        //otvaranje novog levela
        int brojKojiOznacavaKojaSeKombinacijaUJednomRedu = cheatOnSwitch;

        UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

        // Sets both the score and time text sizes to 40 whenever this reset runs.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

        // Every per-item points popup is rescaled to its area's zoom and hidden, for both the main
        // picture and the hidden location.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena [i].SetActive (false);

            prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            prikazPoenaSkrivenaLokacija [i].SetActive (false);
        }

        // The two loops share one body and together cover star popup indices 0 to 2999 in both
        // locations. Both star arrays must therefore hold at least 3000 entries.
        for (int i = 0; i < 2250; i++)
        {
            prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen [i].SetActive (false);

            prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
        }

        for (int i = 2250; i < 3000; i++)
        {
            prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen [i].SetActive (false);

            prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
        }



        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        // Clears all sought and found flags before marking the chosen block, as in the cheat
        // branch of LevelOdaberiKojiPredmetiSeTraze.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
        }



        for (int i = (brojKojiOznacavaKojaSeKombinacijaUJednomRedu * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i < ((brojKojiOznacavaKojaSeKombinacijaUJednomRedu + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
        }

        int brojac = 0;

        // foruj za pravljenje liste predmeta koje treba pronaci
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1)
            {
                ispisPredmeta [brojac].text = imenaSvihPredmeta [i];
                ispisPredmeta [brojac].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojac], TEXT_PREDMETA_KOORDINATA_Y [brojac], 0);
                ispisPredmeta [brojac].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojac], 1, 1);
                // Unlike that method, this one also restores each list entry to opaque white,
                // undoing the red or transparent colour set when an item was found.
                ispisPredmeta [brojac].color = new Color (1, 1, 1, 1);
                brojac++;
            }
        }

        brojac = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet [brojac] = i;
                brojac++;
            }
        }

        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            // machina za sekunde u pravi string
            int vremeUSekundama = currentPlayerPreostaloVreme / 60;
            int vremeUSekundamaModulo = currentPlayerPreostaloVreme % 60;
            int skreiranoVremeMinute1 = vremeUSekundamaModulo % 10;
            int skreiranoVremeMinute2 = vremeUSekundamaModulo / 10;
            int skreiranoVremeSekunde1 = vremeUSekundama % 10;
            int skreiranoVremeSekunde2 = vremeUSekundama / 10;



            // machina za sekunde u pravi string
            textTime.text = stringTimeDveTacke + System.Convert.ToString (skreiranoVremeSekunde2) + System.Convert.ToString (skreiranoVremeSekunde1) + ":" + System.Convert.ToString (skreiranoVremeMinute2) + System.Convert.ToString (skreiranoVremeMinute1);
        }

        textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
        LokalizujPrikazTextScore (currentPlayerBrojPoena);

        // Main-picture items are shown only while not yet found; found ones stay hidden after the
        // reset.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
            predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);

            if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
            {
                predmeti [i].SetActive (true);
            }
            else
            {
                predmeti [i].SetActive (false);
            }
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
            predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);

            // Hidden-background items follow the same rule only when daLiSmoUOsnovnojSlici is
            // false; in the main picture they are always hidden.
            if (daLiSmoUOsnovnojSlici == false)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
                {
                    predmeti [i].SetActive (true);
                }
                else
                {
                    predmeti [i].SetActive (false);
                }
            }
            else
            {
                predmeti [i].SetActive (false);
            }

            
        }

        // A cheat circle marks each item that is sought but not yet found. Hidden-background
        // circles obey the same picture rule as the items themselves.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
            {
                krugZaVaranje [i].SetActive (true);
            }
            else
            {
                krugZaVaranje [i].SetActive (false);
            }
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (daLiSmoUOsnovnojSlici == false)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
                {
                    krugZaVaranje [i].SetActive (true);
                }
                else
                {
                    krugZaVaranje [i].SetActive (false);
                }
            }
            else
            {
                krugZaVaranje [i].SetActive (false);
            }
            
        }

        // The circle on the port to the hidden background is switched on for block numbers 3 and
        // above, and off for 0 to 2.
        if (brojKojiOznacavaKojaSeKombinacijaUJednomRedu >= 3)
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive (true);
        }
        else
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive (false);
        }

    }

    /// <summary>
    /// In cheat mode, turns off the port's circle once no sought hidden-background item is left
    /// unfound. It never turns the circle back on.
    /// </summary>
    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj (bool cheatOn)
    {
        bool daLiJeUkljucenCheatMod = cheatOn;
        if (daLiJeUkljucenCheatMod)
        {
            bool postojiPredmetKojiNijeNadjen = false;

            // Scans only the hidden-background range, from
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI to UKUPAN_BROJ_PREDMETA - 1.
            for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
                {
                    postojiPredmetKojiNijeNadjen = true;
                }
            }

            if (postojiPredmetKojiNijeNadjen == false)
            {
                krugZaVaranjePortaSkrivenePozadine.SetActive (false);
            }
        }

        
    }



    /// <summary>
    /// Hover handler. It returns true when the object under the cursor is something the player can
    /// act on, and swaps button sprites to show which one is hovered. Sprite index 0 is the idle
    /// look and 1 the highlighted one. The zoom button uses 0 and 1 when zoom is off and 2 and 3
    /// when it is on.
    /// </summary>
    public bool MouseOver (GameObject pogodjeniObjekat)
    {
        int brojZaPromenuSlikePriZumiraju = 0;

        if (zumiranjeUkljuceno)
        {
            // An offset of 2 moves the zoom button to its zoomed-in sprite pair, so +1 below still
            // picks the highlighted version of the current state.
            brojZaPromenuSlikePriZumiraju = 2;
        }



        bool daLiKursorPodTacno;
        daLiKursorPodTacno = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // An item counts as a target only while it is sought and not yet found; hovering a
            // found or unsought item returns false.
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
            {
                daLiKursorPodTacno = true;
            }
        }




        // The port highlights only while PostojiSkriveniPredmetUSkrivenojPozadini() reports
        // something left behind it. Hovering it also starts the hidden-background star animation.
        if (PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat)
        {
            AktivirajAnimiranjeZvezdicaSkrivenePozadine();

            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojZaPromenuSlikePriZumiraju].GetComponent<SpriteRenderer>().sprite;
            daLiKursorPodTacno = true;
        }




        if (backToMainMenu == pogodjeniObjekat)
        {
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojZaPromenuSlikePriZumiraju].GetComponent<SpriteRenderer>().sprite;
            daLiKursorPodTacno = true;      
        }





        if (zoomIn == pogodjeniObjekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[(brojZaPromenuSlikePriZumiraju + 1)].GetComponent<SpriteRenderer>().sprite;

            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            daLiKursorPodTacno = true;      
        }




        // Hovering the hint button highlights it and returns true only when the hint charge is
        // full. When the charge is low the other buttons are still reset to idle, but the result
        // stays false.
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                daLiKursorPodTacno = true;
            }



            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojZaPromenuSlikePriZumiraju].GetComponent<SpriteRenderer>().sprite;
        }



        return daLiKursorPodTacno;




    }

    /// <summary>
    /// Puts all four buttons back to their idle sprites; the zoom button keeps its zoomed or
    /// unzoomed look.
    /// </summary>
    public void MouseNotOver ()
    {
        int brojZaPromenuSlikePriZumiraju = 0;

        if (zumiranjeUkljuceno)
        {
            brojZaPromenuSlikePriZumiraju = 2;
            
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojZaPromenuSlikePriZumiraju].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Narrower hover check that reacts only to the main zoom button and leaves the port sprite
    /// untouched.
    /// </summary>
    public bool MouseOverZoomIn (GameObject pogodjeniObjekat)
    {
        int brojZaPromenuSlikePriZumiraju = 0;

        if (zumiranjeUkljuceno)
        {
            brojZaPromenuSlikePriZumiraju = 2;
        }

        bool daLiKursorPodTacno;
        daLiKursorPodTacno = false;


        if (zoomIn == pogodjeniObjekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[(brojZaPromenuSlikePriZumiraju + 1)].GetComponent<SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            daLiKursorPodTacno = true;

        }

        return daLiKursorPodTacno;

    }

    public void MouseNotOverZoomIn ()
    {
        int brojZaPromenuSlikePriZumiraju = 0;

        if (zumiranjeUkljuceno)
        {
            brojZaPromenuSlikePriZumiraju = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojZaPromenuSlikePriZumiraju].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Same check for the hidden location's zoom button. It reads its own zoom flag but draws from
    /// the same mustraZoomIn sprite set.
    /// </summary>
    public bool MouseOverZoomInSkrivenaLokacija (GameObject pogodjeniObjekat)
    {
        int brojZaPromenuSlikePriZumiraju = 0;

        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            brojZaPromenuSlikePriZumiraju = 2;
        }

        bool daLiKursorPodTacno;
        daLiKursorPodTacno = false;


        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[(brojZaPromenuSlikePriZumiraju + 1)].GetComponent<SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            daLiKursorPodTacno = true;

        }

        return daLiKursorPodTacno;

    }

    public void MouseNotOverZoomInSkrivenaLokacija ()
    {
        int brojZaPromenuSlikePriZumiraju = 0;

        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            brojZaPromenuSlikePriZumiraju = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojZaPromenuSlikePriZumiraju].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Click handler that returns a code for the object hit. -10 means nothing usable, 101 the hint
    /// (only when a hint exists in this room), 109 back to menu and 102 zoom. A sought, unfound
    /// main-picture item returns its index, and the port returns UKUPAN_BROJ_NIVOA.
    /// </summary>
    public int PritisnutoDugme (GameObject pogodjeniObjekat)
    {
        int daLiJeOpalilokoSta;
        daLiJeOpalilokoSta = -10;

        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            daLiJeOpalilokoSta = 101;
        }

        if (backToMainMenu == pogodjeniObjekat)
        {            
            daLiJeOpalilokoSta = 109;
        }

        if (zoomIn == pogodjeniObjekat)
        {
            daLiJeOpalilokoSta = 102;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
            {
                daLiJeOpalilokoSta = i;
            }
        }


        // The port is checked last, so its code wins over any earlier match. Unlike MouseOver, it
        // is returned whether or not hidden items remain.
        if (portDoSkrivenePozadine == pogodjeniObjekat)
        {
            daLiJeOpalilokoSta = UKUPAN_BROJ_NIVOA;
        }

        return daLiJeOpalilokoSta;
    }

    /// <summary>
    /// Marks item i as found and starts its first animation phase. It also updates the item's list
    /// entry: red in cheat mode, fully transparent otherwise. i must be an item currently in
    /// nizIndexaDaLiSeTraziDatiPredmet, since the slot lookup otherwise stays at -1.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije (int i, bool cheatOn)
    {
        bool daLiJeUkljucenCheatMod = cheatOn;

        int startujAnimaciju = -1;
        currentPlayerDaLiJeNadjenDatiPredmet [i] = 1;

        for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
        {         
            if (nizIndexaDaLiSeTraziDatiPredmet [j] == i)
            {
                startujAnimaciju = j;
            }
        }

        if (daLiJeUkljucenCheatMod)
        {
            ispisPredmeta [startujAnimaciju].color = new Color (1, 0, 0, 1);
            // In cheat mode the item's marking circle is switched off as soon as it is found.
            krugZaVaranje [i].SetActive (false);
        }
        else
        {
            ispisPredmeta [startujAnimaciju].color = new Color (0, 0, 0, 0);
        }

        // Setting the global flag here makes the caller see an animation running before the next
        // AnimirajNadjenePredmete pass recomputes it.
        animiranjeNadjenogPredmeta = true;
        animacija1UToku [i] = true;
        timeOfAnimation1 [i] = 0.0f;

        // The starting scale comes from the zoom of the item's own area: the main picture, or the
        // hidden location for higher indices.
        if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
        {
            predmeti [i].transform.localScale = new Vector3 ((vrednostZumiranja), (vrednostZumiranja), 1);
        }
        else
        {
            predmeti [i].transform.localScale = new Vector3 ((vrednostZumiranjaSkrivenaLokacija), (vrednostZumiranjaSkrivenaLokacija), 1);
        }

    }

    /// <summary>
    /// Per-frame step for all found-item animations. Phase 1 grows an item linearly from its base
    /// scale to (1 + PROCENAT_UVECANJA_ANIMACIJA_1) times that scale over
    /// UKUPNO_VREME_ANIMIRANJA_1. Phase 2 shrinks it linearly to zero over
    /// UKUPNO_VREME_ANIMIRANJA_2 while spinning it. At the end the item is hidden and the points
    /// animation starts.
    /// </summary>
    public void AnimirajNadjenePredmete ()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku [i] || animacija2UToku [i])
            {
                // Animating items are drawn at sorting order 100 so they appear above the others;
                // idle items go back to an order equal to their index.
                predmeti [i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti [i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacija1UToku [i])
            {
                timeOfAnimation1 [i] = timeOfAnimation1 [i] + Time.deltaTime;

                // When phase 1 runs out, phase 2 is armed in the same frame. Because the phase 2
                // check below comes next, it also advances by this frame's deltaTime at once.
                if (timeOfAnimation1 [i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    timeOfAnimation1 [i] = 0.0f;
                    animacija1UToku [i] = false;
                    animacija2UToku [i] = true;
                    timeOfAnimation2 [i] = 0.0f;

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        float zvR = (1 * vrednostZumiranja);
                        predmeti [i].transform.localScale = new Vector3 (zvR, zvR, 1);
                    }
                    else
                    {
                        float zvR = (1 * vrednostZumiranjaSkrivenaLokacija);
                        predmeti [i].transform.localScale = new Vector3 (zvR, zvR, 1);
                    }

                    
                }
                else
                {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        // Example: with a growth factor of 0.5, halfway through phase 1 the scale
                        // is 1.25 times the area's zoom.
                        float zvR = ((1 + (PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1 [i] / UKUPNO_VREME_ANIMIRANJA_1)) * vrednostZumiranja);
                        predmeti [i].transform.localScale = new Vector3 (zvR, zvR, 1);
                    }
                    else
                    {
                        float zvR = ((1 + (PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1 [i] / UKUPNO_VREME_ANIMIRANJA_1)) * vrednostZumiranjaSkrivenaLokacija);
                        predmeti [i].transform.localScale = new Vector3 (zvR, zvR, 1);
                    }

                    
                }
            }

            if (animacija2UToku [i])
            {
                timeOfAnimation2 [i] = timeOfAnimation2 [i] + Time.deltaTime;

                if (timeOfAnimation2 [i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2 [i] = 0.0f;
                    animacija2UToku [i] = false;
                    timeOfAnimation1 [i] = 0.0f;
                    // The item is deactivated and given back its base scale so a later reset or
                    // replay starts from normal size.
                    predmeti [i].SetActive (false);

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        predmeti [i].transform.localScale = new Vector3 ((vrednostZumiranja), (vrednostZumiranja), 1);
                    }
                    else
                    {
                        predmeti [i].transform.localScale = new Vector3 ((vrednostZumiranjaSkrivenaLokacija), (vrednostZumiranjaSkrivenaLokacija), 1);
                    }

                    // Hands item i to the points animation only after both phases have finished.
                    PostaviParametreZaPocetakAnimacijePoena (i);
                }
                else
                {



                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        float zvR;
                        float zvR1 = ((1 + (PROCENAT_UVECANJA_ANIMACIJA_1)) * vrednostZumiranja);
                        // The scale falls from the phase 1 peak to 0 as timeOfAnimation2
                        // approaches UKUPNO_VREME_ANIMIRANJA_2.
                        zvR = zvR1 - (zvR1 * timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2);
                        predmeti [i].transform.localScale = new Vector3 (zvR, zvR, 1);

                        // The rotation is 1500 degrees per second of phase 2 around the screen
                        // axis.
                        float rotacijaPredmeta = (timeOfAnimation2 [i] * 1500f);
                        predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, rotacijaPredmeta);
                    }
                    else
                    {
                        float zvR;
                        float zvR1 = ((1 + (PROCENAT_UVECANJA_ANIMACIJA_1)) * vrednostZumiranjaSkrivenaLokacija);
                        zvR = zvR1 - (zvR1 * timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2);
                        predmeti [i].transform.localScale = new Vector3 (zvR, zvR, 1);

                        float rotacijaPredmeta = (timeOfAnimation2 [i] * 1500f);
                        predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, rotacijaPredmeta);
                    }



                }
            }
        }

        // Recomputed from scratch each frame, so the flag clears once no item is in either phase.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku [i])
            {
                animiranjeNadjenogPredmeta = true;
            }
            if (animacija2UToku [i])
            {
                animiranjeNadjenogPredmeta = true;
            }
        }


    }




}
