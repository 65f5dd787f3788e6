/*
 * Builds this level's scene objects from the mustra prefab fields, places them, and later switches
 * their visibility from player progress and cheat flags. GamePlayUcitaj creates everything once,
 * including a second copy of most items, points and dialogs for the hidden location; these copies
 * are shifted right by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and, for dialogs, down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The zoom methods share timeOfAnimationZoomIn and save
 * current positions into the UVECAN arrays when a zoom ends. LevelAktiviraj only calls SetActive
 * on objects GamePlayUcitaj created, so GamePlayUcitaj must run first.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08: MonoBehaviour
{
	
	// FUNKCIJE
	public void GamePlayUcitaj ()
	{
		// PostaviSkaliranjeIspisaPredmeta must run before the item-name loop further down, because
		// that loop reads the scaleIspisaPredmeta values it writes.
		PreuzmiPocetnePozicijePredmeta ();
		PostaviSkaliranjeIspisaPredmeta ();
		pozadina = Instantiate (mustraPozadina, new Vector3 (0, 0, 0), Quaternion.identity);
		podlogaZaHint = Instantiate (mustraPodlogaZaHint, new Vector3 (-927, -512, 0), Quaternion.identity);
		hintHint = Instantiate (mustraHint [0], new Vector3 (-927, -512, 0), Quaternion.identity);
		podlogaZaImenaPredmeta = Instantiate (mustraPodlogaZaImenaPredmeta, new Vector3 (0, -480, 0), Quaternion.identity);
		zoomIn = Instantiate (mustraZoomIn [0], new Vector3 (928, -480, 0), Quaternion.identity);
		// zoomInSkrivenaLokacija shares zoomIn's prefab and position; LevelAktiviraj keeps it
		// inactive while zoomIn is active.
		zoomInSkrivenaLokacija = Instantiate (mustraZoomIn [0], new Vector3 (928, -480, 0), Quaternion.identity);
		backToMainMenu = Instantiate (mustraBackToMainMenu [0], new Vector3 (928, -544, 0), Quaternion.identity);
		// The score icon starts at the same point as every zvezdicaScore star created below, X
		// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and Y 544.
		score = Instantiate (mustraScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		textScore.transform.localPosition = new Vector3 (-887, 491, 0);
		time = Instantiate (mustraTime, new Vector3 (697, 544, 0), Quaternion.identity);
		textTime.transform.localPosition = new Vector3 (587, 491, 0);
		portDoSkrivenePozadine = Instantiate (mustraPortDoSkrivenePozadine [0], new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
		// This cheat circle sits exactly on the port's coordinates; LevelAktiviraj shows it only
		// under a cheat condition.
		krugZaVaranjePortaSkrivenePozadine = Instantiate (mustraKrugZaVaranje, new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
		// The hidden background is centred at the hidden-location camera X, which is why every
		// hidden-location object below adds that same X offset.
		skrivenaPozadina = Instantiate (mustraSkrivenaPozadina, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
		okvirSkrivenePozadine = Instantiate (mustraOkvirSkrivenePozadine, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			// One star per MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE slot, all starting at the port's
			// centre.
			zvezdiceZaPortDoSkrivenePozadine [i] = Instantiate (mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
		}
		// Items with indexes below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI use their
		// coordinates as given. The remaining items, up to UKUPAN_BROJ_PREDMETA, get
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU added to X, so an item stored at X 100 lands at
		// 100 plus that offset, on the hidden background.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti [i] = Instantiate (mustraPredmeti [i], new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i] = Instantiate (mustraPredmeti [i], new Vector3 (PREDMET_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			krugZaVaranje [i] = Instantiate (mustraKrugZaVaranje, new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
			if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
				krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 4";
			} else {
				krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 2";
			}
		}
		// Cheat circles for hidden-location items take the same X shift as their items, so each
		// circle stays over its item.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje [i] = Instantiate (mustraKrugZaVaranje, new Vector3 (PREDMET_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
			if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
				krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 4";
			} else {
				krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 2";
			}
		}
		// Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get a label, though scales were
		// computed for every item. Only X is scaled, so long names are narrowed without changing
		// their height.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta [i].text = imenaSvihPredmeta [i];
			ispisPredmeta [i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [i], TEXT_PREDMETA_KOORDINATA_Y [i], 0);
			ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1, 1);
		}
		// The score text starts empty, and the time text starts as stringTimeDveTacke.
		textScore.text = string.Empty;
		textTime.text = stringTimeDveTacke;
		slikaZaHint.transform.localPosition = new Vector3 (-927, -512, 0);
		// There are eight hint stars per location, each scaled by the location's zoom value times
		// its own size. For example, a zoom value of 2 and a size of 0.5 give a scale of 1. The
		// hidden-location stars are also moved down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i] = Instantiate (mustraZvezdicaZaHint, new Vector3 (-927, -512, 0), Quaternion.identity);
			zvezdicaZaHint [i].transform.localScale = new Vector3 (vrednostZumiranja * sizeZvezdiceZaHint [i], vrednostZumiranja * sizeZvezdiceZaHint [i], 0);
			zvezdicaZaHintSkriveneLokacije [i] = Instantiate (mustraZvezdicaZaHint, new Vector3 (9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
			zvezdicaZaHintSkriveneLokacije [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [i], 0);
		}
		// The points prefab is picked by value: 100 uses index 0, 250 uses index 1, and
		// 400 uses index 2. Any other value falls back to index 0.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			int promenljivaZaPrikazPoena = 0;
			if (brojPoenaPredmeta [i] == 100) {
				promenljivaZaPrikazPoena = 0;
			}
			if (brojPoenaPredmeta [i] == 250) {
				promenljivaZaPrikazPoena = 1;
			}
			if (brojPoenaPredmeta [i] == 400) {
				promenljivaZaPrikazPoena = 2;
			}
			prikazPoena [i] = Instantiate (mustraPrikazPoena [promenljivaZaPrikazPoena], new Vector3 (POEN_KOORDINATA_X [i], POEN_KOORDINATA_Y [i], 0), Quaternion.identity);
			// Each item gets two point displays from the same chosen prefab. The hidden-location
			// copy is shifted right by the camera X and down by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			prikazPoenaSkrivenaLokacija [i] = Instantiate (mustraPrikazPoena [promenljivaZaPrikazPoena], new Vector3 (POEN_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		
		}
		// This creates a pool of 3000 point stars per location, all parked at the origin with z 1.
		// PostaviKrajnjuPozicjiuElemenataZumiranja copies positions for the same 3000 indexes, so
		// the two counts must stay equal.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen [i] = Instantiate (mustraZvezdicaPoen, new Vector3 (0, 0, 1), Quaternion.identity);
			prikazZvezdicaPoenSkrivenaLokacija [i] = Instantiate (mustraZvezdicaPoen, new Vector3 (0, 0, 1), Quaternion.identity);
		
		}
		zanimacijaLeptir = Instantiate (mustraZanimacijaLeptir, new Vector3 (0, 0, 0), Quaternion.identity);
		zanimacijaLeptirBlue = Instantiate (mustraZanimacijaLeptirBlue, new Vector3 (0, 0, 0), Quaternion.identity);
		// Both butterflies use scaleLeptir on X and Y and keep Z at 1.
		zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1);
		//Leave current level elementi
		leaveCurrentLevelPozadina = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3 (0, 0, 0), Quaternion.identity);
		// Each dialog has a hidden-location copy, shifted by the camera X and down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Some of their buttons use fixed X values instead
		// of adding the offset.
		leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		leaveCurrentLevelYes = Instantiate (mustraLeaveCurrentLevelYes [0], new Vector3 (LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
		leaveCurrentLevelYesSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelYes [0], new Vector3 (9865, -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		leaveCurrentLevelNo = Instantiate (mustraLeaveCurrentLevelNo [0], new Vector3 (LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);
		leaveCurrentLevelNoSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelNo [0], new Vector3 (10135, -160 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		//Times up elementi
		timesUpPozadina = Instantiate (mustraTimesUpPozadina, new Vector3 (0, 0, 0), Quaternion.identity);
		timesUpPozadinaSkrivenaLokacija = Instantiate (mustraTimesUpPozadina, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		timesUpTryAgain = Instantiate (mustraTimesUpTryAgain [0], new Vector3 (0, -190, 0), Quaternion.identity);
		timesUpTryAgainSkrivenaLokacija = Instantiate (mustraTimesUpTryAgain [0], new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		levelFinishedPozadina = Instantiate (mustraLevelFinishedPozadina, new Vector3 (0, 0, 0), Quaternion.identity);
		levelFinishedContinue = Instantiate (mustraLevelFinishedContinue [0], new Vector3 (0, -190, 0), Quaternion.identity);
		//Watch Out Timed Mode
		watchOutPozadina = Instantiate (mustraWatchOutPozadina, new Vector3 (687, 50, 0), Quaternion.identity);
		watchOutPozadinaSkrivenaLokacija = Instantiate (mustraWatchOutPozadina, new Vector3 (10687, 50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		watchOutOK = Instantiate (mustraWatchOutOK [0], new Vector3 (687, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
		watchOutOKSkrivenaLokacija = Instantiate (mustraWatchOutOK [0], new Vector3 (10687, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		watchOutStrelica = Instantiate (mustraWatchOutStrelica, new Vector3 (697, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
		// Both watch-out arrows are turned 180 degrees about Z after they are created.
		watchOutStrelica.transform.localEulerAngles = new Vector3 (0, 0, 180);
		watchOutStrelicaSkrivenaLokacija = Instantiate (mustraWatchOutStrelica, new Vector3 (10697, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3 (0, 0, 180);
		//Relaxed Mode
		relaxedModePozadina = Instantiate (mustraRelaxedModePozadina, new Vector3 (597, 50, 0), Quaternion.identity);
		relaxedModePozadinaSkrivenaLokacija = Instantiate (mustraRelaxedModePozadina, new Vector3 (10597, 50 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		relaxedModeOK = Instantiate (mustraRelaxedModeOK [0], new Vector3 (597, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
		relaxedModeOKSkrivenaLokacija = Instantiate (mustraRelaxedModeOK [0], new Vector3 (10597, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		// The hidden-location toggle is placed 42 units above the shifted toggle Y.
		relaxedModeToggleSkrivenaLokacija = Instantiate (mustraRelaxedModeToggleSkrivenaLokacija [0], new Vector3 (10357, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42, 0), Quaternion.identity);
		levelTimedRelaxedModeToggle.transform.localPosition = new Vector3 (RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
		// A saved mode of 0 turns the toggle off and gives the hidden-location copy the sprite of
		// prefab 0. Any other value turns it on and uses prefab 1's sprite, so both locations show
		// the same state.
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [0].GetComponent<SpriteRenderer> ().sprite;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [1].GetComponent<SpriteRenderer> ().sprite;
		}
		//Level completed
		zvezdica1Velika = Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
		zvezdica2Velika = Instantiate (mustraZvezdicaVelika, new Vector3 (0, 0, 0), Quaternion.identity);
		zvezdica3Velika = Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
		zvezdica1VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
		zvezdica2VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (0, 0, 0), Quaternion.identity);
		zvezdica3VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
		// Side stars tilt +20 and -20 degrees about Z, and their ghosts match. The middle star and
		// its ghost stay untilted at the origin.
		zvezdica1Velika.transform.localEulerAngles = new Vector3 (0, 0, 20);
		zvezdica3Velika.transform.localEulerAngles = new Vector3 (0, 0, -20);
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0, 0, 20);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (-0, 0, -20);
		// Score stars start at the score icon and time stars start at the time icon's position,
		// 697, 544.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i] = Instantiate (mustraZvezdicaScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i] = Instantiate (mustraZvezdicaTime, new Vector3 (697, 544, 0), Quaternion.identity);
		}
		textLevelCompleted.transform.localPosition = new Vector3 (TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0);
		//Klik u prazno
		klikUPrazno = Instantiate (mustraKlikUPrazno, new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
		// Each location gets one click-in-empty object, placed at coordinates held in fields.
		klikUPraznoSkriveneLokacije = Instantiate (mustraKlikUPrazno, new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);
	}

	/// <summary>
	/// Estimates each item name's width as its character count times PROSECNA_SIRINA_SLOVA, for
	/// every index up to UKUPAN_BROJ_PREDMETA. From that estimate it picks a horizontal scale and a
	/// pixel width, both stored per index for GamePlayUcitaj and any other reader.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta ()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			float sirinaIspisaPredmeta = 0;
			string ispisPredmeta = imenaSvihPredmeta[i];
			foreach (char c in ispisPredmeta) {
				sirinaIspisaPredmeta = sirinaIspisaPredmeta + PROSECNA_SIRINA_SLOVA;
			}
			// Above 411.1111 the name is squeezed to fit 333, and its pixel width is capped at
			// SIRINA_ZA_ISPIS_IMENA_PREDMETA. For example, a width of 500 gives a scale of 333 /
			// 500 = 0.666, while a width of 300 keeps the standard scale. An empty name gives a
			// width of 0 and takes the standard branch.
			if (sirinaIspisaPredmeta > 411.1111f) {
				sirinaIspisaPredmetaUPixelima [i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta [i] = 333f / sirinaIspisaPredmeta;
			} else {
				sirinaIspisaPredmetaUPixelima [i] = sirinaIspisaPredmeta;
				scaleIspisaPredmeta [i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}

	/// <summary>
	/// This starts a main-picture zoom. It resets the shared timeOfAnimationZoomIn, which the
	/// hidden-location methods also reset, and raises zumiranjeUkljuceno.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja ()
	{
		timeOfAnimationZoomIn = 0;
		zumiranjeUkljuceno = true;
	}

	/// <summary>
	/// This ends a main-picture zoom by saving the current positions into the UVECAN arrays. It
	/// covers main-picture items, points, the port, the port's stars and all 3000 point stars.
	/// Hidden-location items are left to the hidden-location variant.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja ()
	{
		timeOfAnimationZoomIn = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			PREDMET_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPredmeta [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPredmeta [i];
			POEN_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPoen [i];
			POEN_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPoen [i];
		}
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X [i] = trenutnaPozicijaXZvezdiceSkrivenePozadine [i];
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y [i] = trenutnaPozicijaYZvezdiceSkrivenePozadine [i];
		}
		for (int i = 0; i < 3000; i++) {
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
		}
		// The centre is copied before it is zeroed; in the reverse order, the UVECAN value would
		// always be 0.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;
		zumiranjeUkljuceno = false;
	}

	public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija ()
	{
		timeOfAnimationZoomIn = 0;
		zumiranjeUkljucenoSkrivenaLokacija = true;
	}

	/// <summary>
	/// This is the hidden-location counterpart. It saves only indexes from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, and the
	/// hidden background's centre, before zeroing that centre.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija ()
	{
		timeOfAnimationZoomIn = 0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPredmeta [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPredmeta [i];
			POEN_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPoen [i];
			POEN_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPoen [i];
		}
		skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
		skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;
		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;
		zumiranjeUkljucenoSkrivenaLokacija = false;
	}

	/// <summary>
	/// Shows the main-picture gameplay objects and resets the text positions. It hides
	/// zoomInSkrivenaLokacija and all hint stars, and decides each item and cheat circle from the
	/// currentPlayer arrays. It clears watchOutJeAktiviran.
	/// </summary>
	public void LevelAktiviraj (bool cheatOn, int cheatOnSwitch)
	{
		textScore.transform.localPosition = new Vector3 (-887, 491, 0);
		textTime.transform.localPosition = new Vector3 (587, 491, 0);
		var cheatOnPomocni = cheatOn;
		var cheatOnSwitchPomocni = cheatOnSwitch;
		pozadina.SetActive (true);
		portDoSkrivenePozadine.SetActive (true);
		// The port's cheat circle needs cheatOn and a switch value of at least 4, so a value of 3
		// keeps it hidden even with cheatOn set.
		if (cheatOn && cheatOnSwitchPomocni >= 4) {
			krugZaVaranjePortaSkrivenePozadine.SetActive (true);
		} else {
			krugZaVaranjePortaSkrivenePozadine.SetActive (false);
		}
		podlogaZaHint.SetActive (true);
		slikaZaHint.SetActive (true);
		podlogaZaImenaPredmeta.SetActive (true);
		zoomIn.SetActive (true);
		zoomInSkrivenaLokacija.SetActive (false);
		backToMainMenu.SetActive (true);
		score.SetActive (true);
		time.SetActive (true);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// Only a found flag of 1 hides an item; any other value shows it. A cheat circle needs
			// cheatOn, a sought flag of 1 and a found flag of exactly 0.
			if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 1) {
				predmeti [i].SetActive (false);
			} else {
				predmeti [i].SetActive (true);
			}
			if (cheatOnPomocni && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				krugZaVaranje [i].SetActive (true);
			} else {
				krugZaVaranje [i].SetActive (false);
			}
		}
		// The hint object appears only once the charge has reached the total. After
		// PostaviTrenutnoVremePunjenjaHint(false), the charge equals the total, so this check
		// passes.
		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive (true);
		} else {
			hintHint.SetActive (false);
		}
		slikaZaIspisPredmeta.SetActive (true);
		slikaZaOstaleTextoveULevelu.SetActive (true);
		// Hint stars for both locations are hidden on every activation, whatever state they were
		// in before.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [i].SetActive (false);
		}
		watchOutJeAktiviran = false;
	}

	/// <summary>
	/// A new game sets the hint charge to full. A continued game (true) keeps whatever charge is
	/// already stored.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint (bool nastavljaSePrethodnaIgra)
	{
		if (nastavljaSePrethodnaIgra==false) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}
	
}
