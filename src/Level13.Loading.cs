/*
 * Creates and places the level's visual objects from prefab templates and sets which of them are
 * shown when play resumes. GamePlayUcitaj builds the layout in one pass. Many objects get a second
 * copy for the hidden location, shifted right by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and, for
 * overlays, down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. LevelAktiviraj then shows or hides the
 * main-picture objects from the player's found and sought flags and the cheat settings. The zoom
 * helpers come in start/end pairs that share the timeOfAnimationZoomIn timer. The end methods copy
 * current positions into the UVECAN arrays.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level13 : MonoBehaviour
{
    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();

        // Must run before the label loop further down, which reads scaleIspisaPredmeta for each
        // sought item.
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);

        // Uses variant 0 of the hint prefabs and sits exactly on top of its underlay.
        hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);

        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0f), Quaternion.identity);
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        // Both zoom buttons share one spot. LevelAktiviraj shows only the main one and deactivates
        // the hidden-location copy.
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);

        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        // textScore and textTime already exist and are only moved, not instantiated.
        // LevelAktiviraj sets the same positions again.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        time = Instantiate(mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);

        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);

        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);

        // Every port star starts stacked on the port position, so any spreading out happens
        // elsewhere.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        }

        // Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are main-picture items
        // placed at their raw coordinates.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
        // The remaining items belong to the hidden location and are shifted only in X by the
        // hidden camera position. Unlike the overlays, they get no Y shift, so an item at (100,
        // 50) lands at (100 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 50).
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }

        // Cheat circles mirror the item split and positions. The loop bound equals the branch
        // threshold, so every circle in this loop gets "New Layer 2" and every circle in the next
        // loop gets "New Layer 4".
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
            {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else
            {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
            {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else
            {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }

        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get a label, with label i
        // showing name i. The scale touches only X, so long names are squeezed horizontally while
        // keeping full height.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }

        textScore.text = string.Empty;
        // Score starts blank, and the time field starts with the stringTimeDveTacke text.
        textTime.text = stringTimeDveTacke;

        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);

        // Eight hint stars are made per location; LevelAktiviraj loops over the same fixed count.
        // Each star's scale is the zoom factor times its own size: zoom 2 with size 0.5 gives 1. Z
        // scale is 0.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            int switchVrednost = 0;

            // 100 points picks prefab 0, 250 prefab 1 and 400 prefab 2. Any other point value falls
            // back to prefab 0.
            if (brojPoenaPredmeta[i] == 100)
            {
                switchVrednost = 0;
            }
            if (brojPoenaPredmeta[i] == 250)
            {
                switchVrednost = 1;
            }
            if (brojPoenaPredmeta[i] == 400)
            {
                switchVrednost = 2;
            }

            // Every item, including hidden-location ones, gets both a main copy at its raw point
            // coordinates and a copy shifted in both X and Y for the hidden location.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[switchVrednost], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), Quaternion.identity);
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[switchVrednost], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        }

        // Creates 3000 point stars per location, all at the origin with z 1.
        // PostaviKrajnjuPozicjiuElemenataZumiranja reads 3000 entries from the point-star position
        // arrays, so those arrays must hold at least that many.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0f), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0f), Quaternion.identity);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // The hidden-location copies of the leave, times-up, watch-out and relaxed-mode overlays
        // are all pushed down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Some take their X from
        // fixed literals rather than the camera constant.
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(10135f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // The level-finished overlay has no hidden-location copy.
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687f, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        // The arrows are turned 180 degrees about Z, in both locations.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697f, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f, 0f, 180f);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597f, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        // In the hidden location the toggle is a sprite object whose image is swapped by hand. In
        // the main picture it is a UI Toggle moved into place on the next line.
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357f, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f, 0f), Quaternion.identity);

        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);

        // A stored value of 0 means off: the Toggle is unchecked and sprite variant 0 is shown.
        // Any other value means on and shows variant 1.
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

        // The middle big star sits at the origin, and the outer two sit at y -40, tilted +20 and
        // -20 degrees. The ghost stars get identical placement and tilt so they lie exactly under
        // them.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);

        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);

        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

        // Score stars start on the score panel's position and time stars on the time panel's, at y
        // 544.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

        // One empty-click catcher per location, each placed from its own coordinate fields.
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f), Quaternion.identity);
    }

    /// <summary>
    /// Estimates each name's on-screen width as character count times PROSECNA_SIRINA_SLOVA, since
    /// the loop adds that constant once per character. It runs over all UKUPAN_BROJ_PREDMETA names,
    /// so imenaSvihPredmeta needs that many non-null entries, or the foreach throws.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float isprazanNizSirinaPredmetaREBUS = 0f;

            string nizStringIspisaPredmeta = imenaSvihPredmeta[i];
            char karakterIzStringa;

            foreach (char c in nizStringIspisaPredmeta)
            {
                karakterIzStringa = c;
                isprazanNizSirinaPredmetaREBUS = isprazanNizSirinaPredmetaREBUS + PROSECNA_SIRINA_SLOVA;
            }

            // Past the 411.1111 threshold, the stored width is capped to
            // SIRINA_ZA_ISPIS_IMENA_PREDMETA and the X scale shrinks as 333 divided by the
            // estimate. At the threshold this gives about 0.81; an estimate of 500 gives 0.666.
            // Narrower names keep their estimated width and the standard scale.
            if (isprazanNizSirinaPredmetaREBUS > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / isprazanNizSirinaPredmetaREBUS;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = isprazanNizSirinaPredmetaREBUS;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Starts a main-picture zoom by restarting the shared timer and raising the flag. The matching
    /// end method clears the flag.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;

        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a main-picture zoom. It restarts the timer and snapshots the current positions of the
    /// main-picture items, their points, the port, its stars and all 3000 point stars into the
    /// UVECAN arrays.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;

        //ELEMENTI SA NIZOVIMA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Only main-picture indices are copied; the hidden-location items are handled by the
            // SkrivenaLokacija variant.
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        //NISU NIZOVI
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        //ELEMENTI SA NIZOVIMA
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }

        //ELEMENTI SA NIZOVIMA
        for (int i = 0; i < 3000; i++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }

        // The background centre is saved as the zoomed centre and then reset to 0, so the next
        // zoom starts from the centre.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;

        zumiranjeUkljuceno = false;
    }

    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0f;

        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    /// <summary>
    /// Hidden-location counterpart of the end method. It snapshots only the hidden-location items
    /// and their points, and saves then zeroes the hidden background centre. It shares
    /// timeOfAnimationZoomIn with the main-picture zoom.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0f;

        //ELEMENTI SA NIZOVIMA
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
    /// Shows the main-picture objects and applies the cheat and progress state. Only indices below
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are touched, so the hidden-location
    /// items keep whatever active state they had.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

        bool cheatLocalOn = cheatOn;
        int cheatLocalOnSwitch = cheatOnSwitch;

        pozadina.SetActive(true);

        portDoSkrivenePozadine.SetActive(true);

        // The hidden-port cheat circle needs both the cheat on and a switch value of at least 4.
        // With the cheat on and switch 3, it stays hidden.
        if (cheatOn == true && cheatLocalOnSwitch >= 4) //Prikazuje krug za varanje losatika za SKRIVENU POZADINU
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }

        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);

        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true);
        zoomInSkrivenaLokacija.SetActive(false);
        backToMainMenu.SetActive(true);

        score.SetActive(true);
        time.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A found flag of 1 hides the item; any other value shows it.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }
            else
            {
                predmeti[i].SetActive(true);
            }

            // A circle appears only for an item that is sought (1) and not yet found (0), with the
            // cheat on. Found items and items not being sought never get one.
            if (cheatLocalOn == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) //Prikaz kruga za varanje za pojedini predmet
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }

        // The hint icon is visible only once the charge time has reached the full charge time.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(true);
        }
        else
        {
            hintHint.SetActive(false);
        }

        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);

        // All eight hint stars in both locations start hidden, matching the count created in
        // GamePlayUcitaj.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }

        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// A new level starts with the hint fully charged. When a previous game continues, the stored
    /// charge time is left as it was.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (nastavljaSePrethodnaIgra == false) //Novi nivo - Odnosno ne nastavlja se prethodna igra
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }
}
