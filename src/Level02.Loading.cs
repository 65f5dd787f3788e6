/*
 * Builds a level's scene objects from prefab fields, places them at fixed coordinates, and later
 * switches their visibility and records zoom positions. GamePlayUcitaj creates everything once,
 * usually in pairs: one copy for the main area, and a second "SkrivenaLokacija" copy shifted right
 * by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and often down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The zoom methods come in start/end pairs per area; both
 * pairs reset the shared timeOfAnimationZoomIn. LevelAktiviraj then shows or hides the created
 * objects, so it must run after GamePlayUcitaj or the fields it touches are still unassigned.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour {

	/// <summary>
	/// Creates every level object and must run before LevelAktiviraj or the zoom methods use them.
	/// Object arrays such as predmeti, krugZaVaranje and prikazZvezdicaPoen must already be
	/// allocated with enough slots.
	/// </summary>
	public void GamePlayUcitaj() {

		// Runs before anything is instantiated, ahead of the PREDMET_KOORDINATA arrays being read
		// below.
		PreuzmiPocetnePozicijePredmeta();

		// Must precede the name-label loop further down, which reads scaleIspisaPredmeta as filled
		// here.
		PostaviSkaliranjeIspisaPredmeta();

		pozadina = Instantiate (mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		// The hint backdrop, the hint button and slikaZaHint all share (-927, -512), so they stack
		// in one spot.
		podlogaZaHint = Instantiate (mustraPodlogaZaHint, new Vector3(-927.0f, -512.0f, 0), Quaternion.identity);

		hintHint = Instantiate (mustraHint [0], new Vector3(-927.0f, -512.0f, 0), Quaternion.identity);

		podlogaZaImenaPredmeta = Instantiate (mustraPodlogaZaImenaPredmeta, new Vector3(0, -480, 0), Quaternion.identity);
		// zoomIn and zoomInSkrivenaLokacija come from the same prefab at the same spot;
		// LevelAktiviraj enables only zoomIn.
		zoomIn = Instantiate (mustraZoomIn [0], new Vector3(928.0f, -480.0f, 0), Quaternion.identity);
		zoomInSkrivenaLokacija = Instantiate (mustraZoomIn [0], new Vector3(928.0f, -480.0f, 0), Quaternion.identity);
		backToMainMenu = Instantiate (mustraBackToMainMenu [0], new Vector3(928.0f, -544.0f, 0), Quaternion.identity);

		// Score counter shares its x with the score stars created near the end, so those stars
		// start at the counter.
		score = Instantiate (mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		// The same offset is set again in LevelAktiviraj.
		textScore.transform.localPosition = new Vector3(-887.0f, 491.0f, 0);

		time = Instantiate (mustraTime, new Vector3(697.0f, 544, 0), Quaternion.identity);
		textTime.transform.localPosition = new Vector3(587.0f, 491.0f, 0);
	
		portDoSkrivenePozadine = Instantiate (mustraPortDoSkrivenePozadine [0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
		krugZaVaranjePortaSkrivenePozadine = Instantiate (mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);

		skrivenaPozadina = Instantiate (mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
		okvirSkrivenePozadine = Instantiate (mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);

		// Every port star starts exactly on the port, at PORT_DO_SKRIVENE_POZADINE coordinates.
		for (int zvezdiceSkrivePoz = 0; zvezdiceSkrivePoz < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; zvezdiceSkrivePoz++)
			zvezdiceZaPortDoSkrivenePozadine [zvezdiceSkrivePoz] = Instantiate (mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);

		// Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI use their raw
		// coordinates.
		for (int predm = 0; predm < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; predm++)
			predmeti [predm] = Instantiate (mustraPredmeti [predm], new Vector3(PREDMET_KOORDINATA_X[predm], PREDMET_KOORDINATA_Y[predm], 0), Quaternion.identity);

		// Remaining items up to UKUPAN_BROJ_PREDMETA get only an x shift of
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU; their y is not lowered the way the hidden copies
		// of points and dialogs are.
		for (int predm = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; predm < UKUPAN_BROJ_PREDMETA; predm++)
			predmeti [predm] = Instantiate (mustraPredmeti [predm], new Vector3(PREDMET_KOORDINATA_X[predm]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[predm], 0), Quaternion.identity);

		// Draws a krugZaVaranje circle over each main-area item. Here predm is always below the
		// split index, so each circle takes "New Layer 2".
		for (int predm = 0; predm < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; predm++)
		{
			krugZaVaranje [predm] = Instantiate (mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[predm], PREDMET_KOORDINATA_Y[predm], 0), Quaternion.identity);
			if (predm >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				krugZaVaranje [predm].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
			else
				krugZaVaranje [predm].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
		}

		// Same for the second-area items, shifted like the items above. Here predm is always at or
		// above the split, so each circle takes "New Layer 4".
		for (int predm = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; predm < UKUPAN_BROJ_PREDMETA; predm++)
		{
			krugZaVaranje [predm] = Instantiate (mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[predm]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[predm], 0), Quaternion.identity);
			if (predm >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				krugZaVaranje [predm].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
			else
				krugZaVaranje [predm].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
		}

		// Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names are written, each to the
		// ispisPredmeta slot of the same index. Only x is scaled, so long names shrink
		// horizontally without changing height.
		for (int traziSePredm = 0; traziSePredm < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; traziSePredm++) {

			ispisPredmeta [traziSePredm].text = imenaSvihPredmeta [traziSePredm];
			ispisPredmeta [traziSePredm].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[traziSePredm],TEXT_PREDMETA_KOORDINATA_Y[traziSePredm],0);
			ispisPredmeta [traziSePredm].transform.localScale = new Vector3(scaleIspisaPredmeta[traziSePredm],1,1);
		
		}

		// The score text starts empty, while the time text gets the preset stringTimeDveTacke.
		textScore.text = string.Empty;
		textTime.text = stringTimeDveTacke;

		slikaZaHint.transform.localPosition = new Vector3(-927.0f, -512.0f, 0);

		// Eight hint stars per area. Scale is the zoom value times the per-star size, with z scale
		// 0; for example zoom 2 and size 0.5 give 1.
		for (int hintZvezdiceCounter = 0; hintZvezdiceCounter < 8; hintZvezdiceCounter++){

			zvezdicaZaHint[hintZvezdiceCounter] = Instantiate (mustraZvezdicaZaHint, new Vector3(-927.0f, -512.0f, 0), Quaternion.identity);
			zvezdicaZaHint[hintZvezdiceCounter].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[hintZvezdiceCounter], vrednostZumiranja * sizeZvezdiceZaHint[hintZvezdiceCounter], 0);
			// The hidden copy's x is the literal 9073, 10000 right of the main copy, and it scales
			// with vrednostZumiranjaSkrivenaLokacija instead.
			zvezdicaZaHintSkriveneLokacije[hintZvezdiceCounter] = Instantiate (mustraZvezdicaZaHint, new Vector3(9073.0f, -512.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
			zvezdicaZaHintSkriveneLokacije[hintZvezdiceCounter].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[hintZvezdiceCounter], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[hintZvezdiceCounter], 0);

		
		}

		// Only 100, 250 and 400 points pick a distinct display prefab, at indices 0, 1 and 2. Any
		// other value falls back to index 0.
		for (int predm = 0; predm < UKUPAN_BROJ_PREDMETA; predm++)
		{
			int indeksZaPrikazPoena = 0;
			if (brojPoenaPredmeta [predm] == 100) {
				indeksZaPrikazPoena = 0;
			}
			if (brojPoenaPredmeta [predm] == 250) {
				indeksZaPrikazPoena = 1;
			}
			if (brojPoenaPredmeta [predm] == 400) {
				indeksZaPrikazPoena = 2;
			}
			prikazPoena [predm] = Instantiate (mustraPrikazPoena [indeksZaPrikazPoena], new Vector3(POEN_KOORDINATA_X[predm], POEN_KOORDINATA_Y[predm], 0), Quaternion.identity);
			// Each points popup also gets a second-area copy, shifted in x and lowered by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			prikazPoenaSkrivenaLokacija [predm] = Instantiate (mustraPrikazPoena [indeksZaPrikazPoena], new Vector3(POEN_KOORDINATA_X[predm]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[predm]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		}

		// Pre-creates 3000 point stars per area, all at the origin with z 1.
		// PostaviKrajnjuPozicjiuElemenataZumiranja copies 3000 positions too, so both counts must
		// stay equal to the array sizes.
		for (int zvezdicaPoen = 0; zvezdicaPoen < 3000; zvezdicaPoen++)
		{
			prikazZvezdicaPoen [zvezdicaPoen] = Instantiate (mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
			prikazZvezdicaPoenSkrivenaLokacija [zvezdicaPoen] = Instantiate (mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
		}

		zanimacijaLeptir = Instantiate (mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);
		zanimacijaLeptirBlue = Instantiate (mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

		// LEAVE CURRENT LEVEL
		leaveCurrentLevelPozadina = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		// Each dialog's second-area copy uses the same prefab, shifted right and down like the
		// points popups.
		leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		leaveCurrentLevelYes = Instantiate (mustraLeaveCurrentLevelYes [0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
		// Some second-area x positions are literals, 10000 right of the main ones, rather than
		// sums with POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
		leaveCurrentLevelYesSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelYes [0], new Vector3(9865.0f, -160-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		leaveCurrentLevelNo = Instantiate (mustraLeaveCurrentLevelNo [0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);
		leaveCurrentLevelNoSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelNo [0], new Vector3(10135.0f, -160-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		// TIME'S UP
		timesUpPozadina = Instantiate (mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		timesUpPozadinaSkrivenaLokacija = Instantiate (mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		timesUpTryAgain = Instantiate (mustraTimesUpTryAgain [0], new Vector3(0, -190, 0), Quaternion.identity);
		timesUpTryAgainSkrivenaLokacija = Instantiate (mustraTimesUpTryAgain [0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		// LEVEL FINISHED
		levelFinishedPozadina = Instantiate (mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
		// Level-finished screens get only a main-area copy.
		levelFinishedContinue = Instantiate (mustraLevelFinishedContinue [0], new Vector3(0, -190, 0), Quaternion.identity);

		// WATCH OUT
		watchOutPozadina = Instantiate (mustraWatchOutPozadina, new Vector3(687.0f, 50.0f, 0), Quaternion.identity);
		watchOutPozadinaSkrivenaLokacija = Instantiate (mustraWatchOutPozadina, new Vector3(10687.0f, 50.0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		watchOutOK = Instantiate (mustraWatchOutOK [0], new Vector3(687.0f, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
		watchOutOKSkrivenaLokacija = Instantiate (mustraWatchOutOK [0], new Vector3(10687.0f, WATCH_OUT_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		watchOutStrelica = Instantiate (mustraWatchOutStrelica, new Vector3(697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
		// Both arrows are turned 180 degrees about z, so they point the opposite way from the
		// prefab.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
		watchOutStrelicaSkrivenaLokacija = Instantiate (mustraWatchOutStrelica, new Vector3(10697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
		watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);



		// RELAXED MODE
		relaxedModePozadina = Instantiate (mustraRelaxedModePozadina, new Vector3(597.0f, 50.0f, 0), Quaternion.identity);
		relaxedModePozadinaSkrivenaLokacija = Instantiate (mustraRelaxedModePozadina, new Vector3(10597.0f, 50.0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		relaxedModeOK = Instantiate (mustraRelaxedModeOK [0], new Vector3(597.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
		relaxedModeOKSkrivenaLokacija = Instantiate (mustraRelaxedModeOK [0], new Vector3(10597.0f, RELAXED_MODE_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);

		// The second-area toggle is a sprite object lifted by an extra 42 units; its sprite is set
		// from the player's mode just below.
		relaxedModeToggleSkrivenaLokacija = Instantiate (mustraRelaxedModeToggleSkrivenaLokacija [0], new Vector3(10357.0f, RELAXED_MODE_TOGLE_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42.0f, 0), Quaternion.identity);

		levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
		// A mode value of 0 switches both toggles off and shows sprite 0; any other value switches
		// them on and shows sprite 1.
		if (currentPlayerTimedRelaxedMode == 0){
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija [0].GetComponent<SpriteRenderer>().sprite;
		}
		else{
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija [1].GetComponent<SpriteRenderer>().sprite;
		}

		// The middle big star sits at the origin unrotated. Stars 1 and 3 sit at y -40 and tilt
		// +20 and -20 degrees. Each ghost copy below takes the same position and tilt as its star.
		zvezdica1Velika = Instantiate (mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0), Quaternion.identity);
		zvezdica2Velika = Instantiate (mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
		zvezdica3Velika = Instantiate (mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0), Quaternion.identity);

		zvezdica1VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0), Quaternion.identity);
		zvezdica2VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
		zvezdica3VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0), Quaternion.identity);

		zvezdica1Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -20.0f);

		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0.0f, 0.0f, -20.0f);

		// Score stars start on the score counter and time stars on the time counter at (697, 544).
		for (int zvezdicaScoreBrojac = 0; zvezdicaScoreBrojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; zvezdicaScoreBrojac++)
			zvezdicaScore [zvezdicaScoreBrojac] = Instantiate (mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
		
		for (int zvezdicaTimeBrojac = 0; zvezdicaTimeBrojac < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; zvezdicaTimeBrojac++)
			zvezdicaTime [zvezdicaTimeBrojac] = Instantiate (mustraZvezdicaTime, new Vector3(697.0f, 544, 0), Quaternion.identity);


		textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115.0f, 0);

		// One klikUPrazno object per area, placed from the klikUPrazno coordinate fields.
		klikUPrazno = Instantiate (mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
		klikUPraznoSkriveneLokacije = Instantiate (mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);


	}

	/// <summary>
	/// Estimates each name's width as character count times PROSECNA_SIRINA_SLOVA. Above 411.1111
	/// the stored width becomes SIRINA_ZA_ISPIS_IMENA_PREDMETA and the scale becomes 333 divided by
	/// the estimate; for example an estimate of 500 gives 0.666. Otherwise the estimate is stored
	/// as the width and the scale is STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA. An empty name estimates 0
	/// and takes the standard branch. It covers all UKUPAN_BROJ_PREDMETA names, so
	/// imenaSvihPredmeta must hold at least that many.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta() {

		for (int ssp = 0; ssp < UKUPAN_BROJ_PREDMETA; ssp++) {

			float izracunataDuzinaIspisaPredmeta = 0.0f;
			string trenutniIspis = imenaSvihPredmeta [ssp];
			foreach (char slovo in trenutniIspis){
				izracunataDuzinaIspisaPredmeta += PROSECNA_SIRINA_SLOVA;
			}

			if (izracunataDuzinaIspisaPredmeta > 411.1111f) {
				sirinaIspisaPredmetaUPixelima [ssp] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta [ssp] = 333.0f / izracunataDuzinaIspisaPredmeta;
			} else {
				sirinaIspisaPredmetaUPixelima [ssp] = izracunataDuzinaIspisaPredmeta;
				scaleIspisaPredmeta [ssp] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}

	}

	/// <summary>
	/// Starts a main-area zoom by clearing the shared animation timer and raising
	/// zumiranjeUkljuceno.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranja() {

		timeOfAnimationZoomIn = 0.0f;

		zumiranjeUkljuceno = true;

	}

	/// <summary>
	/// Ends a main-area zoom: stores the current positions of main-area items, points, the port,
	/// port stars and all 3000 point stars into the UVECAN arrays, then clears the timer and the
	/// flag.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranja() {

		timeOfAnimationZoomIn = 0.0f;

		for (int npp = 0; npp < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; npp++){
		
			PREDMET_UVECAN_KOORDINATA_X[npp] = aktuelnaPozicijaXPredmeta[npp];
			PREDMET_UVECAN_KOORDINATA_Y[npp] = aktuelnaPozicijaYPredmeta[npp];

			POEN_UVECAN_KOORDINATA_X[npp] = aktuelnaPozicijaXPoen[npp];
			POEN_UVECAN_KOORDINATA_Y[npp] = aktuelnaPozicijaYPoen[npp];

		}

		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

		for (int zsp = 0; zsp < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; zsp++)
		{
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[zsp] = trenutnaPozicijaXZvezdiceSkrivenePozadine[zsp];
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[zsp] = trenutnaPozicijaYZvezdiceSkrivenePozadine[zsp];

		}

		for (int zpp = 0; zpp < 3000; zpp++)
		{
			ZVEZDICA_POEN_UVECAN_KOORDINATA_X[zpp] = aktuelnaPozicijaXZvezdicaPoen[zpp];
			ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[zpp] = aktuelnaPozicijaYZvezdicaPoen[zpp];
		}

		// The centre must be saved into the Uvecan fields before being zeroed; swapping these
		// steps would store 0.
		pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
		pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;

		zumiranjeUkljuceno = false;

	}


	/// <summary>
	/// Second-area counterpart of the start method; it shares timeOfAnimationZoomIn with the main
	/// area.
	/// </summary>
	public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
		
		timeOfAnimationZoomIn = 0.0f;
		
		zumiranjeUkljucenoSkrivenaLokacija = true;
		
	}
	
	/// <summary>
	/// Stores only the second-area item and point positions, indices from the split up to
	/// UKUPAN_BROJ_PREDMETA, plus the second-area centre. Port and star positions are not copied
	/// here.
	/// </summary>
	public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
	{
		
		timeOfAnimationZoomIn = 0.0f;
		
		for (int npp = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; npp < UKUPAN_BROJ_PREDMETA; npp++){
			
			PREDMET_UVECAN_KOORDINATA_X[npp] = aktuelnaPozicijaXPredmeta[npp];
			PREDMET_UVECAN_KOORDINATA_Y[npp] = aktuelnaPozicijaYPredmeta[npp];

			POEN_UVECAN_KOORDINATA_X[npp] = aktuelnaPozicijaXPoen[npp];
			POEN_UVECAN_KOORDINATA_Y[npp] = aktuelnaPozicijaYPoen[npp];

		}
		
		// Same save-then-zero order as the main-area version.
		skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
		skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;
		
		skrivenaPozadinaCentarXOsa = 0.0f;
		skrivenaPozadinaCentarYOsa = 0.0f;
		
		zumiranjeUkljucenoSkrivenaLokacija = false;
		
	}

	/// <summary>
	/// Makes the main-area elements visible for play and hides the second-area zoom button. cheatOn
	/// with cheatOnSwitch of 4 or more reveals the port circle.
	/// </summary>
	public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch) {

		textScore.transform.localPosition = new Vector3(-887.0f, 491.0f, 0);
		textTime.transform.localPosition = new Vector3(587.0f, 491.0f, 0);

		bool aktivirajCheatModLevelCompleted = cheatOn;
		int brojPritiskaNaPort = cheatOnSwitch;

		pozadina.SetActive (true);

		portDoSkrivenePozadine.SetActive (true);

		if (cheatOn && brojPritiskaNaPort >= 4)
			krugZaVaranjePortaSkrivenePozadine.SetActive (true);
		else
			krugZaVaranjePortaSkrivenePozadine.SetActive (false);



		podlogaZaHint.SetActive (true);
		slikaZaHint.SetActive (true);
		podlogaZaImenaPredmeta.SetActive (true);
		zoomIn.SetActive (true);
		zoomInSkrivenaLokacija.SetActive (false);
		backToMainMenu.SetActive (true);
		score.SetActive (true);
		time.SetActive (true);
		// An item whose found flag is 1 stays hidden; any other value shows it.
		for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; predmet++)
			if (currentPlayerDaLiJeNadjenDatiPredmet [predmet] == 1) {
				predmeti [predmet].SetActive (false);
			} else {
				predmeti [predmet].SetActive (true);
			}

		// CHEAT_ON
		for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; predmet++)
			if (aktivirajCheatModLevelCompleted == true && currentPlayerDaLiSeTraziDatiPredmet [predmet] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [predmet] == 0) {
				krugZaVaranje [predmet].SetActive (true);
			} else {
				krugZaVaranje [predmet].SetActive (false);
			}

		// The hint button appears only once the charge has reached UKUPNO_VREME_PUNJENJA_HINT.
		if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive (true);
		} else {
			hintHint.SetActive (false);
		}
		slikaZaIspisPredmeta.SetActive (true);
		slikaZaOstaleTextoveULevelu.SetActive (true);

		// All eight hint stars in both areas start hidden on every activation.
		for (int hintZvezdice = 0; hintZvezdice < 8; hintZvezdice++)
		{
			zvezdicaZaHint [hintZvezdice].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [hintZvezdice].SetActive (false);
		}

		watchOutJeAktiviran = false;

	}

	/// <summary>
	/// For a fresh game the hint charge is filled, so LevelAktiviraj shows the hint button at once
	/// if this runs first. A continued game keeps its current charge.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
		if (nastavljaSePrethodnaIgra == false)
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
	}

}
