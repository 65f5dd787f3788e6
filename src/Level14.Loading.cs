/*
 * Builds and resets the scene for one hidden-object level of the shared partial class.
 * GamePlayUcitaj instantiates every prefab once: the main background, a hidden background shifted
 * along X, the items, cheat circles, hint stars, point markers and dialogs, most of them
 * duplicated for the hidden location. PostaviSkaliranjeIspisaPredmeta runs inside that load and
 * fills the per-item text scales that the load then reads. The zoom pairs set or clear a zoom flag
 * and, at zoom end, copy current positions into the enlarged-coordinate arrays. LevelAktiviraj
 * shows or hides objects from player progress and cheat flags, and
 * PostaviTrenutnoVremePunjenjaHint fills the hint charge for a new game.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
public partial class Level14 : MonoBehaviour 
{
	/// <summary>
	/// Creates every level object once and stores it in class fields for the other methods to
	/// toggle. The order of calls matters: the two helper calls come first because the item-name
	/// loop further down reads scaleIspisaPredmeta, which only PostaviSkaliranjeIspisaPredmeta
	/// fills.
	/// </summary>
	public void GamePlayUcitaj()
	{
        PreuzmiPocetnePozicijePredmeta();
        // Must run before the item-name loop below, which applies scaleIspisaPredmeta[i] as the X
        // scale of each name text.
        PostaviSkaliranjeIspisaPredmeta();
        pozadina=Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0), Quaternion.identity);
        // The hint background, hint icon, hint image and all eight hint stars share the point
        // (-927, -512), so they stack in one corner slot.
        hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0), Quaternion.identity);
        podlogaZaImenaPredmeta=Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480, 0), Quaternion.identity);
        zoomIn=Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        // Same prefab and position as zoomIn. LevelAktiviraj keeps this copy inactive, so only one
        // zoom button shows in the main picture.
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        backToMainMenu=Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);
        score=Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        time=Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587, 491, 0);
        portDoSkrivenePozadine=Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        // The port's cheat circle sits exactly on the port. LevelAktiviraj shows it only when
        // cheating is on with a switch value of at least 4.
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is the X shift that separates the hidden location
        // from the main picture. The same shift is added to the hidden-location items, cheat
        // circles, point markers and dialogs below.
        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
        // Items with index below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI go to their
        // raw coordinates. The remaining items, up to UKUPAN_BROJ_PREDMETA, get the hidden X shift
        // added, so an item stored at x = 120 lands at the shift plus 120.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            // Every index in this loop is below the main-picture count, so the else branch is
            // taken and these circles render on "New Layer 2".
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName="New Layer 4";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
        // Cheat circles for hidden-location items use the same shifted position as their items.
        // Every index here is at least the main-picture count, so they all get "New Layer 4".
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            else
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names are written. Slot i shows
        // imenaSvihPredmeta[i] with its own position and the X scale computed earlier; Y and Z
        // stay at 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }
        // The score text starts empty, and the time text starts with stringTimeDveTacke.
        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0);
        // Eight stars are made for each location. Each scale is the location's zoom value times
        // the star's own size; for example, a zoom of 1.5 and a size of 0.4 give 0.6 on X and Y.
        // The Z scale is 0.
        for (int i=0; i<8; i++)
        {
            zvezdicaZaHint[i]=Instantiate(mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
            // The hidden-location copy is pushed down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            // Every other hidden-location overlay below gets the same Y shift.
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
        }
        // Picks the point-marker prefab from the item's point value: 100 maps to prefab 0, 250 to
        // 1, and 400 to 2. Any other value falls
        // back to prefab 0.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Starts at 0, so a point value other than 100, 250 or 400 keeps prefab 0.
            int brojCeLiJeTrafiliPredmetKoji100Poena=0;
            if (brojPoenaPredmeta[i] == 100)
                brojCeLiJeTrafiliPredmetKoji100Poena = 0;
            if (brojPoenaPredmeta[i] == 250)
                brojCeLiJeTrafiliPredmetKoji100Poena = 1;
            if (brojPoenaPredmeta[i] == 400)
                brojCeLiJeTrafiliPredmetKoji100Poena = 2;
            // Each item gets two markers from the same prefab. The hidden copy is moved by the
            // hidden X shift and lowered by the hidden Y shift.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[brojCeLiJeTrafiliPredmetKoji100Poena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[brojCeLiJeTrafiliPredmetKoji100Poena], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        }
        // 3000 point-star pairs are created up front at the origin with Z = 1.
        // PostaviKrajnjuPozicjiuElemenataZumiranja walks the same 3000 entries, so every star
        // array must hold at least that many.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
        // Both butterflies use one uniform X/Y scale, with Z left at 1.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0), Quaternion.identity);
        // The leave-level dialog is duplicated. The main copy is centred at the origin, and the
        // hidden copy sits at the hidden X shift, lowered by the hidden Y shift. Its Yes and No
        // buttons use fixed X values instead of the shift.
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        leaveCurrentLevelNo= Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(10135f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        timesUpPozadina=Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        timesUpTryAgain=Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // The level-finished screen and its continue button exist only once, at the origin, with
        // no hidden-location copy.
        levelFinishedPozadina= Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);
        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687f, 50f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687f, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // Each warning arrow is turned 180 degrees around Z, and its hidden copy gets the same
        // turn.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697f, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0, 0, 180);
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597f, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        // The hidden-location toggle is a sprite object and not a UI Toggle. Its Y gets an extra
        // 42 on top of the hidden Y shift.
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357f, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42, 0), Quaternion.identity);
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // A relaxed-mode value of 0 turns the UI toggle off and shows sprite 0 on the hidden copy.
        // Any other value turns it on and shows sprite 1. Each sprite is taken from the matching
        // prefab's SpriteRenderer.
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
        // The middle big star sits at the origin. The side stars sit at Y = -40 and tilt +20 and
        // -20 degrees, and the ghost stars copy the same layout so they sit under the real ones.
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
        // Score stars spawn at the score object's own position, and the time stars below spawn at
        // the time object's position (697, 544).
        for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        }
        for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697f, 544, 0), Quaternion.identity);
        }
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0);
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);
    }
    /// <summary>
    /// Estimates each item name's width as its character count times PROSECNA_SIRINA_SLOVA. For
    /// example, 20 characters at an average of 25 give 500, which is above 411.1111, so the width
    /// is capped at SIRINA_ZA_ISPIS_IMENA_PREDMETA and the scale becomes 333 / 500 = 0.666. At the
    /// threshold itself the scale is 333 / 411.1111 = 0.81. Shorter names, including an empty one
    /// with width 0, keep their estimated width and the standard scale.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float ukupnaSirinaTextaPredmeta = 0f;
            string predmet = imenaSvihPredmeta[i];
            foreach (char karakter in predmet)//racuna se ukupna sirina ispisa texta tekuceg predmeta
            {
                ukupnaSirinaTextaPredmeta += PROSECNA_SIRINA_SLOVA;
            }
            if (ukupnaSirinaTextaPredmeta > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;// ono sto stane u sirinu kutije za ispis tekuceg predmeta
                scaleIspisaPredmeta[i] = 333f / ukupnaSirinaTextaPredmeta;// odnos onoga sto stane u tu sirinu i proseka sirine tekuceg texta
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = ukupnaSirinaTextaPredmeta;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA; // ispisuje se u normalnoj sirini
            }
        }
    }
    /// <summary>
    /// Starts a zoom-in on the main picture: the animation timer restarts and the zoom flag is
    /// raised for the code that animates it.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljuceno = true;
    }
    /// <summary>
    /// Ends the main-picture zoom by freezing the current positions as the enlarged ones. It covers
    /// the main items and their point markers, the port and its stars, and all 3000 point stars,
    /// then clears the flag. Only main-picture item indices are copied.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i]= aktuelnaPozicijaXPoen[i];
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

        // The background centre is saved into the enlarged fields before it is zeroed; reversing
        // these steps would store 0 and lose the zoomed centre.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;
        zumiranjeUkljuceno = false;
    }
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0f;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }
    /// <summary>
    /// Hidden-location counterpart of the zoom end. It copies only the hidden-item range, from the
    /// main-picture count up to UKUPAN_BROJ_PREDMETA, and saves and zeroes the hidden background
    /// centre before clearing its own flag.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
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
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;
        zumiranjeUkljucenoSkrivenaLokacija = false;
    }
    /// <summary>
    /// Makes the main picture visible and syncs it with player progress. An item with a found flag
    /// of 1 is hidden. Its cheat circle shows only when cheating is on, the item is sought (flag 1)
    /// and it is not yet found (flag 0). The port circle needs cheatOn and a switch value of at
    /// least 4, so a value of 3 keeps it hidden.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        // Text positions are set again here, matching the values used during loading.
        textScore.transform.localPosition = new Vector3(-887, 491, 0);
        textTime.transform.localPosition = new Vector3(587, 491, 0);
        bool cheatOnTemp = cheatOn;
        int cheatOnSwitchTemp = cheatOnSwitch;
        pozadina.SetActive(true);
        portDoSkrivenePozadine.SetActive(true);
        if (cheatOn && cheatOnSwitch >= 4)
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        else
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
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
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
                predmeti[i].SetActive(false);
            else
                predmeti[i].SetActive(true);
            if (cheatOnTemp && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                krugZaVaranje[i].SetActive(true);
            else
                krugZaVaranje[i].SetActive(false);
        }

        // The hint icon shows only when the charge has reached UKUPNO_VREME_PUNJENJA_HINT; a
        // partly charged hint stays hidden.
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            hintHint.SetActive(true);
        else
            hintHint.SetActive(false);
        slikaZaIspisPredmeta.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        // All hint stars of both locations start hidden, and the warning flag is cleared, every
        // time the level is activated.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }
        watchOutJeAktiviran = false;
    }
    /// <summary>
    /// For a new game (false), the hint charge is set to full, so the hint is available at once.
    /// For a continued game (true), the stored charge is left as it is.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        switch (nastavljaSePrethodnaIgra)
        {
            case false:

                trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

                break;
            default:
                break;
        }
    }
}
