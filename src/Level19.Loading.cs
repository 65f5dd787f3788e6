/*
 * Builds and shows the gameplay scene for this level: it spawns every sprite from its prefab,
 * places the on-screen texts, and snapshots the zoom positions that the zoom animation uses.
 * GamePlayUcitaj creates each object once, in two sets: one for the main picture and one for the
 * hidden location, which is shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on x and often by
 * -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE on y. LevelAktiviraj then chooses which of those objects
 * are visible, from the player's found and sought flags and the cheat settings. The zoom methods
 * come in start/end pairs that share timeOfAnimationZoomIn. The end methods copy the current
 * animated positions into the *_UVECAN_* arrays and reset the background centre to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour
{
    /// <summary>
    /// Creates every gameplay object. Every prefab array indexed here must be at least as long as
    /// its loop bound. The fixed-size loops need 8 hint stars and 3000 point stars.
    /// </summary>
    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
        // The hint icon and its backing plate share one position in the lower-left corner.
        hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0f), Quaternion.identity);

        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        // The hidden-location zoom button is spawned at the same spot as the main one.
        // LevelAktiviraj keeps it inactive so the two never show together.
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);

        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);

        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        time = Instantiate(mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);

        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

        // The portal to the hidden location and its cheat circle share coordinates, so the circle
        // sits directly over the portal.
        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);

        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            // All portal stars start stacked on the portal centre, and the animation spreads them
            // out from there.
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        }    

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main
            // picture and use their raw coordinates.
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
        // The remaining items live in the hidden location. Their stored coordinates are relative,
        // so POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added on x.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
        
        // In this loop i is always below the main-picture count, so the else branch runs every
        // time and each circle gets "New Layer 2".
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
                krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);

                if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
                else krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
         // In this loop i is never below the main-picture count, so every hidden-location circle
         // gets "New Layer 4".
         for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
                krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);

                if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
                else krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }

        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE items get a label. Each label's x is
        // scaled by the factor from PostaviSkaliranjeIspisaPredmeta so long names fit the strip,
        // while height stays at 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }

        textScore.text = "";
        // The score starts blank, and the time field starts with the preset separator string.
        textTime.text = stringTimeDveTacke;
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);    

        for (int i = 0; i < 8; i++)
        {
                zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
                // Each hint star's size is its own size factor times the zoom value of the
                // location it belongs to. The main set uses vrednostZumiranja and the hidden set
                // uses vrednostZumiranjaSkrivenaLokacija.
                zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
                zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
                zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
                // Picks the point-popup prefab from the item's point value: 100 gives 0, 250 gives
                // 1, 400 gives 2. Any other value falls back to 0, so
                // mustraPrikazPoena needs at least three entries.
                int tipMustre = 0; //100 poena
                if (brojPoenaPredmeta[i] == 100) tipMustre = 0;
                if (brojPoenaPredmeta[i] == 250) tipMustre = 1;
                if (brojPoenaPredmeta[i] == 400) tipMustre = 2;
                
                // The main-picture popup sits at the item's point coordinates. The hidden-location
                // copy below gets the usual x shift and is moved down by
                // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
                prikazPoena[i] = Instantiate(mustraPrikazPoena[tipMustre], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), Quaternion.identity);

                prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[tipMustre], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        }
       
        // Spawns a fixed pool of 3000 point stars per location, all at the origin with z = 1.
        // PostaviKrajnjuPozicjiuElemenataZumiranja loops over the same 3000, so its arrays must
        // match this pool.
        for (int i = 0; i < 3000; i++)
        {
                prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);

                prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);

    
        // Both butterfly animations share one uniform scale; z stays at 1.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
 
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        
        // The main Yes button uses a named x constant, while the hidden-location Yes and No
        // buttons use hard-coded x values.
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0] , new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0] , new Vector3(9865f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0] , new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0] , new Vector3(10135f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
    

        

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0] , new Vector3(0f, -190f, 0f), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0] , new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);


        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Only the level-finished dialog has no hidden-location copy.
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0] , new Vector3(0f, -190f, 0f), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687f, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        // Turning the arrow by 180 degrees on z flips it to point the opposite way from the
        // prefab; the hidden copy gets the same rotation.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697f, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
        
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597f, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        
        // The hidden-location toggle is a sprite rather than a UI Toggle, placed 42 units above
        // the toggle's y after the hidden-location y shift.
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357f, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f, 0f), Quaternion.identity);

        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);
        // A stored mode of 0 turns the toggle off and shows sprite 0. Any other value turns it on
        // and shows sprite 1, so mustraRelaxedModeToggleSkrivenaLokacija needs two entries.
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

        // The middle star is spawned at the origin, unlike the outer two at y = -40.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);

        // The outer stars and their ghosts are tilted +20 and -20 degrees so the three stars fan
        // out symmetrically.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Score stars start on the score counter and time stars start on the time counter, at
            // the same positions as those counters.
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

        // The empty-click markers take their positions from fields rather than constants.
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f), Quaternion.identity);
        }

    /// <summary>
    /// For every item, estimates the pixel width of its name as character count times
    /// PROSECNA_SIRINA_SLOVA. A name longer than 411.1111 wide is squeezed to 333 units by using
    /// 333 / width as its x-scale, and its width is set to SIRINA_ZA_ISPIS_IMENA_PREDMETA. For
    /// example, an estimate of 500 gives a scale of 0.666. At the threshold itself the factor would
    /// be about 0.81. An empty name estimates to 0 and takes the standard branch.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float duzinaString = 0f;
            string imePredmeta = imenaSvihPredmeta[i];
            foreach(char a in imePredmeta)
            {
                duzinaString += PROSECNA_SIRINA_SLOVA;
            }
            if (duzinaString > 411.1111f)
                {
                    sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA; //na 333
                    scaleIspisaPredmeta[i] = 333f / duzinaString;
                }
                else 
                {
                     sirinaIspisaPredmetaUPixelima[i] = duzinaString;
                     scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA; //originalan scale
                }
            }
    }

    /// <summary>
    /// Starts a main-picture zoom: it rewinds the shared animation timer and raises the flag the
    /// animation code checks.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        //zumiranje
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a main-picture zoom. It rewinds the timer, then stores the current animated positions
    /// of main-picture items, their point popups, the portal, the portal stars and all 3000 point
    /// stars as the zoomed positions. It then moves the zoomed background centre over, resets the
    /// live centre to 0, and clears the flag.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        //zumiranje
        timeOfAnimationZoomIn = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;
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
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
        // Zeroing after the copy matters: reversing these two steps would store 0 as the zoomed
        // centre.
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Hidden-location counterpart of the zoom start. It shares timeOfAnimationZoomIn with the main
    /// zoom but uses its own flag.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        //zumiranje
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    /// <summary>
    /// Stores zoomed positions only for hidden-location items, indices from the main-picture count
    /// up to UKUPAN_BROJ_PREDMETA, plus the hidden background centre. Portal and point-star
    /// positions are left untouched.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        //zumiranje
        timeOfAnimationZoomIn = 0f;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
             POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;
        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;
        zumiranjeUkljucenoSkrivenaLokacija = false;
    }

    /// <summary>
    /// Makes the main-picture gameplay objects visible and resets the score and time text
    /// positions. Its visibility rules depend on the player's current progress arrays and the cheat
    /// arguments.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
        bool cheaton = cheatOn;
        int cheatonswitch = cheatOnSwitch;
        pozadina.SetActive(true);
        portDoSkrivenePozadine.SetActive(true);

        // The portal's cheat circle appears only when cheats are on and the switch value is at
        // least 4. For example, a switch value of 3 keeps it hidden even with cheats on.
        if (cheatOn == true && cheatonswitch >= 4 )
        krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        else krugZaVaranjePortaSkrivenePozadine.SetActive(false);

        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);
        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true);
        // Only the main zoom button is shown at activation; the hidden-location one stays off.
        zoomInSkrivenaLokacija.SetActive(false);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Found items (flag 1) are hidden. Any other value shows the item, so a level resumed
            // with progress keeps collected items out of view.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            predmeti[i].SetActive(false);
            else predmeti[i].SetActive(true);

            // With cheats on, a circle marks each item that is sought and not yet found. Every
            // other circle is turned off, including circles for items that are not sought.
            if (cheaton && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            } 
            else krugZaVaranje[i].SetActive(false);

        }

        // The hint icon shows only once the charge time has reached its full value.
        if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) hintHint.SetActive(true);
        else hintHint.SetActive(false);
        
        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);

        // All 8 hint stars in both locations start hidden; the bound must match the 8 spawned in
        // GamePlayUcitaj.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }

        watchOutJeAktiviran = false;
        
    }

    /// <summary>
    /// A new game fills the hint charge so the hint is usable at once. A continued game keeps the
    /// saved charge. Calling this before LevelAktiviraj decides whether the hint icon starts
    /// visible.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (nastavljaSePrethodnaIgra == false)
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
    }
}
