using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level15 : MonoBehaviour {

    public void GamePlayUcitaj () {

       //Ucitavamo hardkodovane pocetne pozicije predmeta i njegovih prikazoa poena
	   //koji se aktiviraju kada selektujemo dati predmet u levelu
	   PreuzmiPocetnePozicijePredmeta ();

       //Ucitavamo matematiku koja se odnosi na skaliranje ispisa svih predmeta koji se traze u levelu
       //ovim je ogranicena sirina ispisa predmeta, i prekoracenje se pokriva skaliranjem
       PostaviSkaliranjeIspisaPredmeta ();

        //Iscrtavamo pozadinu levela
        pozadina = Instantiate (mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        // The hint base, the hint icon and the hint picture share one point, so they overlap as
        // one control.
        podlogaZaHint =  Instantiate (mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);

        hintHint = Instantiate (mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);

        podlogaZaImenaPredmeta = Instantiate (mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0f), Quaternion.identity);

        //Iscrtavamo dugme za zumiranje
        zoomIn = Instantiate (mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);

        //Iscrtavamo dugme za zumiranje skrivene lokacije
        zoomInSkrivenaLokacija = Instantiate (mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);

        //Iscrtavamo dugme za backing to Main Menu
        backToMainMenu = Instantiate (mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);

		//Iscrtavamo score
        score = Instantiate (mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        // 480+11 places the text 11 units above the row at 480. LevelAktiviraj sets the same 491.
        textScore.transform.localPosition = new Vector3(-887f, 480f+11f, 0f);

		//Iscrtavamo time
        time = Instantiate (mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587f, 480f+11f, 0f);

        //Iscrtavamo porta do skrivene pozadine
        portDoSkrivenePozadine = Instantiate (mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        // The cheat circle is placed exactly on the port so it marks it when turned on.
        krugZaVaranjePortaSkrivenePozadine = Instantiate (mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);

        //Iscrtavamo skrivenu pozadinu
        skrivenaPozadina = Instantiate (mustraSkrivenaPozadina, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate (mustraOkvirSkrivenePozadine, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i ++ ) {
            // All port stars start on the port. Their later positions are captured in
            // PostaviKrajnjuPozicjiuElemenataZumiranja.
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate (mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        }

        //Instanciramo predmete na njihovu pocetnu poziciju u okviru glavne table
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            predmeti[i]  = Instantiate (mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
       
        //Instanciramo predmete na njihovu pocetnu poziciju u okviru porta do skrivene pozadine
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Items with index at or above UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
            // belong to the hidden room. Their stored X is relative to it, so the hidden-room
            // camera offset is added. PREDMET_KOORDINATA_X/Y must therefore hold
            // UKUPAN_BROJ_PREDMETA entries.
            predmeti[i]  = Instantiate (mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }

        //Krug za varanje na pocetnoj poziciji za predmete koji se nalaze u okviru glavne slike
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            krugZaVaranje[i]  = Instantiate (mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
            if ((i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)){ //ovo je predmeti za skrivenu pozadinu
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }

		//Krug za varanje na pocetnoj poziciji za predmete koji se nalaze unutar okvira porta do skrivene peozadine.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Cheat circles for hidden-room items use the same offset as the items, so each circle
            // sits over its item.
            krugZaVaranje[i]  = Instantiate (mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
			if ((i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)){ //ovo je predmeti za skrivenu pozadinu
				krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
			}
			else {
				krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
			}
        }
        
        //Iscrtavamo ispis predmeta na njegovoj pocetnoj poziciji
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            // Only the items being searched for get a label. Names, X/Y positions and scales are
            // read by the same index, so those arrays must line up.
            ispisPredmeta[i].text =  imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }

        //Zelimo da SCORE text bude u pocetku prazan
        textScore.text = string.Empty;

        //Hardkodovana vrednost time-a na samom pocetku
        textTime.text = stringTimeDveTacke;

        //Postavljamo poziciju slice hint-a
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);


        //Iscrtavamo zvezdice za hint
        for (int i = 0; i < 8; i ++) {
                zvezdicaZaHint[i] = Instantiate (mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
                // Hint stars are scaled by the current zoom factor, so their size depends on
                // vrednostZumiranja at load time. The hidden-room set uses its own zoom factor.
                zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0f);
                // The hidden-room hint stars sit at the hidden-room position, moved down by the
                // same vertical offset used for the other hidden-room parts.
                zvezdicaZaHintSkriveneLokacije[i] = Instantiate (mustraZvezdicaZaHint, new Vector3(9073f, -512f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
                zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], 0f);
        }

		//Instanciramo prikaz poena za predmete tako sto cemo identifikovati svaki od predmeta pri instanciranju
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            
            //0 ----->  predmet od 100 poena
            //1 ----->  predmet od 250 poena
            //2 ----->  predmet od 400 poena
            int prikazPoena_indeks_broj_poena = 0;
            if (brojPoenaPredmeta[i]  == 100) {
                prikazPoena_indeks_broj_poena = 0;
            }
    
            if (brojPoenaPredmeta[i]  == 250) {
                prikazPoena_indeks_broj_poena = 1;
            }
    
            if (brojPoenaPredmeta[i]  == 400) {
                prikazPoena_indeks_broj_poena = 2;
            }

			//Instanciramo prikaz poena na pocetnim pozicijama
            prikazPoena[i] = Instantiate (mustraPrikazPoena[prikazPoena_indeks_broj_poena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), Quaternion.identity);

            //Instanciramo prikaz poena na pocetnim pozicijama u okviru skrivene pozadine
            prikazPoenaSkrivenaLokacija[i] = Instantiate (mustraPrikazPoena[prikazPoena_indeks_broj_poena], new Vector3(POEN_KOORDINATA_X[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        }

        //Instanciramo zvezdice za prikaz poena, instanciramo maksimalan broj zvezdica koji je 3000
        for (int i = 0; i <  3000; i++) {
            prikazZvezdicaPoen[i] = Instantiate (mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate (mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
        }

        //Iscrtavamo zanimacije jednog i drugog leptira sa pocetnom kooridnatom (0f, 0f, 0f), i postavljamo vrednost scale-a za oba
        //leptira.
        zanimacijaLeptir = Instantiate (mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate (mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

		//Iscrtavamo komponente LeaveCurrentLevel ekrana
        leaveCurrentLevelPozadina = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate (mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        // The hidden-room Yes and No buttons use fixed X values inside the hidden room instead of
        // the constants used by the main-scene buttons.
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelYes[0], new Vector3(9865f, -160f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate (mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelNo[0], new Vector3(10135f, -160f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        //Iscrtavamo komponente TimesUp ekrana
        timesUpPozadina = Instantiate (mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate (mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        timesUpTryAgain = Instantiate (mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate (mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        //Iscrtavamo componente LevelFinished ekrana za asetove koje prezentuju da je igrac uspeo da pronadje predmete unutar levela
        levelFinishedPozadina = Instantiate (mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        levelFinishedContinue = Instantiate (mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

        //Iscrtavamo komponente WatchOut ekrana

        //Iscrtavamo asetove koji se nalaze unutar glavne slike
        watchOutPozadina = Instantiate (mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
        watchOutOK = Instantiate (mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        watchOutStrelica = Instantiate (mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        // The arrow is turned 180 degrees so it points the other way from the prefab.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);

        //Iscrtavamo asetove koji se nalaze unutar skrivene slike
        watchOutPozadinaSkrivenaLokacija = Instantiate (mustraWatchOutPozadina, new Vector3(10687f, 50f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate (mustraWatchOutOK[0], new Vector3(10687f, WATCH_OUT_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija = Instantiate (mustraWatchOutStrelica, new Vector3(10697f, WATCH_OUT_STRELICA_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f, 0f, 180f);

        //Iscrtavamo komponente RelaxedMode ekrana
        relaxedModePozadina = Instantiate (mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
        relaxedModeOK = Instantiate (mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);

        //Iscrtavamo asetove koji se nalaze unutar skrivene slike
        relaxedModePozadinaSkrivenaLokacija = Instantiate (mustraRelaxedModePozadina, new Vector3(10597f, 50f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate (mustraRelaxedModeOK[0], new Vector3(10597f, RELAXED_MODE_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        //Iscrtavamo RelaxedMode toggle unutar skrivene lokacije i postavljamo poziciju toggle-a u levelu
        relaxedModeToggleSkrivenaLokacija = Instantiate (mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357f, RELAXED_MODE_TOGLE_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE+42f, 0f), Quaternion.identity);
        // The real UI toggle is only moved here. Its state is set just below from the player's
        // saved mode.
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);

        //Ovde vidimo jedan od efekata TimedRelaxedModeTogel-a. Ako se on nalazi u stanju (isOn == false), cuvamo ga u tom stanju.
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        //Ovde vidimo jedan od efekata TimedRelaxedModeTogel-a. Ako se on nalzai u stanju (isOn == true), cuvamo ga u tom stanju.
        else {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }


        //Instanciranje zvezdica za LEVEL COMPLETED

        //Instanciranje velikih zvezdica
        zvezdica1Velika = Instantiate (mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        // The middle big star and its ghost start at the origin without tilt. The side stars are
        // tilted by +20 and -20 degrees.
        zvezdica2Velika = Instantiate (mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3Velika = Instantiate (mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3 (0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3 (0f, 0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (-0f, 0f, -20f);


        //Instanciranje maksimalnog broja malih zvezdica (score)
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            // The score and time stars start at the score and time counters at the top.
            zvezdicaScore[i] = Instantiate (mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        }

        //Instanciranje maksimalnog broja malih zvezdica (time)
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i] = Instantiate (mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        }

        //Pozicija text-a LevelCompleted
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

		//Iscrtavamo klik u praznu prostoriju
        klikUPrazno = Instantiate (mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
        // The empty-click marker for the hidden room has its own coordinates.
        klikUPraznoSkriveneLokacije = Instantiate (mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f), Quaternion.identity);
    }

    /// <summary>
    /// Fills sirinaIspisaPredmetaUPixelima and scaleIspisaPredmeta for every item, including those
    /// in the hidden room. It must run before GamePlayUcitaj applies scaleIspisaPredmeta to the
    /// name labels. An empty name gives width 0 and the standard scale.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta () {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) {
            float sirinaIspisaTrenutnogImenaPredmeta = 0f;
            string stringIspisaTrenutnogImenaPredmeta = imenaSvihPredmeta[i];
            foreach (var slovo in stringIspisaTrenutnogImenaPredmeta.ToCharArray()) {
                sirinaIspisaTrenutnogImenaPredmeta= sirinaIspisaTrenutnogImenaPredmeta+PROSECNA_SIRINA_SLOVA;
            }
            // Every character counts as PROSECNA_SIRINA_SLOVA, so the width is only an estimate
            // from the name's length and ignores the real glyph widths. Names wider than 411.1111
            // are squeezed horizontally. For example, an estimated width of 500 gives a scale of
            // 333/500 = 0.666. The stored pixel width is then capped at
            // SIRINA_ZA_ISPIS_IMENA_PREDMETA.
            if (sirinaIspisaTrenutnogImenaPredmeta > 411.1111f) {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f/sirinaIspisaTrenutnogImenaPredmeta;
            }
            else {
                sirinaIspisaPredmetaUPixelima[i] = sirinaIspisaTrenutnogImenaPredmeta;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
         }
    }

    /// <summary>
    /// Starts a zoom animation from time zero. Positions are not touched here; they are captured
    /// when the zoom ends.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja() {
        //Resetujemo brojac vremena animacije
        timeOfAnimationZoomIn = 0f;

        //Ukljucujemo zumiranje
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a zoom. The current positions of the main-scene items, point labels, port, port stars
    /// and point stars become the new "enlarged" reference positions. The background center is
    /// saved the same way and then reset to 0. Only indices below
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are copied, so hidden-room items keep
    /// their previous reference.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
        //Resetujemo brojac vremena animacije
        timeOfAnimationZoomIn = 0f;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i ++ ) {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }
        // Must match the 3000 point stars created in GamePlayUcitaj and the size of the
        // aktuelnaPozicija*ZvezdicaPoen arrays.
        for (int i = 0; i < 3000; i++) {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }

        // Copy the center before zeroing it, otherwise the enlarged reference would always be 0.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;

        //Iskljucujemo zumiranje
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Hidden-room counterpart. It shares timeOfAnimationZoomIn with the main scene, so the two
    /// zooms are not meant to run at the same time.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        //Resetujemo brojac vremena animacije
        timeOfAnimationZoomIn = 0f;

        //Ukljucujemo zumiranje
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    /// <summary>
    /// Same as the main-scene version but for the hidden room. It touches only item indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, and the
    /// hidden background center.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        //Resetujemo brojac vremena animacije
        timeOfAnimationZoomIn = 0f;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i ++ ) {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;
        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;

        //Iskljucujemo zumiranje
        zumiranjeUkljucenoSkrivenaLokacija = false;
    }

    public void LevelAktiviraj (bool cheatOn, int cheatOnSwitch) {
        //Postavljamo poziciju score-a
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);

        //Postavljamo poziciju time-a
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

        bool osmotren_cheatON_level_bool = cheatOn;
        int osmotren_cheatON_level_int = cheatOnSwitch;

        //Aktiviramo pozadinu levela
        pozadina.SetActive (true);

        //Aktiviramo port do skrivene pozadine
        portDoSkrivenePozadine.SetActive (true);

        //Aktiviramo krug za varanje ukoliko je osmotren u okviru cheat mode-u
        if (osmotren_cheatON_level_bool && osmotren_cheatON_level_int >= 4) {
            krugZaVaranjePortaSkrivenePozadine.SetActive (true);
        }
        else {
            krugZaVaranjePortaSkrivenePozadine.SetActive (false);
        }

        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive (true);
        podlogaZaImenaPredmeta.SetActive (true);

        //Aktiviramo dugme za zumiranje
        zoomIn.SetActive (true);
        // Only the main-scene zoom button is active when the level starts. The hidden-room button
        // waits until that room is shown.
        zoomInSkrivenaLokacija.SetActive (false);

        //Aktiviramo dugme za backing to Main Menu
        backToMainMenu.SetActive (true);

        //Iscrtavamo score za level
        score.SetActive (true);

        //Iscrtavamo time za level
        time.SetActive (true);

        //Aktiviramo predmete
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i ++) {
            // Items already found (flag 1) stay hidden when the level is re-entered.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) {
                predmeti[i].SetActive (false);
            } else {
                predmeti[i].SetActive (true);
            }
            // A cheat circle is shown only for an item that is being searched for and not yet
            // found. In every other case it is turned off.
            if (osmotren_cheatON_level_bool) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                    if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                        krugZaVaranje[i].SetActive (true);
                    }
                    else {
                        krugZaVaranje[i].SetActive (false);   
                    }
                }
                else {
                    krugZaVaranje[i].SetActive (false);
                }
            }
            else {
                krugZaVaranje[i].SetActive (false);
            }
        }

        //Aktiviramo prikaz Hint opcije
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
            hintHint.SetActive (true);
        }
        else {
            hintHint.SetActive (false);
        }

        //Uljucujemo slicu unutar zone name predmeta
        slikaZaIspisPredmeta.SetActive (true);

         //Uljucujemo ostale text komponente
        slikaZaOstaleTextoveULevelu.SetActive (true);

        //Iskljucujemo sve zvezdice za hint
        for (int i = 0; i < 8; i ++) {
            zvezdicaZaHint[i].SetActive (false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive (false);
        }

        // Resets the warning flag so the warning dialog can be shown again in this run.
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// A new game starts with the hint fully charged. A continued game keeps the charge it had.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint (bool nastavljaSePrethodnaIgra) {
        if (!nastavljaSePrethodnaIgra) {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }
}
