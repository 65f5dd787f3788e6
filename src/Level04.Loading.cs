/*
 * GamePlayUcitaj builds every scene object for Level04 once, creating each main-picture element
 * and, for most of them, a second copy shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on x (and
 * usually down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) for the hidden location. It also places UI
 * text and sets label scales from PostaviSkaliranjeIspisaPredmeta. The zoom method pairs set
 * shared flags and reset the shared timeOfAnimationZoomIn. When zoom ends, they save current
 * positions into the *_UVECAN fields. LevelAktiviraj depends on the objects created here and shows
 * or hides them from player progress and cheat arguments. PostaviTrenutnoVremePunjenjaHint decides
 * whether the hint starts fully charged.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour {
    /// <summary>
    /// Instantiates prefabs from the mustra* fields into the matching fields and arrays. Every
    /// target array must be at least as long as the loop bound that fills it.
    /// </summary>
    public void GamePlayUcitaj() {
        PreuzmiPocetnePozicijePredmeta();
        // Must run before the label loop further down, because that loop reads
        // scaleIspisaPredmeta, which this call fills.
        PostaviSkaliranjeIspisaPredmeta();

        // USLOVNI INSTANTIATE
        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // The hint backing, the hint, slikaZaHint and the eight hint stars all share the point
        // (-927, -512), so they stack on one spot.
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
        hintHint = Instantiate(mustraHint[0], new Vector3(-927, -512, 0), Quaternion.identity);
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity);
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        // Same prefab and position as zoomIn. LevelAktiviraj turns zoomIn on and this copy off, so
        // only one of the two shows at a time.
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), 
            Quaternion.identity);
        // Shares its x with the zvezdicaScore pool created later, and its y of 544 with the time
        // icon. Those stars therefore start on top of this icon.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        // LevelAktiviraj sets these same text positions again, so both places must be changed
        // together.
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        time = Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587, 491, 0);
        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, 
            PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        // Sits exactly on the port. LevelAktiviraj shows it only when cheatOn is true and
        // cheatOnSwitch is 4 or more.
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, 
            PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0),
            Quaternion.identity);

        // UCITAVANJE ZVEZDICA IZ WORLD MAP PORTA KA SKRIVENOJ POZADINI
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            // Every star starts stacked on the port position; nothing in this method spreads them
            // apart.
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,
                PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        }

        // USLOVNI INSTANTIATE ZA PREDMETE KOJI SU U GLAVNOJ SLICI
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            // Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI use their stored
            // coordinates unchanged.
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), 
                Quaternion.identity);
        }

        // USLOVNI INSTANTIATE ZA PREDMETE KOJI SU U SKRIVENOJ POZADINI
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            // The remaining indices get the camera x offset added but no y shift. The later point
            // markers for the hidden location are shifted on y as well.
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        // KRUG ZA VARANJE POZICIONIRANJA OSTALIH OBJEKATA - PRVO PLACE PREDMETE MAIN SLICE PA TEK ONDA POZICIONIRA OBJEKTE U SKRIVENOJ POZADINI
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            // One circle per item, placed on the item. LevelAktiviraj later shows or hides each
            // one.
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            // Inside this loop i is always below the main-picture count, so the test is always
            // false and every circle here gets "New Layer 2".
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Circles for hidden-location items get the same x offset as their items, so they stay
            // over them.
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            // Here i always starts at the main-picture count or above, so every circle in this
            // loop gets "New Layer 4".
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }

        // TEXT FIELD ZA ISPIS IMENA PREDMETA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get a label, although scales
            // were computed for every item. Index i pairs name, position and scale.
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            // Only x is scaled, so long names get narrower while their height stays the same.
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }

        // The score text starts empty; the time text starts with the stored stringTimeDveTacke
        // value.
        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;

        slikaZaHint.transform.localPosition = new Vector3(-927, -512, 0);

        // INSTANCIRANJE ZVEZDICA ZA HINT KOJA SE SMANJUJE
        for (int i = 0; i < 8; i++) {
            // Eight stars per location, matching the loop bound of 8 in LevelAktiviraj. Each
            // star's x and y scale is the zoom value times its own entry in sizeZvezdiceZaHint.
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
            // The fixed x of 9073 equals the main star's -927 plus 10000. It stays aligned with
            // the other hidden copies only while the camera offset is 10000.
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073,
                -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
            // Uses the hidden location's own zoom value, so the two star sets can differ in size.
            // Z scale is 0 for both sets.
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 
                vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
        }

        // USLOVNI UCITAVANJE PRIKAZA POENA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // A point value of 100 picks marker prefab 0, 250 picks prefab 1, and
            // 400 picks prefab 2. Any other value stays on prefab
            // 0.
            int vrednost = 0;
            if (brojPoenaPredmeta[i] == 100)
                vrednost = 0;

            if (brojPoenaPredmeta[i] == 250)
                vrednost = 1;

            if (brojPoenaPredmeta[i] == 400)
                vrednost = 2;

            // This loop covers every item, hidden-location ones included, so each item gets a
            // marker in both locations. The second marker is moved right by the camera offset and
            // down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[vrednost], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[vrednost], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        }

        // UCITAVANJE FIKSNOG BROJA ZVEZDICA KOJE CE PADATI SA POENA KASNIJE U LEVEL
        for (int i = 0; i < 3000; i++) {
            // Builds a fixed pool of 3000 stars per location, 6000 objects in total, all at the
            // origin with z = 1. PostaviKrajnjuPozicjiuElemenataZumiranja walks the same 3000
            // indices, so both arrays must hold at least 3000 entries.
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        // Both butterflies get the same uniform x/y scale from scaleLeptir, with z left at 1.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // The hidden-location dialog background sits at the camera offset and is moved down by the
        // same y shift as the other hidden copies.
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
            0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], 
            new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
        // The fixed x values 9865 and 10135 are used here instead of
        // LEAVE_CURRENT_LEVEL_YES/NO_KOORDINATA_X plus the offset. Changing those constants moves
        // only the main-picture buttons.
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], 
            new Vector3(9865, 
            -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], 
            new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], 
            new Vector3(10135, 
            -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
            0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        // The hidden copy keeps y = -190 relative to its shifted background, so both buttons sit
        // at the same spot on their screens.
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -190, 0), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
            -190 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

        // The level-finished screen has only a main-picture copy, with no hidden-location pair.
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, -190, 0), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687, 50, 0), Quaternion.identity);
        // 10687 is the main x of 687 plus 10000, following the same fixed-offset pattern as the
        // other hard-coded hidden x values.
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687,
            50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687, 
            WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0),
            Quaternion.identity);
        // A 180-degree turn about z flips the arrow to point the opposite way; its hidden copy
        // gets the same turn.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697, 
            WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0),
            Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0, 0, 180);

        // 10597 is 597 plus 10000, again a fixed x rather than one taken from the camera offset.
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597, 50, 0),
            Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597, 
            50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
            0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597, RELAXED_MODE_OK_KOORDINATA_Y, 0),
            Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597, 
            RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0),
            Quaternion.identity);
        // The hidden location shows the relaxed-mode state with a plain sprite object, while the
        // main picture uses the UI Toggle. Its y gets an extra +42 on top of the usual shift.
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357,
            RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42, 0), Quaternion.identity);
        // The main-picture toggle is a scene object that is moved into place here, not
        // instantiated.
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // A value of 0 means off and shows sprite 0; any other value means on and shows sprite 1.
        // The sprite is copied from the prefab array so both controls show the same state.
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0]
                .GetComponent<SpriteRenderer>().sprite;
        } else {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1]
                .GetComponent<SpriteRenderer>().sprite;
        }

        // The first and third big stars sit at y = -40 and are tilted +20 and -20 degrees. The
        // middle star stays at the origin without a tilt.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        // Each ghost star copies the position and tilt of its matching big star, so the two sets
        // overlap exactly.
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20); zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20); zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

        // UCITAVANJE FIKSNOG BROJA ZVEZDICE IZ SCORE KOJE CE IDATI KASNIJE U LEVEL
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            // Every score star starts on the score icon, at the same x and y = 544 as the score
            // object.
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        }

        // UCITAVANJE FIKSNOG BROJA ZVEZDICE IZ TIME KOJE CE IDATI KASNIJE U LEVEL
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            // Time stars likewise start on the time icon at (697, 544).
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);

        // Unlike most objects here, these positions come from variable fields rather than
        // constants.
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, 
            klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);
    }

    // SKRIPT ZA STANDARDIZACIJU ( U ODNOSU NA NAJVECI TEXT PREDMETA) VELICINE ISPISA PREDMETA U LEVELU 
    public void PostaviSkaliranjeIspisaPredmeta() {
        // MERIM DUZINU SVAKOG IMENA PREDMETA
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
            // The width is estimated as the number of characters times PROSECNA_SIRINA_SLOVA. An
            // empty name gives 0, which takes the else branch with the standard scale.
            float brojac = 0f;
            string stringUgao = imenaSvihPredmeta[j];
            foreach (char charUgao in stringUgao) {
                brojac += PROSECNA_SIRINA_SLOVA;
            }
            // Only estimates strictly above 411.1111 are shrunk. For example, an estimate of 500
            // gives a scale of 333 / 500 = 0.666, while exactly 411.1111 keeps the standard scale.
            if (brojac > 411.1111f) {
                sirinaIspisaPredmetaUPixelima[j] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                // 333 is an int, but brojac is a float, so the division is done in floating point.
                scaleIspisaPredmeta[j] = 333 / brojac;
            } else {
                sirinaIspisaPredmetaUPixelima[j] = brojac;
                scaleIspisaPredmeta[j] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Only starts the main-picture zoom: the shared timer goes back to 0 and the flag turns on.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja() {
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljuceno = true;
    }

    public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
        // This timer is shared with the hidden-location zoom methods, so either pair resets it for
        // both.
        timeOfAnimationZoomIn = 0;

        // PREDMETI U MAIN IMAGE LOKACIONI
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            // Takes the current positions as the new base for the zoomed state, covering only
            // main-picture indices.
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        // PREDMET DO SKRIVENE POZADINE
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        // ZVEZDICE KOJE LEPRSAMO NA PORT DO SKRIVENE POZADINE
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }

        // ZVEZDICE KOJE IDU OD POENA DO BROJA POENA
        for (int i = 0; i < 3000; i++) {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }

        // POZADINA LOKACIJE - GLAVNA SLIKA
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        // VRACANJE U STANDARDNO STANJE TEK KADA IMAM STVARNE KOORDINATE
        pozadinaCentarXOsa = 0 / 2;
        pozadinaCentarYOsa = 0 / 2;

        // The flag is cleared last, after every saved value is in place.
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Same timer reset as the main-picture version, but it sets the hidden location's own flag.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn = 0;

        // PREDMETI U SKRIVENOJ LOKACIJI
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Covers only hidden-location indices, so the main-picture snapshots are left
            // untouched.
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        // POZADINA SKRIVENE LOKACIJE
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;

        // VRACANJE U STANDARDNO STANJE TEK KADA IMAM STVARNE KOORDINATE
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;

        zumiranjeUkljucenoSkrivenaLokacija = false;
    }

    /// <summary>
    /// Must run after GamePlayUcitaj, because every object it toggles is created there. It only
    /// touches main-picture items, circles and UI.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch) {
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        textTime.transform.localPosition = new Vector3(587, 491, 0);

        // These copies hold the same values as the parameters, so the port check and the item loop
        // see the same input.
        bool cheatOnDaLiJe = cheatOn; int cheatOnSwitchDaLiJe = cheatOnSwitch;

        pozadina.SetActive(true);
        portDoSkrivenePozadine.SetActive(true);
        // Both conditions are needed: for example, (true, 3) or (false, 5) both keep the port
        // circle hidden.
        if (cheatOn == true && cheatOnSwitch >= 4)
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        else
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        podlogaZaHint.SetActive(true);  slikaZaHint.SetActive(true);
        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true); zoomInSkrivenaLokacija.SetActive(false);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);

        // AKO JE PREDMET VEC NADJEN -> PREDMET SE GASI OVDE
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            // Only a value of exactly 1 hides an item; any other value shows it.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
                predmeti[i].SetActive(false);
            else
                predmeti[i].SetActive(true);

            // A circle shows only with cheats on, the item flagged as sought (1), and not yet
            // found (0). A found item loses both its sprite and its circle.
            if (cheatOnDaLiJe && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].SetActive(true);
            else
                krugZaVaranje[i].SetActive(false); }

        // The hint icon appears only when the charge has reached or passed the full time.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            hintHint.SetActive(true);
        else
            hintHint.SetActive(false);

        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);

        // DEAKTIVIRANJE ZVEZDICA ZA HINT
        for (int i = 0; i < 8; i++) {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }

        // Clears the watch-out state each time the level is activated.
        watchOutJeAktiviran = false;
    }

    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
        // For a new game the charge is set to full, so the check in LevelAktiviraj shows the hint
        // right away. A continued game keeps its stored charge.
        if (!nastavljaSePrethodnaIgra) {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }

}
