/*
 * Builds and arranges every scene object for Level20, sizes the item-name labels, and provides the
 * zoom-state snapshots, the per-session activation pass and the hint-charge reset. GamePlayUcitaj
 * calls PreuzmiPocetnePozicijePredmeta and PostaviSkaliranjeIspisaPredmeta first, then
 * instantiates the prefabs. Most overlays get a second copy shifted by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on X, and often by -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE
 * on Y, for the skrivena pozadina area. LevelAktiviraj then decides, from saved player state and
 * the cheat arguments, which of those objects are visible. The zoom methods copy live positions
 * into the *_UVECAN_* arrays and share timeOfAnimationZoomIn.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level20 : MonoBehaviour
{
    /// <summary>
    /// Instantiates every prefab once per load without destroying earlier instances, so calling it
    /// twice leaves duplicates in the scene. The target arrays (predmeti, krugZaVaranje,
    /// prikazPoena, the 3000-slot star pools and others) must already be allocated to the sizes the
    /// loops use.
    /// </summary>
    public void GamePlayUcitaj()
    {
        // Runs before any item is placed, presumably so the PREDMET_KOORDINATA arrays read below
        // hold their starting values.
        PreuzmiPocetnePozicijePredmeta();

        // Must run before the label loop further down, which reads scaleIspisaPredmeta for each
        // searched item.
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);

        // The hint plate, the hint icon, slikaZaHint and the eight hint stars all share the corner
        // point (-927, -512), so they stack on one spot.
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927, -512, 0), Quaternion.identity); ;

        hintHint = Instantiate(mustraHint[0], new Vector3(-927, -512, 0), Quaternion.identity);

        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity);

        // Both zoom buttons use the same prefab and spot; LevelAktiviraj activates only zoomIn and
        // leaves zoomInSkrivenaLokacija inactive.
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);

        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);

        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);

        // The score panel's X is the same constant the score stars use further down as their
        // starting X, so both start lined up.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-887, 491, 0); ;

        time = Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587, 491, 0);

        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        // The cheat circle sits exactly on the port; LevelAktiviraj shows it only when cheats are
        // on and the switch value is at least 4.
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);

        // The skrivena pozadina and its frame are placed at the camera X used for that area, not
        // at the origin, so they stay out of view of the main camera position.
        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);

        // DODAVANJA PREDMETA I KRUGA ZA VARANJE
        // -------------------------------------
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);

        // Items with index below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are placed at
        // their raw coordinates in the main picture.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);

        // The remaining items use coordinates relative to the second area: for example, an item X
        // of 100 becomes 100 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, while Y is unchanged.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);

        // Cheat circles follow the same split as the items; the index here never reaches the
        // boundary, so every circle in this loop gets sorting layer "New Layer 2".
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);

            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }

        // Every index here is at or past the boundary, so these circles, shifted like their items,
        // all get "New Layer 4".
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);

            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }

        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get a label; X scale comes from
        // PostaviSkaliranjeIspisaPredmeta, so long names are squeezed horizontally while height
        // stays 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }

        // The score text starts blank and the time text starts from the prepared
        // stringTimeDveTacke string.
        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;

        slikaZaHint.transform.localPosition = new Vector3(-927, -512, 0);

        // Eight hint stars per area; each star's size is its own sizeZvezdiceZaHint factor times
        // the current zoom value, for example 0.5 at zoom 2 gives scale 1. Z scale is 0, which
        // flat sprites do not need.
        for (int i = 0; i < 8; ++i)
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);

            // The second-area hint stars use their own zoom value and a fixed X of 9073 with Y
            // shifted by the area offset.
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
        }

        // Each item's point value picks which point prefab to show: 100 picks 0, 250 picks 1, and
        // 400 picks 2. Any other value falls back to prefab 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            int pomocna = 0;
            if (brojPoenaPredmeta[i] == 100)
                pomocna = 0;
            if (brojPoenaPredmeta[i] == 250)
                pomocna = 1;
            if (brojPoenaPredmeta[i] == 400)
                pomocna = 2;

            // Main-area point popups sit at the raw POEN coordinates.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[pomocna], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);

            // The second-area copy of each popup is moved by the camera X and lowered by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[pomocna], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        }

        // Pre-creates 3000 point-star objects per area at z = 1;
        // PostaviKrajnjuPozicjiuElemenataZumiranja also walks exactly 3000 entries, so the
        // position arrays must match this count.
        for (int i = 0; i < 3000; ++i)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        // Both butterfly animations get the same uniform scale on X and Y.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // Each dialog gets a second copy at the second area's camera X, lowered by the area's Y
        // offset; some copies use that constant and others fixed X values such as 9865 and 10135.
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865, -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(10135, -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190, 0), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190, 0), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687, 50, 0), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687, 50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // The arrow is turned 180 degrees about Z, so its sprite points the opposite way; the
        // second-area copy below gets the same turn.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0, 0, 180);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597, 50, 0), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597, 50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        // The second-area toggle is a sprite rather than a UI Toggle, placed 42 units above the
        // shifted toggle Y.
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42, 0), Quaternion.identity);

        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);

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

        // The outer big stars sit at fixed X values and Y = -40, while the middle star starts at
        // the origin.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        // The outer stars lean outwards, +20 and -20 degrees about Z, and each ghost copy gets the
        // same tilt as its star.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

        // Score stars start stacked at the score panel and time stars at the time panel (697,
        // 544), matching where those panels were placed above.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++i)
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ++i)
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);

        // One empty-click catcher per area, placed from position fields rather than constants.
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);
    }

    /// <summary>
    /// Estimates each name's pixel width as character count times PROSECNA_SIRINA_SLOVA and picks a
    /// horizontal scale for its label. Wide names get scale 333 divided by the width, so a
    /// 500-pixel name gets 0.666, and their stored width is capped to
    /// SIRINA_ZA_ISPIS_IMENA_PREDMETA. Other names keep their width and the standard scale. An
    /// empty name gives width 0 and takes the standard branch, and because division only happens
    /// above the threshold, it never divides by zero.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            float pozicijaXPredmeta = 0;

            foreach (char c in imenaSvihPredmeta[i])
                pozicijaXPredmeta += PROSECNA_SIRINA_SLOVA;

            if (pozicijaXPredmeta > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;

                scaleIspisaPredmeta[i] = 333f / pozicijaXPredmeta;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = pozicijaXPredmeta;

                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Starts the main-area zoom: resets the shared animation clock and raises the flag that other
    /// code reads.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0;

        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends the main-area zoom by copying every current position into the *_UVECAN_* arrays, so the
    /// zoomed layout can be restored later. Only main-picture items are copied, along with the
    /// port, its stars and all 3000 point stars. The background centre is saved and then zeroed.
    /// The flag is lowered last.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }

        // Assumes both point-star position arrays hold at least 3000 entries, the same count as
        // the pools created in GamePlayUcitaj.
        for (int i = 0; i < 3000; ++i)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }

        // The centre must be saved before it is zeroed; reversing these two steps would store 0 as
        // the zoomed centre.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;

        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Same as the main-area start, but it raises the second area's flag while sharing the one
    /// animation clock, so the two zooms should not run at once.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0;

        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    /// <summary>
    /// Second-area counterpart of the zoom end: it copies only items from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. It does not
    /// copy the port or star positions. Then it saves and zeroes the skrivena pozadina centre.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;

        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;

        zumiranjeUkljucenoSkrivenaLokacija = false;
    }

    /// <summary>
    /// Shows the main-area interface for a session, putting the texts back at the positions
    /// GamePlayUcitaj used and setting each object's visibility from saved player state and the two
    /// cheat arguments.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        textScore.transform.localPosition = new Vector3(-887, 491, 0); ;
        textTime.transform.localPosition = new Vector3(587, 491, 0);

        bool turnOn = cheatOn;
        int switchTurnOn = cheatOnSwitch;

        pozadina.SetActive(true);

        portDoSkrivenePozadine.SetActive(true);

        // The port circle needs both cheatOn and a switch value of at least 4; for example, a
        // switch of 3 hides it even with cheats on.
        if (cheatOn == true && switchTurnOn >= 4)
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        else
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);

        podlogaZaHint.SetActive(true);

        slikaZaHint.SetActive(true);

        podlogaZaImenaPredmeta.SetActive(true);

        zoomIn.SetActive(true);

        // Only the main zoom button is shown here; the second-area one stays inactive.
        zoomInSkrivenaLokacija.SetActive(false);

        backToMainMenu.SetActive(true);

        score.SetActive(true);

        time.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            // Items marked found (1) are hidden; any other value shows them.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
                predmeti[i].SetActive(false);
            else
                predmeti[i].SetActive(true);

            // An item's cheat circle shows only when cheats are on, the item is being searched for
            // (1) and it is not yet found (0); any other combination hides it.
            if (turnOn == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].SetActive(true);
            else
                krugZaVaranje[i].SetActive(false);
        }

        // The hint icon appears only once the charge time has reached the full charge time; the
        // check is >=, so an exactly full charge counts.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            hintHint.SetActive(true);
        else
            hintHint.SetActive(false);

        slikaZaIspisPredmeta.SetActive(true);

        slikaZaOstaleTextoveULevelu.SetActive(true);

        // All sixteen hint stars, eight per area, start hidden on activation.
        for (int i = 0; i < 8; ++i)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }

        // Clears the watch-out state so each activation starts without that dialog counted as
        // shown.
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// A new game starts with the hint fully charged; a continued game keeps whatever charge it
    /// already had. If this runs before LevelAktiviraj, a new game shows the hint icon at once.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (nastavljaSePrethodnaIgra == false)
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
    }
}
