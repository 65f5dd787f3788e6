/*
 * Builds the level's scene objects from prefab templates, sets their positions, scales and
 * sprites, and later shows or hides them when the level becomes active. GamePlayUcitaj runs once
 * to create everything, often twice: once for the main picture and once shifted right by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, and for dialogs also down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, for the hidden location. Item arrays share one index
 * space: indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main
 * picture and the rest, up to UKUPAN_BROJ_PREDMETA, to the hidden one. The zoom start methods only
 * reset the shared timer and raise a flag, while the end methods copy current positions into the
 * *_UVECAN_ arrays, zero the background center and lower the flag. LevelAktiviraj reads the
 * player's found and sought flags plus the cheat arguments to decide what is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour
{
    /// <summary>
    /// PreuzmiPocetnePozicijePredmeta and PostaviSkaliranjeIspisaPredmeta run first; the second
    /// must fill scaleIspisaPredmeta before the label loop below reads it.
    /// </summary>
    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        pozadina            = Instantiate(mustraPozadina            , new Vector3(0f      , 0f        , 0f), Quaternion.identity);
        podlogaZaHint       = Instantiate(mustraPodlogaZaHint       , new Vector3(-927f      , -512f , 0f), Quaternion.identity);
        hintHint            = Instantiate(mustraHint[0]             , new Vector3(-927f      , -512f , 0f), Quaternion.identity);
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta  , new Vector3(0f  , -480f  , 0f), Quaternion.identity);
        zoomIn              = Instantiate(mustraZoomIn[0]           , new Vector3(928f              , -480f         , 0f), Quaternion.identity);
        // A second instance of the same zoom prefab at the same spot; LevelAktiviraj shows zoomIn
        // and hides this one, so only one is visible on the main picture.
        zoomInSkrivenaLokacija              = Instantiate(mustraZoomIn[0]           , new Vector3(928f              , -480f         , 0f), Quaternion.identity);
        backToMainMenu      = Instantiate(mustraBackToMainMenu [0]  , new Vector3(928f    , -544f, 0f), Quaternion.identity);
        score               = Instantiate(mustraScore               , new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        // textScore and textTime are existing objects that are moved, not instantiated;
        // LevelAktiviraj sets these same positions again on every activation.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        time                = Instantiate(mustraTime                , new Vector3(697f                , 544f            , 0f), Quaternion.identity);
        textTime.transform.localPosition   = new Vector3(587f, 491f, 0f);

        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0] , new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje                , new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);

        // All port stars start stacked on the port position itself; they spread out only when
        // other code moves them.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
            }

        // Main-picture items use their coordinates as given, while the loop below shifts
        // hidden-location items right by the camera offset; an item with X 150 lands at 150 plus
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i] , new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i] , new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
            // Each circle matches its item's position and index; main-picture circles use sorting
            // layer "New Layer 2" and hidden-location circles use "New Layer 4", so the two sets
            // draw on different layers.
            krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
            krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
        }

        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get a label. Only x is scaled,
        // so a long name is squeezed horizontally while its height stays the same.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }

        textScore.text = string.Empty;
        textTime.text  = stringTimeDveTacke;
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);
        
        // Eight hint stars are made for each location. Each star's size is its own
        // sizeZvezdiceZaHint entry times that location's zoom value, so with size 0.5 and zoom 2
        // it gets scale 1.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale =  new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
            // Unlike most hidden-location copies, this x position and those at 109, 111, 122, 124,
            // 127, 131, 133 and 134 are literals rather than values built from
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, so changing that constant does not move
            // them.
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale =  new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
        }

        // Picks the score popup prefab by the item's point value: 100 uses index 0, 250 index 1,
        // and 400 index 2; any other value falls
        // back to index 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            int brojac = 0;
            if (brojPoenaPredmeta[i] == 100)
            {
                brojac = 0;
            }
            if (brojPoenaPredmeta[i] == 250)
            {
                brojac = 1;
            }
            if (brojPoenaPredmeta[i] == 400)
            {
                brojac = 2;
            }
            // Every item gets a popup in both places, whichever picture it belongs to. The hidden
            // copy is offset in both x and y, the same way as the dialog copies.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[brojac] , new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), Quaternion.identity);
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[brojac] , new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        }

        // Exactly 3000 point stars are made for each location, all at z = 1. Both arrays must hold
        // at least 3000 entries, and PostaviKrajnjuPozicjiuElemenataZumiranja walks the same fixed
        // bound.
        for (int j = 0; j < 3000; j++)
        {
            prikazZvezdicaPoen[j] = Instantiate(mustraZvezdicaPoen , new Vector3(0f, 0f, 1f), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[j] = Instantiate(mustraZvezdicaPoen , new Vector3(0f, 0f, 1f), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptir.transform.localScale =  new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale =  new Vector3(scaleLeptir, scaleLeptir, 1f);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo [0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo [0], new Vector3(10135f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
                
        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687f, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        // The arrow's z rotation takes its angle from OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y,
        // and the hidden-location arrow gets the same angle.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697f, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f, 0f, OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597f, RELAXED_MODE_OK_KOORDINATA_Y- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357f, RELAXED_MODE_TOGLE_KOORDINATA_Y- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f, 0f), Quaternion.identity);

        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(0f, 100f, 0f), Quaternion.identity);
        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(0f, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0f), Quaternion.identity);        
        objasnjenjePrviNivoStrelica = Instantiate(mustraObjasnjenjePrviNivoStrelica, new Vector3(0f, OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        objasnjenjePrviNivoStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);

        // A stored mode of 0 means the toggle is off and the hidden-location sprite comes from
        // template 0. Any other value means on and template 1. The hidden toggle changes its
        // sprite in place and is not replaced by a new object.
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

        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        // The middle star sits at the origin with no rotation, while the outer two sit at fixed x
        // values at y -40, tilted +20 and -20 degrees. Each ghost copy uses the same position and
        // angle as its star.
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);

        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

        // Score stars start on the score counter's spot (x from
        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, y 544) and time stars on the time
        // counter's spot (697, 544), matching where score and time are placed above.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            {
                zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
            }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            {
                zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
            }
        
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

        // The empty-click objects take their positions from fields, not constants, so those fields
        // must be set before this method runs.
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f), Quaternion.identity);
    }
    /// <summary>
    /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. Widths above
    /// 411.1111 store SIRINA_ZA_ISPIS_IMENA_PREDMETA and an x scale of 333 / width. For example, an
    /// average width of 20 and 25 characters gives 500, so the scale is 0.666. Shorter names keep
    /// their own width and STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA. An empty name gives width 0 and the
    /// standard scale. The loop covers all UKUPAN_BROJ_PREDMETA names, though only the sought ones
    /// get labels.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float brojac = 0;
            string nazivPredmeta = imenaSvihPredmeta[i];
            // Every character counts the same, spaces included, so the width is only an estimate
            // from the character count.
            foreach(char slovo in nazivPredmeta)
            {
                brojac += PROSECNA_SIRINA_SLOVA;
            }
            if (brojac > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / brojac;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = brojac;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Only resets the timer and raises the main zoom flag; positions are not copied here.
    /// timeOfAnimationZoomIn is shared with the hidden-location zoom, so starting one resets the
    /// other's timer too.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljuceno = AKTIVIRAJ_ZUMIRANJE_OBJEKATA;
    }
    /// <summary>
    /// Records where everything currently is into the *_UVECAN_ arrays, for main-picture items
    /// only, then lowers the zoom flag.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;
        for (int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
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

        // The 3000 bound must match the number of point stars created in GamePlayUcitaj, or some
        // stars keep stale values or the index runs past the arrays.
        for (int j=0; j < 3000; j++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[j] = aktuelnaPozicijaXZvezdicaPoen[j];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[j] = aktuelnaPozicijaYZvezdicaPoen[j];
        }

        // The center must be saved before it is zeroed below; with the two steps swapped, the
        // saved value would always be 0.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;

        zumiranjeUkljuceno = ISKLJUCI_ZUMIRANJE_OBJEKATA;
    }

    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljucenoSkrivenaLokacija = AKTIVIRAJ_ZUMIRANJE_OBJEKATA;
    }
    /// <summary>
    /// Mirrors the main version for hidden-location items (indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up). It does not touch port stars or
    /// point stars, and it uses the hidden background's own center fields.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0f;
        for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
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

        zumiranjeUkljucenoSkrivenaLokacija = ISKLJUCI_ZUMIRANJE_OBJEKATA;
    }

    /// <summary>
    /// Shows the main picture's interface and hides the hidden-location zoom button. cheatOn
    /// together with cheatOnSwitch decides whether the cheat circles show.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        textTime.transform.localPosition   = new Vector3(587f, 491f, 0f);
        bool pravaOpcijaKojaSeTraziJeUkljucena = cheatOn;
        int oznakaZaKojiKorakNastaviSaCheatom = cheatOnSwitch;

        pozadina.SetActive(AKTIVIRANJE_TRUE);
        portDoSkrivenePozadine.SetActive(AKTIVIRANJE_TRUE);
        // The port's cheat circle shows only when the cheat is on and the step marker is at least
        // 4, so a marker of 3 keeps it hidden even with the cheat on.
        if (cheatOn && oznakaZaKojiKorakNastaviSaCheatom >= 4)
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(AKTIVIRANJE_TRUE);
        }
        else
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(AKTIVIRANJE_FALSE);
        }
        podlogaZaHint.SetActive(AKTIVIRANJE_TRUE);
        slikaZaHint.SetActive(AKTIVIRANJE_TRUE);
        podlogaZaImenaPredmeta.SetActive(AKTIVIRANJE_TRUE);
        zoomIn.SetActive(AKTIVIRANJE_TRUE);
        zoomInSkrivenaLokacija.SetActive(AKTIVIRANJE_FALSE);
        backToMainMenu.SetActive(AKTIVIRANJE_TRUE);
        
        score.SetActive(AKTIVIRANJE_TRUE);
        time.SetActive(AKTIVIRANJE_TRUE);

        // Only main-picture items are touched here; hidden-location items and their circles keep
        // whatever state they had.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // An item is hidden only when its found flag is exactly 1. Its circle shows only when
            // the cheat is on, the item is sought (1) and not found (exactly 0). A found value of
            // 2 therefore leaves the item visible with no circle.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(AKTIVIRANJE_FALSE);
            }
            else
            {
                predmeti[i].SetActive(AKTIVIRANJE_TRUE);
            }

            if (pravaOpcijaKojaSeTraziJeUkljucena && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(AKTIVIRANJE_TRUE);
            }
            else
            {
                krugZaVaranje[i].SetActive(AKTIVIRANJE_FALSE);
            }
        }
        // The hint icon appears only once the charge time has reached the full charge time; any
        // smaller value keeps it hidden.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(AKTIVIRANJE_TRUE);
        }
        else
        {
            hintHint.SetActive(AKTIVIRANJE_FALSE);
        }
        slikaZaIspisPredmeta.SetActive(AKTIVIRANJE_TRUE);
        slikaZaOstaleTextoveULevelu.SetActive(AKTIVIRANJE_TRUE);

        // All eight hint stars are hidden on both locations, and the watch-out flag is cleared so
        // that state starts fresh on every activation.
        for (int i=0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(AKTIVIRANJE_FALSE);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(AKTIVIRANJE_FALSE);
        }
        watchOutJeAktiviran = false;
    }
}
