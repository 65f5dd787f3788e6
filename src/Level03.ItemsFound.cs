using System;
using UnityEngine;
using UnityEngine.UI;


///////////////////////////////////////////////////////////////////////////////////////////////////////////
// NIVO 03 
public partial class Level03 : MonoBehaviour
{

    //--------------------------------------------------------------------------------------
    // Odredjivanje predmeta koji se traze u nivou
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {


        // The timed or relaxed mode is read first, because the time display at the end of this
        // method depends on currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


        //----------------------------------------------------
        if (uzetiSnimljenePodatke)
        {

            // CASE KAD SMO USKOCILI U MENI PA SE VRACAMO U NIVO I NE RADIMO NISTA , SAMO UZIMAMO
            // SNIMLJENE VREDNOSTI
            //------------------------------------------------
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);

            // On restore, the saved nizKojiPamtiIndexe is taken as it is and nothing is reset, so
            // the score and time come from the saved progress.
            for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
            {

                ispisPredmeta[ix].text = imenaSvihPredmeta[nizKojiPamtiIndexe[ix]];

                ispisPredmeta[ix].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[ix], TEXT_PREDMETA_KOORDINATA_Y[ix], 0.0f);
                ispisPredmeta[ix].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[ix]],1.0f, 1.0f);
                // nizIndexaDaLiSeTraziDatiPredmet maps a text slot to the global item index.
                // PostaviParametreZaPocetakAnimacije searches it to find which label to recolour.
                nizIndexaDaLiSeTraziDatiPredmet[ix] = nizKojiPamtiIndexe[ix];
            }

        }
        //----------------------------------------------------
        else if (cheatOn==false)
        {

            // ovde resetujemo vrednosti svih podataka igraca
            //------------------------------------------------
            currentPlayerBrojPoena = 0;
            // Starting fresh clears the score, the stars and the time together, so the screen
            // never shows an old score next to a new time.
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            //  Ovde  se popuni da u niz za svaki od predmeta koji se traze ne postoje nego je njegova
            //  vrednost mnogo velika tako da sigurno nece mozi da se desi da predmet indexa 4
            //  se poklopi samnom -100 !!!!!
            for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
            {
                // -100 is a value no real item index can have, so the duplicate check below never
                // matches an empty slot.
                nizKojiPamtiIndexe[ix] = -100;
            }

            // iiii counts how many slots are filled. It only grows when a draw is accepted, so
            // rejected draws just repeat the loop.
            int iiii = 0;
            while (iiii < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
            {
                // OVO JE BROJ PREDMETA U UKUPNOM NIZU SA SVIM PREDMETIMA
                // OVO JE SAMO SLUCAJAN BROJ
                int podaci = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
                // nadjen starts as true and becomes false when the drawn index is already in the
                // list, so the same item is never asked for twice.
                bool nadjen = true;
                
                // Vidimo da li je vec usao u neki od predmeta tog LEVEL-A
                for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; jj++)
                {

                    // All slots are scanned, including the unfilled ones. They still hold -100, so
                    // they never match.
                    if (nizKojiPamtiIndexe[jj] == podaci)
                    {
                        nadjen = false;
                    }


                }

                if (nadjen)
                {
                    // NA osnovu podatka da li je nadjeni predmet iz prve , glavne ispline ili druge rucno 
                    // biramo delove koji se pojavljuju


                    // ovaj deo oznacava da se bira iz prve ispline
                    if (podaci < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {

                         // This counts how many of the items accepted so far come from the main
                         // picture, to enforce the cap below.
                         int br3 = 0;
                         for (int jj = 0; jj < iiii; jj++)
                         {
                             // Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
                             // belong to the main picture. Indices from it upward belong to the
                             // hidden location.
                             if (nizKojiPamtiIndexe[jj] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                             {
                                 br3++;
                             }
                         }

                         // Najvise 10 predmeta iz glavne ispline
                         if (br3 < 10)
                         {
                             // The draw is stored only while the main picture has fewer than 10
                             // accepted items. Otherwise it is thrown away and another is drawn.
                             nizKojiPamtiIndexe[iiii] = podaci;
                             iiii++;
                         }
                    }
                    // PREDMETI KOJI SE NALAZE U DRUGOJ ISPLINI 
                    else
                    {

                        
                         // The same count is made for the hidden-location items, which are capped
                         // at 2.
                         int br3 = 0;
                         for (int jj = 0; jj < iiii; jj++)
                         {
                             if (nizKojiPamtiIndexe[jj] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                             {
                                 br3++;
                             }
                         }

                         // Najvise 2 predmeta iz druge ispline
                         if (br3 < 2)
                         {
                             // With both caps, the list can never hold more than 10 items from the
                             // main picture and 2 from the hidden location.
                             nizKojiPamtiIndexe[iiii] = podaci;
                             iiii++;
                         }
                    }


                }

            }


            // The per-item flags are cleared over all items, not only over the ones being sought,
            // so nothing from a previous round stays marked as found or sought.
            for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[ix] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[ix] = 0;
            }


            // Ovde smo iz slucajnog nizaa uzeli koji predmeti se traze u datom level-u 
            for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
            {
                for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)
                {

                    // This sets the flag for the global index that was chosen. Slot order in
                    // nizKojiPamtiIndexe follows the order of the draws, not the order of the
                    // indices.
                    if (jj == nizKojiPamtiIndexe[ix])
                    {
                        currentPlayerDaLiSeTraziDatiPredmet[jj] = 1;
                    }

                }
            }

            // Ovde se u izdabrani text postavlja odredjen predmet
            for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
            {
                // The label for slot ix shows the randomly chosen item, placed at the fixed
                // coordinates of slot ix.
                ispisPredmeta[ix].text = imenaSvihPredmeta[nizKojiPamtiIndexe[ix]];


                ispisPredmeta[ix].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[ix], TEXT_PREDMETA_KOORDINATA_Y[ix], 0.0f);
                // The X scale is taken per item, not per slot, so a long name keeps its own
                // squeeze wherever it appears.
                ispisPredmeta[ix].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[ix]],1.0f,1.0f);

                nizIndexaDaLiSeTraziDatiPredmet[ix] = nizKojiPamtiIndexe[ix];


            }

        }
        ////----------------------------------------------------
        ////----------------------------------------------------
        else if (cheatOn == true)
        {


            // ovde resetujemo vrednosti svih podataka igraca
            //------------------------------------------------
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


            for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)

            {
                currentPlayerDaLiSeTraziDatiPredmet[jj] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[jj] = 0;
            }

            // Practice mode asks for one consecutive block of items. For example, with 12 items
            // sought and cheatOnSwitch equal to 2, indices 24 to 35 are marked. cheatOnSwitch must
            // keep that block inside UKUPAN_BROJ_PREDMETA.
            for (int jj = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; jj < (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; jj++)
            {

                currentPlayerDaLiSeTraziDatiPredmet[jj] = 1;
                
            }

            // Sought items are written to the slots in ascending index order, so slot brojPredmeta
            // gets the brojPredmeta-th marked item.
            int brojPredmeta = 0;
            for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[jj] == 1)
                {
                    ispisPredmeta[brojPredmeta].text = imenaSvihPredmeta[jj];

                    ispisPredmeta[brojPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojPredmeta], TEXT_PREDMETA_KOORDINATA_Y[brojPredmeta], 0.0f);
                    ispisPredmeta[brojPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[jj], 1.0f , 1.0f);


                    brojPredmeta++;
                }

            }


            // Ovde se u izdabrani text postavlja odredjen predmet
            brojPredmeta = 0;
            // This is the same walk as above, repeated to fill the slot-to-index map in the same
            // order as the labels.
            for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)
            {

                if (currentPlayerDaLiSeTraziDatiPredmet[jj] == 1)
                {
                    nizIndexaDaLiSeTraziDatiPredmet[brojPredmeta] = jj;

                   
                    brojPredmeta++;

                }

            }

        }



        // Podaci o vremenu
        //----------------- -------------
        if (currentPlayerTimedRelaxedMode == 1)
        {
            // In relaxed mode no countdown is shown, only the relaxed text.
            textTime.text = stringRELAXED;
        } else
        {

            // This makes a two-digit minutes and two-digit seconds display. For example, 125
            // seconds gives minutes 2 and seconds 5, and the text ends in "02:05". Minutes above
            // 99 would give more than two digits in vreme12.
            int vreme0 = (int)(currentPlayerPreostaloVreme / 60);
            int vreme1 = (int)(currentPlayerPreostaloVreme % 60);


            int vreme01 = (int)(vreme1 % 10);
            int vreme02 = (int)(vreme1 / 10);

            int vreme11 = (int)(vreme0 % 10);
            int vreme12 = (int)(vreme0 / 10);


            textTime.text = stringTimeDveTacke + Convert.ToString(vreme12) + Convert.ToString(vreme11) + ":" + Convert.ToString(vreme02) + Convert.ToString(vreme01);

        }



        // Podaci o poenima (scor)
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        // The raw number is written first. Then the localised formatting is applied to it.
        LokalizujPrikazTextScore(currentPlayerBrojPoena);



        for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)
        {

            // Every item is put back to the current zoom with no rotation, in case a found-item
            // animation left it scaled or turned.
            predmeti[jj].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[jj].transform.localEulerAngles = new Vector3(0f, 0f, 0f);

        }

    }


    // Ovo je metod koji se koji se poziva pritiskom na right mouse button
    // Animacije za poene se iskljulje , ukoliko idu , nadjeni predmeti se nadlaze u osnovnoj poziciji
    // Predmeti koji se traze se biraju prema cheatOnSwitch i ispusuju na ekran

    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
    {



        // This is called on the right mouse button. It restarts practice mode with the block
        // chosen by cheatOnSwitch and puts every animation and counter back to its start.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // The font sizes are set again here because another part of the code may have changed
        // them.
        textScore.fontSize = 40;
        textTime.fontSize = 40;


        //-----------------------
        // Animacija poena
        //-----------------------
        for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
        {

            // Point popups are hidden and put back to the zoom of their own view. Main-picture
            // popups use vrednostZumiranja, hidden-location popups use
            // vrednostZumiranjaSkrivenaLokacija.
            prikazPoena[ix].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[ix].SetActive(false);

            prikazPoenaSkrivenaLokacija[ix].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazPoenaSkrivenaLokacija[ix].SetActive(false);
        }




        //-----------------------
        // Animacija zvezdica za poene
        //-----------------------
        for (int ix = 0; ix < 2250; ix++)
        {


            // The star objects are reset in two ranges, 0 to 2249 and 2250 to 2999. Both arrays
            // must hold at least 3000 elements.
            prikazZvezdicaPoen[ix].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoen[ix].SetActive(false);


            prikazZvezdicaPoenSkrivenaLokacija[ix].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[ix].SetActive(false);

        }

        for (int ix = 2250; ix < 3000; ix++)
        {


            prikazZvezdicaPoen[ix].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoen[ix].SetActive(false);


            prikazZvezdicaPoenSkrivenaLokacija[ix].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[ix].SetActive(false);

        }

        // ovde resetujemo vrednosti svih podataka igraca
        //------------------------------------------------
        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


        for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[jj] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[jj] = 0;

        }

        // This is the same block rule as in LevelOdaberiKojiPredmetiSeTraze: indices from
        // cheatOnSwitch times the sought count, up to the next multiple.
        for (int jj = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; jj < (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; jj++)
        {

            currentPlayerDaLiSeTraziDatiPredmet[jj] = 1;

        }


        int brojPredmeta = 0;
        for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[jj] == 1)
            {
                ispisPredmeta[brojPredmeta].text = imenaSvihPredmeta[jj];

                ispisPredmeta[brojPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojPredmeta], TEXT_PREDMETA_KOORDINATA_Y[brojPredmeta], 0.0f);
                ispisPredmeta[brojPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[jj],1.0f, 1.0f);


                // Labels are set back to opaque white, because a found item in practice mode was
                // coloured red.
                ispisPredmeta[brojPredmeta].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                brojPredmeta++;
            }

        }


        // Ovde se u izdabrani text postavlja odredjen predmet
        brojPredmeta = 0;
        for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA; jj++)
        {

            if (currentPlayerDaLiSeTraziDatiPredmet[jj] == 1)
            {


               nizIndexaDaLiSeTraziDatiPredmet[brojPredmeta] = jj;

                brojPredmeta++;

            }

        }








        // Podaci o vremenu
        //--
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        } else
        {

            int vreme0 = (int)(currentPlayerPreostaloVreme / 60);
            int vreme1 = (int)(currentPlayerPreostaloVreme % 60);


            int vreme01 = (int)(vreme1 % 10);
            int vreme02 = (int)(vreme1 / 10);

            int vreme11 = (int)(vreme0 % 10);
            int vreme12 = (int)(vreme0 / 10);


            textTime.text = stringTimeDveTacke + Convert.ToString(vreme12) + Convert.ToString(vreme11) + ":" + Convert.ToString(vreme02) + Convert.ToString(vreme01);

        }



        // Podaci o poenima (scor)

        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);


        //  Ovaj deo metode se poziva kad se pritisne right mouse dugme , posto se predmeti koji su 
        //  nadjeni iskljucuju, to se ovde ukljucuju

        for (int jj = 0; jj < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; jj++)
        {

            predmeti[jj].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[jj].transform.localEulerAngles = new Vector3(0f, 0f, 0f);


            // Right after the reset every found flag is 0, so this turns all main-picture items
            // back on.
            if (currentPlayerDaLiJeNadjenDatiPredmet[jj] == 0)
            {
                predmeti[jj].SetActive(true);
            }
            else
            {
                predmeti[jj].SetActive(false);
            }
        }


        for (int jj = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; jj < UKUPAN_BROJ_PREDMETA; jj++)
        {

            predmeti[jj].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[jj].transform.localEulerAngles = new Vector3(0f, 0f, 0f);


            // Hidden-location items are shown only while that location is open. In the main
            // picture they stay off, so they cannot be clicked through it.
            if (daLiSmoUOsnovnojSlici == false)
            {

                if (currentPlayerDaLiJeNadjenDatiPredmet[jj] == 0)
                {
                    predmeti[jj].SetActive(true);
                }
                else
                {
                    predmeti[jj].SetActive(false);
                }


            }
            else
            {
                predmeti[jj].SetActive(false);
            }
        }


        // ukljucivanje predmeta
        //-------------------------
        for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ix++)
        {
            // Each practice circle marks an item that is sought and not yet found.
            if (currentPlayerDaLiSeTraziDatiPredmet[ix] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[ix] == 0)
            {
                krugZaVaranje[ix].SetActive(true);
            }
            else
            {
                krugZaVaranje[ix].SetActive(false);
            }


        }


        // ukljucivanje predmeta
        //-------------------------
        for (int ix = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ix < UKUPAN_BROJ_PREDMETA; ix++)
        {

            if (daLiSmoUOsnovnojSlici == false)
            {

                if (currentPlayerDaLiSeTraziDatiPredmet[ix] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[ix] == 0)
                {
                    krugZaVaranje[ix].SetActive(true);
                }
                else
                {
                    krugZaVaranje[ix].SetActive(false);
                }
            }
            else
            {
                krugZaVaranje[ix].SetActive(false);
            }
        }



        // OVDE JE dodat krug za varanje skrivene pozadine
        // -----------------

        // Da li da se ukljuci vrzina caskanja skrivenih predmeta u mapi
        if (cheatOnSwitch >= 3)
        {

            krugZaVaranjePortaSkrivenePozadine.SetActive(true);

        }
        else
        {


            krugZaVaranjePortaSkrivenePozadine.SetActive(false);


        }



    }

    //----------------------------------------
    // Ovde se gasi iskljucuje krug za varanje skrivene pozadine 
    // Ako su svi predmeti u skrivenoj pozadini nadjeni , neka se krug za varanje postavi
    // neaktivan
    //-----------------------------------------
    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
    {


        // Ovde je pocetak ispitivanja , da li ima predmeta u skrivenoj pozadini koji nisu nadjeni
        //------------------------
        if (cheatOn == true)
        {

            // The port circle is switched off only in practice mode, once every sought
            // hidden-location item has been found.
            bool postojiNenadjenPredmet = false;
            for (int ix = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ix < UKUPAN_BROJ_PREDMETA; ix++)
            {

                if (currentPlayerDaLiSeTraziDatiPredmet[ix] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[ix] == 0)
                {
                    postojiNenadjenPredmet = true;
                }



            }


            // ako nema ni jednog nenadjenog predmeta u skrivenoj pozadini onda se krug iskljucuje
            if (postojiNenadjenPredmet == false)
            {

                krugZaVaranjePortaSkrivenePozadine.SetActive(false);

            }



        }



    }

    //Ovde se proverava da li se na slici nalaze predmeti koji se trebaju pronaci
    //Ovde se daje boja dugmicima i pozadinama i to
    /*
 ** Zoom In 
 ** Hint and Hint 
 ** Back to menu 
 ** Port do skrivene pozadine 
 ** Pozadine dugmica za traganje predmeta 
 */
    public bool MouseOver(GameObject pogodjeniObjekat)
    {


        //-----------------------------------------
        // Animacija za zum u
        //-----------------------------------------
        int zz = 0;
        // The zoom sprites come in pairs: index 0 and 1 when zoom is off, 2 and 3 when it is on.
        // zz picks the pair, and zz + 1 is the highlighted one.
        if (zumiranjeUkljuceno == true)
        {
            zz = 2;
        }


        // The return value is true when the pointer is over something that reacts: a sought
        // unfound item, an active port, back, zoom, or a ready hint.
        bool daLiJePostojiNenadjen = false;

        for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ix++)
        {


            // ovde se proverava da li je selektovan predmet koji se trazi i koji nije nadjen
            if (predmeti[ix] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[ix] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[ix] == 0)
            {
                daLiJePostojiNenadjen = true;
            }


        }


        // OVDE SE PRIKAZUJE PORTAL DO SKRIVENE POZADINE
        // PROVERAVA SE PREKO F-JE PostojiSkriveniPredmetUSkrivenojPozadini
        // DA LI JE PREDMET = pronadjen nadjen , da se trazi i da nuije jos uvek selekcinovan 
        //-------------------------
        if (PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat)
        {


           // When the port is highlighted, the other buttons are set to their plain sprites, so
           // only one button looks highlighted at a time.
           AktivirajAnimiranjeZvezdicaSkrivenePozadine();


            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zz].GetComponent<SpriteRenderer>().sprite;
            daLiJePostojiNenadjen = true;

        }

        if (backToMainMenu == pogodjeniObjekat)
        {


            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zz].GetComponent<SpriteRenderer>().sprite;
            daLiJePostojiNenadjen = true;

        }


        if (zoomIn == pogodjeniObjekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zz + 1].GetComponent<SpriteRenderer>().sprite;

            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            daLiJePostojiNenadjen = true;
        }
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {


            // The hint button lights up only when it is fully charged. Otherwise it stays plain
            // and the method returns false for it.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                daLiJePostojiNenadjen = true;
            }



            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zz].GetComponent<SpriteRenderer>().sprite;



        }


        return daLiJePostojiNenadjen;

    }

    // OVO DOVODI DO TOGA DA NEMA SELEKTOVAN NISTA OD PREDMETA 
    // I POSTAVLJA MUSTRE DUGMICIMA U PODRAZUMEVANO STANJE
    public void MouseNotOver()
    {

        //-----------------------------------------
        // Animacija za zum u
        //-----------------------------------------
        int zz = 0;
        if (zumiranjeUkljuceno == true)
        {
            zz = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zz].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
    }


    /// <summary>
    /// This is the zoom-only variant. It does not touch the port sprite.
    /// </summary>
    public bool MouseOverZoomIn(GameObject pogodjeniObjekat)
    {

        //-----------------------------------------
        // Animacija za zum u
        //-----------------------------------------
        int zz = 0;
        if (zumiranjeUkljuceno == true)
        {
            zz = 2;
        }



        bool daLiJePostojiNenadjen = false;

        if (zoomIn == pogodjeniObjekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zz + 1].GetComponent<SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            daLiJePostojiNenadjen = true;

        }

        return daLiJePostojiNenadjen;

    }

    public void MouseNotOverZoomIn()
    {

        //-----------------------------------------
        // Animacija za zum u
        //-----------------------------------------
        int zz = 0;
        if (zumiranjeUkljuceno == true)
        {
            zz = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zz].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }




    /// <summary>
    /// The hidden location uses the same zoom sprites but has its own zoom flag and button.
    /// </summary>
    public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat)
    {

        //-----------------------------------------
        // Animacija za zum u
        //-----------------------------------------
        int zzSkrivenaLokacija = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            zzSkrivenaLokacija = 2;
        }



        bool daLiJePostojiNenadjen = false;

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zzSkrivenaLokacija + 1].GetComponent<SpriteRenderer>().sprite;


            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            daLiJePostojiNenadjen = true;

        }

        return daLiJePostojiNenadjen;

    }

    public void MouseNotOverZoomInSkrivenaLokacija()
    {

        //-----------------------------------------
        // Animacija za zum u
        //-----------------------------------------
        int zzSkrivenaLokacija = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            zzSkrivenaLokacija = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zzSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }



    //Ovde se proverava da li se kliknuto na neki odredjeni dati predmet
    //I to cini metoda int PritisnutoDugme();
    // Izlaz iz ove f-je je index dugmeta sa kog se predmet trazi
    //a ako nema selektovanog dugmeta onda ovoj f-ji vraca vrednost -10
    //i to znaci da se nece uci u osnovnu f-ju za proveru trazenog predmeta
    //Onda korisnik pritiska na prazno mesto i nista se ne desava
    public int PritisnutoDugme(GameObject pogodjeniObjekat)
    {

        // The return codes are: -10 for nothing, 101 for hint, 109 for back, 102 for zoom, 0 and
        // up for a sought unfound item, and UKUPAN_BROJ_NIVOA for the port. Checks that come later
        // overwrite earlier ones.
        int brojPritisnutogDetalja = -10;


        // Da li je pritisnuto hint dugme , pritisnutio je hint nije vec u hintu
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            brojPritisnutogDetalja = 101;

        }

        // Da li je pritisnuto back to menu dugme
        if (backToMainMenu == pogodjeniObjekat)
        {
            brojPritisnutogDetalja = 109;

        }


        // Da li je pritisnuto zoom dugme , pritisnutio je zoomin nije vec u zoomin
        if (zoomIn == pogodjeniObjekat)
        {
            brojPritisnutogDetalja = 102;

        }

        for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ix++)
            {

                // provera da li je pritisnuto neko od dugmadi za predmet, i da li je to dugme za predmet koji
                // se trazi i koji nije nadjen , ako je td i ovaj uslov ok poklapa se sa vec nadjnim dugmetom
                // ne puste u petlju
                // Onda se uzima vrendost index za predmet
                // Moguce je da predmet nije nadjen jer mozda nije u aktivnoj slici

                if (predmeti[ix] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[ix] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[ix] == 0)
                {
                    brojPritisnutogDetalja = ix;
                }


            }

        if (portDoSkrivenePozadine == pogodjeniObjekat)
        {
            // The port returns UKUPAN_BROJ_NIVOA. The caller must keep this value apart from the
            // other codes.
            brojPritisnutogDetalja = UKUPAN_BROJ_NIVOA;

        }

        return brojPritisnutogDetalja;

    }

    // Ovde se postavljaju parametri za pokretanje animacija kad se predmet nalazi
    // Posto se predmet nalazi u pozadini, i to se sprecava da je current i aktivna
    // Kad je trazeni predmet uspesno nadjen
    public void PostaviParametreZaPocetakAnimacije(int i , bool cheatOn)
    {

        // -1 stays only if i is not among the sought slots. The caller should pass only an index
        // that PritisnutoDugme returned.
        int indexPredmetaUNizuKojiSeTrazi = -1;

        // The item is marked as found before the animation starts, so a second click on it during
        // the animation is no longer accepted.
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
        for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ix++)
        {
            // Trazi se med predmetima iz vasce paketa 
            // Jer indexi nasumicno izgenerisani mogu imati svoj index [40] a mogu se pojaviti kao 0
            // Pa treba naci index tog predmeta u nizKojiPamtiIndexe[brojPredmeta].............odnosno
            // indexPredmetaUNizuKojiSeTrazi
            if (nizIndexaDaLiSeTraziDatiPredmet[ix] == i)
            {
                indexPredmetaUNizuKojiSeTrazi = ix;
            }
        }


        if (cheatOn)
        {

            // In practice mode the label turns red and stays visible. In normal play it becomes
            // fully transparent.
            ispisPredmeta[indexPredmetaUNizuKojiSeTrazi].color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {

            ispisPredmeta[indexPredmetaUNizuKojiSeTrazi].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        }

        animiranjeNadjenogPredmeta = true;

        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0f;

        if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
        {
            // Each animation starts from the base scale of the view the item belongs to.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        } else
        {

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

        }
    }

    // 2 faze animacija predmeta koji je nadjen
    // 1 - Animacija uvecavanja predmta
    // 2 - Animacija smanjivanja u naprec  i istovremeno rotacija
    public void AnimirajNadjenePredmete()
    {

        for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
        {

            // KAD PREDMET KOJI SE ANIMIRA NE BI TREBALO POZADINSKI BLOKIRAO MOUSE SELEKCIJU DUGMICA KOJA SE NALAZE U SLOJU ISPED NJEGOVE POZADINE
            // PRIVREMNO ODJEDNOM SVOJ SLOJ ,  TJ POMERIMO GA NARED
            if (animacija1UToku[ix] == true || animacija2UToku[ix] == true)
            {
                // An animating item is raised to sortingOrder 100. When it is idle it goes back to
                // its own index.
                predmeti[ix].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {

                predmeti[ix].GetComponent<Renderer>().sortingOrder = ix;
            }


            //------------------------------------------------
            // Animacija povecavanja nadjenog predmeta
            if (animacija1UToku[ix])
            {


                timeOfAnimation1[ix] = timeOfAnimation1[ix] + Time.deltaTime;


                // Phase 1 ends once its time is passed. The scale is then put back to base, and
                // phase 2 starts from zero time.
                if (timeOfAnimation1[ix] > UKUPNO_VREME_ANIMIRANJA_1)
                {

                    timeOfAnimation1[ix] = 0f;
                    animacija1UToku[ix] = false;
                    animacija2UToku[ix] = true;
                    timeOfAnimation2[ix] = 0f;

                    if (ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {

                        float skrivenoUvecanje1 = 1.0f * vrednostZumiranja;
                        predmeti[ix].transform.localScale = new Vector3(skrivenoUvecanje1, skrivenoUvecanje1, 1.0f);

                    } else
                    {
                        float skrivenoUvecanje1 = 1.0f * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[ix].transform.localScale = new Vector3(skrivenoUvecanje1, skrivenoUvecanje1, 1.0f);
                    }

                }
                else
                {

                    if (ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        // The scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1.
                        // For example, with a value of 0.5, halfway through phase 1 the scale is
                        // 1.25 times the zoom.
                        float skrivenoUvecanje0 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[ix] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                        predmeti[ix].transform.localScale = new Vector3(skrivenoUvecanje0, skrivenoUvecanje0, 1.0f);

                    } else
                    {

                        float skrivenoUvecanje0 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[ix] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[ix].transform.localScale = new Vector3(skrivenoUvecanje0, skrivenoUvecanje0, 1.0f);

                    }


                }

            }
            //------------------------------------------------
            // Animacija smanjivanja u napred nadjenog predmeta
            if (animacija2UToku[ix])
            {

                timeOfAnimation2[ix] = timeOfAnimation2[ix] + Time.deltaTime;


                if (timeOfAnimation2[ix] > UKUPNO_VREME_ANIMIRANJA_2)
                {

                    timeOfAnimation2[ix] = 0f;
                    animacija2UToku[ix] = false;
                    timeOfAnimation1[ix] = 0f;

                    // At the end of phase 2 the item is hidden and reset to base scale before its
                    // point animation starts.
                    predmeti[ix].SetActive(false);

                    if (ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        predmeti[ix].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    }else
                    {

                        predmeti[ix].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

                    }
                    PostaviParametreZaPocetakAnimacijePoena(ix);


                } else
                {

                    float skrivenoSmanjivanjeUNaprednnnnniPredmet;

                    if (ix < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {

                        float skalaZaUzveanje1 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                        // Phase 2 shrinks the item linearly from the peak of phase 1 down to 0,
                        // while it turns at 1500 degrees per second. For example, halfway through,
                        // the scale is half of the peak and the angle is 750 times the phase
                        // length.
                        skrivenoSmanjivanjeUNaprednnnnniPredmet = skalaZaUzveanje1 -
                            skalaZaUzveanje1 * timeOfAnimation2[ix] / UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[ix].transform.localScale = new Vector3(skrivenoSmanjivanjeUNaprednnnnniPredmet, skrivenoSmanjivanjeUNaprednnnnniPredmet, 1.0f);


                        float skrivenUglll = (timeOfAnimation2[ix] * 1500f);
                        predmeti[ix].transform.localEulerAngles = new Vector3(0f, 0f, skrivenUglll);

                    }


                    else
                    {

                        float skalaZaUzveanje1 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        skrivenoSmanjivanjeUNaprednnnnniPredmet = skalaZaUzveanje1 -
                            skalaZaUzveanje1 * timeOfAnimation2[ix] / UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[ix].transform.localScale = new Vector3(skrivenoSmanjivanjeUNaprednnnnniPredmet, skrivenoSmanjivanjeUNaprednnnnniPredmet, 1.0f);


                        float skrivenUglll = (timeOfAnimation2[ix] * 1500f);
                        predmeti[ix].transform.localEulerAngles = new Vector3(0f, 0f, skrivenUglll);

                    }
                }

            }

        }

        // ZAVRSETAK ANIMACIJE PREGLEDA I PROVERE DA LI ANIMACIJA SVIH PREDMETA STVARNO JE ZAVRSENA
        // KAD OD SVIH REGISTRAVAANIH PREDMETA IMA JOS UVEK AKTIVNIH IZVRSAVA SE ANIMACIJA AKO NEMA 
        // STV IZLAZI SE IZ METODE
        animiranjeNadjenogPredmeta = false;
        // The flag is rebuilt from every item each frame, so it stays true while any item is still
        // in phase 1 or phase 2.
        for (int ix = 0; ix < UKUPAN_BROJ_PREDMETA; ix++)
        {

            if (animacija1UToku[ix] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }
            if (animacija2UToku[ix] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }


        }




    }
}
