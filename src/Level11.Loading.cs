/*
 * Creates level 11's scene objects from template prefabs, sets up the zoom snapshots, and switches
 * the level view on. GamePlayUcitaj first computes the item-name label widths and scales, then
 * instantiates everything. Objects for the hidden location are duplicates placed at a horizontal
 * offset of POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, and many are also lowered by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Items with index below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture and the rest to
 * the hidden one. The zoom start and end methods share timeOfAnimationZoomIn and a per-location
 * flag. LevelAktiviraj later sets what is visible from player progress, cheat flags and hint
 * charge.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{
    /// <summary>
    /// Builds the whole level once, keeping each created object in a field or array so the
    /// activation and zoom methods can reach it later; each array must already be sized for the
    /// loops below.
    /// </summary>
    public void GamePlayUcitaj ()
    {
        // PostaviSkaliranjeIspisaPredmeta must run before the label loop further down, because
        // that loop reads scaleIspisaPredmeta for each label's X scale.
        PreuzmiPocetnePozicijePredmeta ();
        PostaviSkaliranjeIspisaPredmeta ();

        pozadina = Instantiate (mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // The hint pad, hint icon, hint picture and the eight hint stars all sit at (-927, -512),
        // so they stack in one corner.
        podlogaZaHint = Instantiate (mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
        hintHint = Instantiate (mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);
        podlogaZaImenaPredmeta = Instantiate (mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0f), Quaternion.identity);
        zoomIn = Instantiate (mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        // zoomInSkrivenaLokacija uses the same template and position as zoomIn; LevelAktiviraj
        // shows zoomIn and hides this one.
        zoomInSkrivenaLokacija = Instantiate (mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        backToMainMenu = Instantiate (mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);
        score = Instantiate (mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        // The score and time texts are not instantiated, only moved, so they must already exist in
        // the scene; LevelAktiviraj repeats these two positions.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        time = Instantiate (mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
        // The port, its cheat circle and every port star start at the same port coordinates.
        portDoSkrivenePozadine = Instantiate (mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        krugZaVaranjePortaSkrivenePozadine = Instantiate (mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        skrivenaPozadina = Instantiate (mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate (mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);
        for (int I = 0; I < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; I++)
        {
            zvezdiceZaPortDoSkrivenePozadine[I] = Instantiate (mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        }
        // Main-picture items are placed at their own coordinates; the loop after this one adds the
        // hidden-location X offset for the remaining items.
        for (int I = 0; I < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; I++)
        {
            predmeti[I] = Instantiate (mustraPredmeti[I], new Vector3(PREDMET_KOORDINATA_X[I], PREDMET_KOORDINATA_Y[I], 0f), Quaternion.identity);
        }
        for (int I = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; I < UKUPAN_BROJ_PREDMETA; I++)
        {
            predmeti[I] = Instantiate (mustraPredmeti[I], new Vector3(PREDMET_KOORDINATA_X[I]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[I], 0f), Quaternion.identity);
        }
        for (int I = 0; I < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; I++)
        {
            // Each item gets a cheat circle at its own position; main-picture circles go on
            // sorting layer "New Layer 2" and hidden ones on "New Layer 4".
            krugZaVaranje[I] = Instantiate (mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[I], PREDMET_KOORDINATA_Y[I], 0f), Quaternion.identity);
            krugZaVaranje[I].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
        for (int I = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; I < UKUPAN_BROJ_PREDMETA; I++)
        {
            krugZaVaranje[I] = Instantiate (mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[I]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[I], 0f), Quaternion.identity);
            krugZaVaranje[I].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
        }
        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE labels are filled, although scales
        // were computed for every item; the label's X scale narrows long names and Y stays at 1.
        for (int I = 0; I < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; I++)
        {
            ispisPredmeta[I].text = imenaSvihPredmeta[I];
            ispisPredmeta[I].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[I], TEXT_PREDMETA_KOORDINATA_Y[I], 0f);
            ispisPredmeta[I].transform.localScale = new Vector3(scaleIspisaPredmeta[I], 1f, 1f);
        }
        // Score text starts empty, and time text starts with stringTimeDveTacke.
        textScore.text = "";
        textTime.text = stringTimeDveTacke;
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);
        // Two sets of eight hint stars are made, one per location. X and Y scale are the
        // location's zoom value times the per-star size, and Z scale is 0.
        for (int I = 0; I < 8; I++)
        {
            zvezdicaZaHint[I] = Instantiate (mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
            zvezdicaZaHint[I].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[I],vrednostZumiranja*sizeZvezdiceZaHint[I],0);
            zvezdicaZaHintSkriveneLokacije[I] = Instantiate (mustraZvezdicaZaHint, new Vector3(9073f, -512f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[I].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[I],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[I],0);
        }
        for (int I = 0; I < UKUPAN_BROJ_PREDMETA; I++)
        {
            // II defaults to 0, so any point value other than 250 or 400 uses the first template
            // as well; for example, 250 gives II = 1.
            int II = 0;
            if(brojPoenaPredmeta[I] == 100)
            {
                II = 0;
            }
            if(brojPoenaPredmeta[I] == 250)
            {
                II = 1;
            }
            // An item worth 400 points gets the third template.
            if(brojPoenaPredmeta[I] == 400)
            {
                II = 2;
            }
            // Every item gets two point displays, including main-picture items; the hidden copy is
            // shifted by the X offset and lowered by the hidden Y end position.
            prikazPoena[I] = Instantiate (mustraPrikazPoena[II], new Vector3 (POEN_KOORDINATA_X[I], POEN_KOORDINATA_Y[I], 0f), Quaternion.identity);
            prikazPoenaSkrivenaLokacija[I] = Instantiate (mustraPrikazPoena[II], new Vector3(POEN_KOORDINATA_X[I]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[I]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        }
        // Two pools of 3000 point stars are created at the origin with Z = 1, one per location;
        // nothing here positions them further.
        for (int I = 0; I < 3000; I++)
        {
            prikazZvezdicaPoen[I] = Instantiate (mustraZvezdicaPoen, new Vector3 (0f, 0f, 1f), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[I] = Instantiate (mustraZvezdicaPoen, new Vector3 (0f, 0f, 1f), Quaternion.identity);
        }
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Both butterflies share scaleLeptir on X and Y.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        leaveCurrentLevelPozadina = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Dialog twins for the hidden location use the X offset and are lowered by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE; the level-finished dialog has no twin.
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate (mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelYes[0], new Vector3(9865f, -160f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate (mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelNo[0], new Vector3(10135f, -160f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        timesUpPozadina = Instantiate (mustraTimesUpPozadina, new Vector3(0f,0f,0f), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate (mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f), Quaternion.identity);
        timesUpTryAgain = Instantiate (mustraTimesUpTryAgain[0], new Vector3(0f,-190f,0f), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate (mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,-190f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f), Quaternion.identity);
        levelFinishedPozadina = Instantiate (mustraLevelFinishedPozadina, new Vector3(0f,0f,0f), Quaternion.identity);
        levelFinishedContinue = Instantiate (mustraLevelFinishedContinue[0], new Vector3(0f,-190f,0f), Quaternion.identity);
        watchOutPozadina = Instantiate (mustraWatchOutPozadina, new Vector3(687f,50f,0f), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate (mustraWatchOutPozadina, new Vector3(10687f,50f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f), Quaternion.identity);
        watchOutOK = Instantiate (mustraWatchOutOK[0], new Vector3(687f,WATCH_OUT_OK_KOORDINATA_Y,0f), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate (mustraWatchOutOK[0], new Vector3(10687f,WATCH_OUT_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f), Quaternion.identity);
        watchOutStrelica = Instantiate (mustraWatchOutStrelica, new Vector3(697f,WATCH_OUT_STRELICA_KOORDINATA_Y,0f), Quaternion.identity);
        // Both watch-out arrows are turned 180 degrees around Z.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f,0f,180f);
        watchOutStrelicaSkrivenaLokacija = Instantiate (mustraWatchOutStrelica, new Vector3(10697f,WATCH_OUT_STRELICA_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f,0f,180f);
        relaxedModePozadina = Instantiate (mustraRelaxedModePozadina, new Vector3(597f,50f,0f), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate (mustraRelaxedModePozadina, new Vector3(10597f,50f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f), Quaternion.identity);
        relaxedModeOK = Instantiate (mustraRelaxedModeOK[0], new Vector3(597f,RELAXED_MODE_OK_KOORDINATA_Y,0f), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate (mustraRelaxedModeOK[0], new Vector3(10597f,RELAXED_MODE_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f), Quaternion.identity);
        // The hidden location's relaxed-mode toggle is a sprite placed 42 units above the lowered
        // toggle Y; the main one is a UI Toggle moved on the next line.
        relaxedModeToggleSkrivenaLokacija = Instantiate (mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357f,RELAXED_MODE_TOGLE_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE+42f,0f), Quaternion.identity);
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);
        // A stored value of 0 means relaxed mode is off: the UI toggle is unchecked and the sprite
        // twin copies template 0's sprite. Any other value checks it and uses template 1's sprite.
        if(currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }
        // Stars 1 and 3 sit at their own X at Y = -40 and are tilted by +20 and -20 degrees; star
        // 2 and its ghost stay at the origin.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f,0f,20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f,0f,-20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f,0f,20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f,0f,-20f);
        // Score stars start at the score counter's X, and time stars start at the time counter
        // (697, 544).
        for (int I = 0; I < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; I++)
        {
            zvezdicaScore[I] = Instantiate (mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        }
        for (int I = 0; I < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; I++)
        {
            zvezdicaTime[I] = Instantiate (mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        }
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);
        // The empty-click objects take their positions from fields rather than from constants.
        klikUPrazno = Instantiate (mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate (mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f), Quaternion.identity);
    }

    /// <summary>
    /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA, so every
    /// character counts the same. An empty name sums to 0 and takes the standard branch.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta ()
    {
        for (int I = 0; I < UKUPAN_BROJ_PREDMETA; I++)
        {
            float sumaSirinaIspisa = 0f;
            string stringZaIspisPredmeta = imenaSvihPredmeta[I];
            foreach (char charIzTexta in stringZaIspisPredmeta)
            {
                sumaSirinaIspisa+=PROSECNA_SIRINA_SLOVA;
            }
            // Over the 411.1111 threshold, the stored width is capped at
            // SIRINA_ZA_ISPIS_IMENA_PREDMETA and the scale shrinks the label: a sum of 500 gives
            // 333/500 = 0.666. Otherwise the stored width is the sum and the scale is standard.
            if(sumaSirinaIspisa > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[I] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[I] = 333/sumaSirinaIspisa;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[I] = sumaSirinaIspisa;
                scaleIspisaPredmeta[I] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    /// <summary>
    /// Starts a main-picture zoom by resetting the shared animation timer and raising the zoom
    /// flag; the positions used are captured only when the end method runs.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja ()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Ends a main-picture zoom by copying the current positions of the main items, their points,
    /// the port, the port stars and all 3000 point stars into the enlarged coordinate arrays. It
    /// also resets the timer and clears the flag.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja ()
    {
        timeOfAnimationZoomIn = 0f;
        for (int I = 0; I < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; I++)
        {
            PREDMET_UVECAN_KOORDINATA_X[I] = aktuelnaPozicijaXPredmeta[I];
            PREDMET_UVECAN_KOORDINATA_Y[I] = aktuelnaPozicijaYPredmeta[I];
            POEN_UVECAN_KOORDINATA_X[I] = aktuelnaPozicijaXPoen[I];
            POEN_UVECAN_KOORDINATA_Y[I] = aktuelnaPozicijaYPoen[I];
        }
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;
        for (int I = 0; I < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; I++)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[I] = trenutnaPozicijaXZvezdiceSkrivenePozadine[I];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[I] = trenutnaPozicijaYZvezdiceSkrivenePozadine[I];
        }
        for (int I = 0; I < 3000; I++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[I] = aktuelnaPozicijaXZvezdicaPoen[I];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[I] = aktuelnaPozicijaYZvezdicaPoen[I];
        }
        // The background centre is saved as the enlarged centre and then reset to zero; reversing
        // these two steps would save zeros.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        zumiranjeUkljuceno = false;
    }

    /// <summary>
    /// Same as the main start, but for the hidden location's flag; both share
    /// timeOfAnimationZoomIn.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija ()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    /// <summary>
    /// Ends a hidden-location zoom by snapshotting only the hidden items, their points and the
    /// hidden background centre. The port, port stars and point-star pool are not copied here.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija ()
    {
        timeOfAnimationZoomIn = 0f;
        for (int I = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; I < UKUPAN_BROJ_PREDMETA; I++)
        {
            PREDMET_UVECAN_KOORDINATA_X[I] = aktuelnaPozicijaXPredmeta[I];
            PREDMET_UVECAN_KOORDINATA_Y[I] = aktuelnaPozicijaYPredmeta[I];
            POEN_UVECAN_KOORDINATA_X[I] = aktuelnaPozicijaXPoen[I];
            POEN_UVECAN_KOORDINATA_Y[I] = aktuelnaPozicijaYPoen[I];
        }
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;
        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;
        zumiranjeUkljucenoSkrivenaLokacija = false;
    }

    /// <summary>
    /// Shows the level view and sets object visibility. cheatOn turns on the item cheat circles,
    /// and the port's circle also needs cheatOnSwitch of at least 4.
    /// </summary>
    public void LevelAktiviraj (bool cheatOn, int cheatOnSwitch)
    {
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
        bool cheatOnLV = cheatOn;
        int cheatOnSwitchLV = cheatOnSwitch;
        pozadina.SetActive(true);
        portDoSkrivenePozadine.SetActive(true);
        // The port check reads cheatOn directly and the item loop reads the copy cheatOnLV; both
        // hold the same value.
        if(cheatOn == true && cheatOnSwitchLV >= 4)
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
        for (int I = 0; I < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; I++)
        {
            // A found flag of 1 hides the item; any other value shows it.
            if(currentPlayerDaLiJeNadjenDatiPredmet[I] == 1)
            {
                predmeti[I].SetActive(false);
            }
            else
            {
                predmeti[I].SetActive(true);
            }
            // A circle shows only for a sought, unfound item while cheating, so found items never
            // keep a circle.
            if(cheatOnLV == true && currentPlayerDaLiSeTraziDatiPredmet[I] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[I] == 0)
            {
                krugZaVaranje[I].SetActive(true);
            }
            else
            {
                krugZaVaranje[I].SetActive(false);
            }
        }
        // The hint icon appears only once the charge time has reached the full charge time.
        if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive (true);
        }
        else
        {
            hintHint.SetActive (false);
        }
        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        // All sixteen hint stars start hidden, whatever their state was before.
        for (int I = 0; I < 8; I++)
        {
            zvezdicaZaHint[I].SetActive (false);
            zvezdicaZaHintSkriveneLokacije[I].SetActive (false);
        }
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// A new game starts with the hint fully charged; a continued game keeps whatever charge time
    /// is already stored.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint (bool nastavljaSePrethodnaIgra)
    {
        if(nastavljaSePrethodnaIgra == false)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }
}
