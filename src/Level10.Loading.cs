/*
 * Creates and shows the objects of a level in which listed items are found in a picture, plus a
 * second area placed apart from the main picture along X, with its dialog copies also moved down
 * Y. GamePlayUcitaj instantiates the level's objects once. It first calls
 * PostaviSkaliranjeIspisaPredmeta so the item labels it lays out can use the estimated widths and
 * scales. LevelAktiviraj then switches the main-picture objects on or off from the player's found
 * and sought flags, the cheat arguments and the hint charge. The zoom methods set a start flag,
 * and at the end they copy current positions into the enlarged-coordinate arrays and reset the
 * background center to zero. PostaviTrenutnoVremePunjenjaHint must run before LevelAktiviraj for a
 * fresh game to show the hint as ready.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour {
    /// <summary>
    /// Must run before LevelAktiviraj, which only toggles objects created here; calling it again
    /// makes a second set of every object, since nothing in this method destroys earlier instances.
    /// </summary>
    public void GamePlayUcitaj() {
        
        PreuzmiPocetnePozicijePredmeta();
        
        // This call must stay ahead of the label loop further down, which reads
        // scaleIspisaPredmeta as filled here.
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = Instantiate(mustraPozadina, 
                                    new Vector3(0, 
                                    0, 0), Quaternion.identity);
        // The hint backing and the hint icon share the point (-927, -512) with slikaZaHint and all
        // eight hint stars set further down, so they stack in one corner.
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
        hintHint = Instantiate(mustraHint[0], new Vector3(-927, -512, 0), Quaternion.identity);
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity);
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        // The hidden-area zoom button uses the same prefab and spot as zoomIn; LevelAktiviraj
        // keeps only zoomIn active, so which one is switched on tells them apart.
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);
        // The score counter starts at the same X as the score stars made near the end, so those
        // stars begin on top of it.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        time = Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587, 491, 0);

        // The port, its cheat circle and every star in zvezdiceZaPortDoSkrivenePozadine start at
        // the same point.
        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);

        // The hidden background and its frame sit at X = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, Y
        // 0, apart from the main background at the origin.
        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);

        for (int idx = 0; idx < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; idx++) {
            zvezdiceZaPortDoSkrivenePozadine[idx] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        }

        // predmeti is split by index: the first
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI entries belong to the main picture
        // and keep their table coordinates, and the rest up to UKUPAN_BROJ_PREDMETA belong to the
        // hidden area. The prefab and coordinate arrays need at least UKUPAN_BROJ_PREDMETA
        // entries.
        for (int idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 0; idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI++) {
            predmeti[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = Instantiate(mustraPredmeti[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI], new Vector3(PREDMET_KOORDINATA_X[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI], PREDMET_KOORDINATA_Y[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI], 0), Quaternion.identity);
        }

        for (int idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA < UKUPAN_BROJ_PREDMETA; idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA++) {
            // Hidden-area items reuse the same coordinate tables shifted right only. For example,
            // a table X of 120 becomes 120 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU while Y stays
            // as in the table.
            predmeti[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA] = Instantiate(mustraPredmeti[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA], new Vector3(PREDMET_KOORDINATA_X[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA], 0), Quaternion.identity);
        }

        // Every index in this loop is below the main-picture count, so each circle made here lands
        // on sorting layer "New Layer 2" at its item's position.
        for (int idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 0; idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI++) {
            krugZaVaranje[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI], PREDMET_KOORDINATA_Y[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI], 0), Quaternion.identity);
            if (idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                krugZaVaranje[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            } else {
                krugZaVaranje[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }

        // Every index here is at or above the main-picture count, so these circles go on "New
        // Layer 4" and take the same X shift as their items.
        for (int idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA < UKUPAN_BROJ_PREDMETA; idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA++) {
            krugZaVaranje[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA], 0), Quaternion.identity);
            if (idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                krugZaVaranje[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            } else {
                krugZaVaranje[idx_OD_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI_DO_UKUPNOG_BROJA_PREDMETA].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }
        
        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE labels are filled. Each gets its name,
        // a fixed position and an X-only scale, so a long name is squeezed horizontally while its
        // height scale stays 1.
        for (int idx = 0; idx < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; idx++) {
            ispisPredmeta[idx].text = imenaSvihPredmeta[idx];
            ispisPredmeta[idx].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[idx], TEXT_PREDMETA_KOORDINATA_Y[idx], 0);
            ispisPredmeta[idx].transform.localScale = new Vector3(scaleIspisaPredmeta[idx], 1, 1);
        }
        
        // The score text starts blank, while the time text gets stringTimeDveTacke.
        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;

        slikaZaHint.transform.localPosition = new Vector3(-927, -512, 0);
        // Eight hint stars are made for each area. Each star's size is its base size times that
        // area's zoom value, with Z scale 0. The hidden-area copies sit at X 9073 and are lowered
        // by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        for (int idx = 0; idx < 8; idx++) {
            zvezdicaZaHint[idx] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
            zvezdicaZaHint[idx].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[idx], vrednostZumiranja * sizeZvezdiceZaHint[idx], 0);

            zvezdicaZaHintSkriveneLokacije[idx] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[idx].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[idx], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[idx], 0);
        }

        // Picks the label prefab from the item's point value: 100 gives 0, 250 gives 1, and
        // 400 gives 2. Any other value keeps 0.
        for (int idx = 0; idx < UKUPAN_BROJ_PREDMETA; idx++) {
            int idx_switchZaPrefab = 0;
            if (brojPoenaPredmeta[idx] == 100) {
                idx_switchZaPrefab = 0;
            }
            if (brojPoenaPredmeta[idx] == 250) {
                idx_switchZaPrefab = 1;
            }
            if (brojPoenaPredmeta[idx] == 400) {
                idx_switchZaPrefab = 2;
            }
            // Every item in either area gets two point labels from the same prefab. One sits at
            // its table position; the other is moved right by the hidden-area X offset and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            prikazPoena[idx] = Instantiate(mustraPrikazPoena[idx_switchZaPrefab], new Vector3(POEN_KOORDINATA_X[idx], POEN_KOORDINATA_Y[idx], 0), Quaternion.identity);
            prikazPoenaSkrivenaLokacija[idx] = Instantiate(mustraPrikazPoena[idx_switchZaPrefab], new Vector3(POEN_KOORDINATA_X[idx] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[idx] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        }

        
        // Two pools of 3000 point stars are created at the origin with Z 1.
        // PostaviKrajnjuPozicjiuElemenataZumiranja reads the same 3000 indices from its position
        // arrays, so all of these arrays need at least that many slots.
        for (int idx = 0; idx < 3000; idx++) {
            prikazZvezdicaPoen[idx] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[idx] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }
        
        // Both butterfly animations get the same uniform scaleLeptir on X and Y, with Z left at 1.
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

        // The leave, time's up, watch-out and relaxed-mode dialogs are each made twice. One copy
        // sits near the origin; the other is for the hidden area, placed by the X offset or fixed
        // X literals such as 10687, and lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The
        // level-finished dialog gets only the main copy.
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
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
        // Both watch-out arrows are turned 180 degrees about Z after creation, relative to the
        // prefab's own orientation.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0, 0, 180);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597, 50, 0), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597, 50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42, 0), Quaternion.identity);
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // A stored mode of 0 turns the toggle off and gives the hidden-area toggle sprite 0. Any
        // other value turns it on with sprite 1. The sprite is copied from the prefab array rather
        // than re-instantiated.
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        } else {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }

        // The second big star and its ghost stay at the origin unrotated. Stars 1 and 3 sit at Y
        // -40 and lean 20 degrees in opposite directions. Each ghost copies its star's position
        // and angle.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, -20);

        // Score stars start at the score counter's X and Y 544, and time stars start at the time
        // counter's (697, 544).
        for (int idx = 0; idx < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; idx++) {
            zvezdicaScore[idx] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        }

        for (int idx = 0; idx < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; idx++) {
            zvezdicaTime[idx] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);

        // Both click-on-empty catchers take their positions from fields rather than literals.
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);

    }

    /// <summary>
    /// Estimates each item name's width as its character count times PROSECNA_SIRINA_SLOVA, so
    /// spaces count like letters. An estimate over 411.1111 gets the fixed width
    /// SIRINA_ZA_ISPIS_IMENA_PREDMETA and a scale of 333 divided by the estimate; an estimate of
    /// 500 gives 0.666. Shorter or empty names keep their own estimate, which is 0 for an empty
    /// name, and STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA as scale. All UKUPAN_BROJ_PREDMETA names are
    /// processed, though GamePlayUcitaj labels only the sought ones.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta() {
        for (int idx_predmeta = 0; idx_predmeta < UKUPAN_BROJ_PREDMETA; idx_predmeta++) {

            float ispisPredmetaUPixelima = 0;

            string currentName = imenaSvihPredmeta[idx_predmeta];

            foreach (char perChar in currentName) {
                ispisPredmetaUPixelima += PROSECNA_SIRINA_SLOVA;
            }

            if (ispisPredmetaUPixelima > 411.1111f) {
                sirinaIspisaPredmetaUPixelima[idx_predmeta] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[idx_predmeta] = 333f / ispisPredmetaUPixelima;
            } else {
                sirinaIspisaPredmetaUPixelima[idx_predmeta] = ispisPredmetaUPixelima;
                scaleIspisaPredmeta[idx_predmeta] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Starts a main-picture zoom. The shared animation clock restarts at 0 and zumiranjeUkljuceno
    /// is set to true.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja() {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a main-picture zoom by snapshotting current positions. The main-picture items and point
    /// labels, the port, its stars and all 3000 point stars are copied into the enlarged-coordinate
    /// arrays, then the flag is cleared.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
        timeOfAnimationZoomIn = 0f;

        for (int idx = 0; idx < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; idx++) {
            PREDMET_UVECAN_KOORDINATA_X[idx] = aktuelnaPozicijaXPredmeta[idx];
            PREDMET_UVECAN_KOORDINATA_Y[idx] = aktuelnaPozicijaYPredmeta[idx];
            POEN_UVECAN_KOORDINATA_X[idx] = aktuelnaPozicijaXPoen[idx];
            POEN_UVECAN_KOORDINATA_Y[idx] = aktuelnaPozicijaYPoen[idx];
        }

        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        for (int idx = 0; idx < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; idx++) {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[idx] = trenutnaPozicijaXZvezdiceSkrivenePozadine[idx];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[idx] = trenutnaPozicijaYZvezdiceSkrivenePozadine[idx];
        }

        for (int idx = 0; idx < 3000; idx++) {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[idx] = aktuelnaPozicijaXZvezdicaPoen[idx];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[idx] = aktuelnaPozicijaYZvezdicaPoen[idx];
        }

        // The background center is saved into its enlarged copy before being reset to 0. Swapping
        // these steps would save 0 instead of the real center.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Same start step as the main zoom but sets the hidden-area flag. Both zooms restart the one
    /// timeOfAnimationZoomIn clock.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    /// <summary>
    /// Mirrors the main-picture end step only for indices from the main-picture count up to
    /// UKUPAN_BROJ_PREDMETA. The port, its stars and the point-star pool are not copied here.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn = 0f;

        for (int idx = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; idx < UKUPAN_BROJ_PREDMETA; idx++) {
            PREDMET_UVECAN_KOORDINATA_X[idx] = aktuelnaPozicijaXPredmeta[idx];
            PREDMET_UVECAN_KOORDINATA_Y[idx] = aktuelnaPozicijaYPredmeta[idx];
            POEN_UVECAN_KOORDINATA_X[idx] = aktuelnaPozicijaXPoen[idx];
            POEN_UVECAN_KOORDINATA_Y[idx] = aktuelnaPozicijaYPoen[idx];
        }

        // As in the main version, the hidden background center is saved before it is zeroed.
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;

        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;
        
        zumiranjeUkljucenoSkrivenaLokacija = false;
    }


/// <summary>
/// Shows the main-picture view. cheatOn alone decides the per-item circles, while the port circle
/// needs cheatOn and a cheatOnSwitch of 4 or more. With cheatOn true and cheatOnSwitch 3, item
/// circles can show but the port circle stays off.
/// </summary>
public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch) {
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        textTime.transform.localPosition = new Vector3(587, 491, 0);
        
        bool proveravaChIt = cheatOn;
        int proveravaChIt2 = cheatOnSwitch;
        pozadina.SetActive(true);
        portDoSkrivenePozadine.SetActive(true);
        if (cheatOn == true && proveravaChIt2 >= 4) {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        } else {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }
        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);
        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true);
        // Only the main zoom button is active here; the hidden-area one is switched off.
        zoomInSkrivenaLokacija.SetActive(false);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);
        
        for (int idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 0; idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI++) {
            // An item flagged 1 as found is hidden; any other value shows it.
            if (currentPlayerDaLiJeNadjenDatiPredmet[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] == 1) {//1 jeste nadjen
                predmeti[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI].SetActive(false);
            } else {
                predmeti[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI].SetActive(true);
            }
            // A circle shows only when cheating is on, the item is sought (1) and it is not found
            // (0). A found or unsought item never gets one.
            if (proveravaChIt == true && currentPlayerDaLiSeTraziDatiPredmet[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] == 0) {
                krugZaVaranje[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI].SetActive(true);
            } else {
                krugZaVaranje[idx_DO_MAKSIMALNOG_BROJA_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI].SetActive(false);
            }
        }
        
        // The hint icon appears only once its charge has reached the full time; for a new game
        // PostaviTrenutnoVremePunjenjaHint sets that beforehand.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
            hintHint.SetActive(true);
        } else {
            hintHint.SetActive(false);
        }
        
        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        // Hint stars of both areas start hidden, and the watch-out flag is cleared after the loop.
        for (int idx = 0; idx < 8; idx++) {
            zvezdicaZaHint[idx].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[idx].SetActive(false);
        }
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// For a new game the charge is set to full, so the hint is ready at once. A continued game
    /// keeps whatever charge it already had.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
        if (nastavljaSePrethodnaIgra == false) {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }

}
