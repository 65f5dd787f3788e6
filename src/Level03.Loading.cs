/*
 * Builds and shows the playing field of a hidden-object level in Unity. GamePlayUcitaj creates the
 * level's objects from prefabs. Main-picture objects go at their own coordinates. Many overlays
 * get a second copy for the hidden location, shifted right by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and often down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
 * LevelAktiviraj then turns main-picture objects on or off from the player's found/sought flags,
 * the cheat arguments and the hint charge. Two pairs of zoom methods open and close a zoom on the
 * main and hidden backgrounds, sharing timeOfAnimationZoomIn. Item indices below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture; the rest, up to
 * UKUPAN_BROJ_PREDMETA, belong to the hidden one.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level03 : MonoBehaviour
{
    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();
        // Must run before the item-name loop below, which reads scaleIspisaPredmeta for each name.
        PostaviSkaliranjeIspisaPredmeta();

        //UCITAVANJE OBJEKATA U SCENI
        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // The hint pad and the hint indicator share one spot in the lower-left corner, so the
        // indicator draws over the pad.
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927, -512), Quaternion.identity);
        hintHint = Instantiate(mustraHint[0], new Vector3(-927, -512), Quaternion.identity);
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity);
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        // A second zoom button at the same spot is kept for the hidden location; LevelAktiviraj
        // turns this one off and the main one on.
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928, -480 - 64, 0), Quaternion.identity);
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 444 + 100, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-927 + 40, 444 + 47, 0); //-887
        time = Instantiate(mustraTime, new Vector3(697, 444 + 100, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587, 444 + 47, 0);
        // The port, its cheat circle and all its stars start at the same port coordinates.
        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);

        // One star object per slot up to MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;
        // PostaviKrajnjuPozicjiuElemenataZumiranja reads the same number of positions.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        }

        // Main-picture items are placed at their raw coordinates.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }
        // Hidden-location items reuse the same coordinate tables and add the hidden camera's X
        // offset, so their table values are relative to the hidden background.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        // Within this loop i stays below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, so
        // each main-picture cheat circle takes sorting layer "New Layer 2".
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            if(i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
        // Within this loop i is never below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI,
        // so each hidden-location cheat circle takes "New Layer 4", offset like its item.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
        }

        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names are written, in index order. The
        // X scale comes from PostaviSkaliranjeIspisaPredmeta, so long names shrink horizontally
        // while height stays 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }

        // Score text starts empty, while time text starts from stringTimeDveTacke.
        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;

        //HINT
        slikaZaHint.transform.localPosition = new Vector3(-927, -512);
        // Eight hint stars are made for each location. Each is scaled by its own size factor times
        // the location's zoom value; for example, factor 2 with vrednostZumiranja 0.5 gives scale
        // 1.
        for (int g = 0; g < 8; g++)
        {
            zvezdicaZaHint[g] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512), Quaternion.identity);
            zvezdicaZaHint[g].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[g], vrednostZumiranja * sizeZvezdiceZaHint[g], 0);
            zvezdicaZaHintSkriveneLokacije[g] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[g].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[g], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[g], 0);
        }

        //PRIKAZ POENA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Point value 100 uses prefab 0, 250 uses prefab 1, and
            // 400 uses prefab 2. Any other value falls back to
            // prefab 0.
            int whichTypeOfPoenToShow = 0;
            if (brojPoenaPredmeta[i] == 100)
                whichTypeOfPoenToShow = 0;
            if (brojPoenaPredmeta[i] == 250)
                whichTypeOfPoenToShow = 1;
            if (brojPoenaPredmeta[i] == 400)
                whichTypeOfPoenToShow = 2;
            // Each point popup is created twice from the same prefab: once at its point
            // coordinates and once moved by the hidden camera's X offset and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[whichTypeOfPoenToShow], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[whichTypeOfPoenToShow], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        }

        // A fixed pool of 3000 point stars per location, all created at the origin with z 1.
        // PostaviKrajnjuPozicjiuElemenataZumiranja copies 3000 positions, so both counts must
        // match the arrays.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

        //LEPTIR
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        // Both butterflies share one uniform scale in X and Y.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

        //LEAVE CURRENT LEVEL
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // Every hidden-location dialog copy is shifted by the hidden camera's X offset and down by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. This keeps its layout relative to the hidden
        // background the same as the main one.
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865, -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(10135, -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

        //TIMES UP
        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190, 0), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

        //LEVEL FINISHED
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190, 0), Quaternion.identity);

        //WATCH OUT
        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687, 50, 0), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687, 50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // The arrow prefab is turned 180 degrees around Z; the hidden copy gets the same turn.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0, 0, 180);

        //RELAXED MODE
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(687 - 90, 50, 0), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10687 - 90, 50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(687 - 90, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10687 - 90, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42, 0), Quaternion.identity);
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // Mode 0 means the UI toggle is off and the hidden copy shows the sprite of prefab 0. Any
        // other value means on, with the sprite of prefab 1. Only the sprite is swapped, so the
        // object stays the one built from prefab 0.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }

        //LEVEL COMPLETED STARTS
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

        // Score and time stars start stacked on the score and time icons, at the same coordinates
        // those icons were given above.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 444 + 100, 0), Quaternion.identity);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 444 + 100, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);

        //NAKON KLIKA U PRAZNO SE OTVARA LEVEL COMPLETED
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
        // A separate empty-click catcher is made for the hidden location from its own coordinate
        // fields.
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);
    }

    #region PostaviSkaliranjeIspisaPredmeta

    /// <summary>
    /// Estimates a pixel width for each name and picks an X scale so long names fit. Width is the
    /// character count times PROSECNA_SIRINA_SLOVA.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float currentSirina = 0;

            string currentImePredmeta = imenaSvihPredmeta[i];
            foreach (char currentSlovo in currentImePredmeta)
            {
                currentSirina += PROSECNA_SIRINA_SLOVA;
            }

            // Above the threshold, the stored width becomes the fixed
            // SIRINA_ZA_ISPIS_IMENA_PREDMETA and the scale becomes 333 divided by the estimate.
            // For example, an estimate of 500 gives scale 0.666.
            if(currentSirina > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / currentSirina;
            }
            else
            {
                // Names at or under the threshold keep their estimated width and use the standard
                // scale.
                sirinaIspisaPredmetaUPixelima[i] = currentSirina;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    #endregion

    #region PostaviPocetnuPozicjiuElemenataZumiranja

    /// <summary>
    /// Opens a zoom on the main picture by restarting the shared animation timer and raising the
    /// main zoom flag.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        //PROMENLJIVE POTREBNE ZA ZUMIRANJE
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljuceno = true;
    }

    #endregion

    #region PostaviKrajnjuPozicjiuElemenataZumiranja

    /// <summary>
    /// Closes a main-picture zoom. It records every current position as the enlarged position,
    /// saves the current zoom center, then moves the center back to [0,0] and lowers the flag.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        //POSTAVLJAM POVECANE POZICIJE
        timeOfAnimationZoomIn = 0;

        // Only main-picture items and their points are copied; hidden-location indices keep their
        // previous enlarged values.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        // Port stars and the 3000 point stars are snapshotted here, while the hidden-location
        // close copies neither.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }

        for (int i = 0; i < 3000; i++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }

        // The center is saved before being reset, so the enlarged center keeps the zoom's focus
        // point.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        //MENJAM CENTAR ZUMIRANJA U POCETNI CENTAR [0,0]
        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;

        zumiranjeUkljuceno = false;
    }

    #endregion

    #region PostaviPocetnuPozicjiuElemenataZumiranja

    /// <summary>
    /// Same as the main zoom start but raises the hidden-location flag, and it also resets the
    /// timer that the main zoom uses.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        //PROMENLJIVE POTREBNE ZA ZUMIRANJE
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    #endregion

    #region PostaviKrajnjuPozicjiuElemenataZumiranja

    /// <summary>
    /// Closes a hidden-location zoom. It snapshots only hidden-location items and points, saves the
    /// hidden background's center, resets it to [0,0] and lowers the hidden flag.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        //POSTAVLJAM POVECANE POZICIJE
        timeOfAnimationZoomIn = 0;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;

        //MENJAM CENTAR ZUMIRANJA U POCETNI CENTAR [0,0]
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;

        zumiranjeUkljucenoSkrivenaLokacija = false;
    }

    #endregion

    /// <summary>
    /// Shows the main-picture gameplay objects for a level start or return.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        //Postavljam score i time na pocetne pozicije
        textScore.transform.localPosition = new Vector3(-927 + 40, 444 + 47, 0);
        textTime.transform.localPosition = new Vector3(587, 444 + 47, 0);

        //variables for local usage only and not for global propose
        bool tempCheatOn = cheatOn;
        int tempCheatOnSwitch = cheatOnSwitch;

        //LEVEL
        pozadina.SetActive(true);

        //PORT DO SKRIVENE POZADINE
        portDoSkrivenePozadine.SetActive(true);
        // The port's cheat circle needs both the cheat flag and a cheatOnSwitch of at least 4; for
        // example, cheatOn with switch 3 keeps it hidden.
        if(cheatOn == true && cheatOnSwitch >= 4)
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        else
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);

        //HINT
        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);

        //NAZIV PREDMETA
        podlogaZaImenaPredmeta.SetActive(true);

        //PREDMETI
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A found item (flag 1) is hidden; any other value shows it.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
                predmeti[i].SetActive(false);
            else
                predmeti[i].SetActive(true);

            // A cheat circle appears only when cheats are on, the item is sought (1) and not yet
            // found (0). Only main-picture indices are handled here.
            if (tempCheatOn == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].SetActive(true);
            else
                krugZaVaranje[i].SetActive(false);
        }

        //ZOOM IN
        zoomIn.SetActive(true);
        // Only the main zoom button is visible; the hidden-location one starts off.
        zoomInSkrivenaLokacija.SetActive(false);

        //BACK TO MAIN MENU
        backToMainMenu.SetActive(true);

        //SCORE i TIME
        score.SetActive(true);
        time.SetActive(true);

        //HINT HINT
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            hintHint.SetActive(true);
        else
            hintHint.SetActive(false);

        //ISPIS PREDMETA - OKVIR
        slikaZaIspisPredmeta.SetActive(true);

        //OSTALI TEXTOVI U LEVELU
        slikaZaOstaleTextoveULevelu.SetActive(true);

        //UGASI SE SVE VEZANO ZA HINT
        for (int i = 0; i < 8; i++)
        {
            // All eight hint stars in both locations start hidden.
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }

        //WATCH OUT
        watchOutJeAktiviran = false;
    }

    #region PostaviTrenutnoVremePunjenjaHint

    /// <summary>
    /// A new game (false) fills the hint charge so a hint is ready at once; a continued game keeps
    /// the current charge.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        //VREME PUNJENJA HINT - SAMO KADA SE I ZAISTA POCINJE NOVA IGRA A NE NASTAVLJA PRETHODNA
        if (nastavljaSePrethodnaIgra == false)
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
    }

    #endregion

}
