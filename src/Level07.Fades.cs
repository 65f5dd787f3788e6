/*
 * Controls the visibility of a level's scene objects and their per-frame fade animations.
 * LevelDeaktiviraj hides objects with SetActive(false), and LevelZatamni makes them transparent
 * black. The fade methods recolor them once per frame from a shared clock, timeOfAnimationFadeIn,
 * and return true once their duration has passed, so a caller keeps calling one until it returns
 * true. SetTimeOfAnimationFadeInToZero must run before each new fade, because every fade method
 * only adds Time.deltaTime to that clock. The names of searched-for items use a separate staggered
 * fade with a scale pop, and cheatOn decides how names of already found items are drawn.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour {
	//U ovu metodu ide DEACTIVATE SVIH ELEMENATA U LEVELU
	public void LevelDeaktiviraj(){
		//Deaktiviranje 100% svih elemenata u levelu
		pozadina.SetActive (false);

		// Turns the level off by active state only: no material color is touched, so alpha set by
		// an earlier fade stays until LevelZatamni or a fade method overwrites it.
		podlogaZaHint.SetActive (false);
		hintHint.SetActive (false);
		podlogaZaImenaPredmeta.SetActive (false);
		zoomIn.SetActive (false);
		zoomInSkrivenaLokacija.SetActive (false);
		backToMainMenu.SetActive (false);
		score.SetActive (false);
		time.SetActive (false);
		portDoSkrivenePozadine.SetActive (false);
		krugZaVaranjePortaSkrivenePozadine.SetActive (false);
		skrivenaPozadina.SetActive (false);
		okvirSkrivenePozadine.SetActive (false);
		// The star array must hold at least MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE entries, or this
		// loop throws IndexOutOfRangeException.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].SetActive (false);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].SetActive (false);
			// Any sortingOrder changed elsewhere is put back to 1 here, so the next activation
			// starts from the same draw order.
			predmeti [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje [i].SetActive (false);
		}
		slikaZaIspisPredmeta.SetActive (false);
		slikaZaOstaleTextoveULevelu.SetActive (false);
		slikaZaHint.SetActive (false);
		// The count of 8 hint stars is a literal repeated in LevelZatamni and in the fade methods,
		// and both star arrays must hold at least 8 entries.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].SetActive (false);
			zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 1;
			zvezdicaZaHintSkriveneLokacije [i].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		// Both score-display arrays are indexed up to UKUPAN_BROJ_PREDMETA, so each must be at
		// least that long.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].SetActive (false);
			prikazPoenaSkrivenaLokacija [i].SetActive (false);
			prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 1;
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		// The 3000 point-star objects per array match the literal in LevelFadeOut, so a change to
		// the count has to be made in both places and in the array sizes.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen [i].SetActive (false);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
		}
		zanimacijaLeptir.SetActive (false);
		zanimacijaLeptirBlue.SetActive (false);
	
		//Potergiane prozora za napustanje trenutnog LEVELA
		leaveCurrentLevelPozadina.SetActive(false);
		// Most dialogs exist twice, as a main-scene object and a SkrivenaLokacija copy, and both
		// copies are hidden together.
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive (false);

		//Potegnuti prozor za vreme isteklo u trenutnom levelu
		timesUpPozadina.SetActive (false);
		timesUpPozadinaSkrivenaLokacija.SetActive (false);
		timesUpTryAgain.SetActive(false);
		timesUpTryAgainSkrivenaLokacija.SetActive(false);

		//Potegnuti prozor za continue after level completed
		levelFinishedPozadina.SetActive(false);
		// The level-finished dialog has a single copy, unlike the paired dialogs around it.
		levelFinishedContinue.SetActive(false);

		//Watch out message on first level
		watchOutPozadina.SetActive (false);
		watchOutPozadinaSkrivenaLokacija.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutOKSkrivenaLokacija.SetActive (false);
		watchOutStrelica.SetActive (false);
		watchOutStrelicaSkrivenaLokacija.SetActive (false);

		//SKINUT PROZOR ZA RELAXED/FIXED TIME MODE
		relaxedModePozadina.SetActive(false);
		relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive (false);
		relaxedModeOKSkrivenaLokacija.SetActive (false);
		relaxedModeToggleSkrivenaLokacija.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive (false);

		//DEACTIVIRANJE SVIH ZVEZDICA KOJE SLUZE ZA ANIMACIJU ZVEZDICA PRI PROZORU LEVEL COMPLETED
		zvezdica1Velika.SetActive(false);
		// The Ghost variants of the three large stars are hidden along with the stars themselves.
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		// The score and time star arrays must be at least as long as their MAX constants.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i].SetActive(false);
		}
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i].SetActive(false);
		}
		slikaZaTextLevelCompleted.SetActive(false);

		//DEACTIVIRNJE MENIJA
		slikaZaMenijeULevelu.SetActive(false);
		// Hides the in-level menu images for both locations, together with the klikUPrazno objects
		// of both.
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}

	/// <summary>
	/// Resets the clock shared by all fade methods. Without this call, a fade would start from the
	/// previous fade's elapsed time and could report itself finished on its first frame.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero() {
		timeOfAnimationFadeIn = 0.0f;
		// The per-name clocks are read only by LevelFadeInImenaPredmeta, where they drive the
		// scale pop, so a name fade needs them at zero as well.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta [i] = 0.0f;
		}
	}

	/// <summary>
	/// Sets colors to (0,0,0,0), fully transparent black, so a following fade-in starts from
	/// nothing. Active state is left unchanged, and the score displays and butterflies are not
	/// touched here.
	/// </summary>
	public void LevelZatamni() {
		//Zatamnjenje 0% svih elemenata u levelu
		pozadina.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		hintHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		score.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		time.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}

		//Slike u okviru za hint
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (0, 0, 0, 0);
		}
		// Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI items and circles are
		// darkened here, while LevelDeaktiviraj and the fades cover all UKUPAN_BROJ_PREDMETA.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			krugZaVaranje[i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Item names are indexed by search slot (0 to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE - 1),
			// not by item index.
			ispisPredmeta [i].color = new Color (0, 0, 0, 0);
		}

		//Zatamnjenja zvezdicaZaHint i zvezdicaZaHintSkriveneLokacije
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}

		//Zatamnjenje texta score i texta time
		textScore.color = new Color (0, 0, 0, 0);
		// Score and time text get alpha 0 as well, so they fade in together with the sprites.
		textTime.color = new Color (0, 0, 0, 0);
	}


	/// <summary>
	/// Fades every element, item names included, linearly from pocetnaVrednost toward
	/// krajnjaVrednost over 0.25 s of the shared clock, and returns true once that time has passed.
	/// It is called once per frame.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost) {

		bool cheatOnBool = cheatOn;
		bool daLiJeZavrsiloFadeOut = false;
		float fadeInAlpha, fadeInAlphaZaImeWords;
		float PocetnaVrednost = pocetnaVrednost;
		float KrajnjaVrednost = krajnjaVrednost;
		// Each call adds this frame's delta, so the ramp's progress depends on real time rather
		// than on the number of calls.
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example: pocetnaVrednost 0.5, krajnjaVrednost 1 and a clock of 0.1 s give 0.5 + 0.5 *
		// 0.4 = 0.7. At 0.25 s the value reaches krajnjaVrednost.
		fadeInAlpha = PocetnaVrednost + ((KrajnjaVrednost - PocetnaVrednost) * timeOfAnimationFadeIn/0.25f);
		// Only the upper bound of 1 is enforced here. There is no clamp at krajnjaVrednost or at
		// 0.
		if (fadeInAlpha > 1.0f) {
			fadeInAlpha = 1.0f;
		}
		fadeInAlphaZaImeWords = fadeInAlpha;
		// The flag turns true on the first frame after 0.25 s. That frame still applies colors, so
		// the last step is drawn before the caller moves on.
		if (timeOfAnimationFadeIn > 0.25f) {
			daLiJeZavrsiloFadeOut = true;
		}

		// RGB is set equal to alpha, so sprites brighten from black to their full texture color
		// while becoming opaque.
		pozadina.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		hintHint.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		score.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		time.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}
		//Slike u okviru za hint
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}
		// The texts keep white RGB and change only alpha, unlike the sprites, which also darken.
		textScore.color = new Color (1, 1, 1, fadeInAlphaZaImeWords);
		textTime.color = new Color (1, 1, 1, fadeInAlphaZaImeWords);


		// Score displays of items in the main picture are faded through prikazPoena, and those of
		// the remaining items through prikazPoenaSkrivenaLokacija. Each index range touches only
		// one array.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}
		for (int i = 0; i < 8; i++) {
			// Each hint star keeps its own transparency: a star with alphaZvezdiceZaHint 0.5
			// reaches at most alpha 0.5 at the end of the fade.
			float alphaZaHint = (fadeInAlphaZaImeWords) * alphaZvezdiceZaHint[i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, alphaZaHint);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, alphaZaHint);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// With cheatOn, found items' names turn red and the others white. Without it, found
			// names are fully transparent, so only items still to find are listed.
			if (cheatOnBool) {
				if((currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)){
					ispisPredmeta [i].color = new Color (1, 0, 0, fadeInAlphaZaImeWords);
					// Only the base width from scaleIspisaPredmeta is applied here, with height 1.
					// There is no pop animation, unlike LevelFadeInImenaPredmeta.
					ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}else{
					ispisPredmeta [i].color = new Color (1, 1, 1, fadeInAlphaZaImeWords);
					ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}
			} else {
				if((currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)){
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);
					ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}else{
					ispisPredmeta [i].color = new Color (1, 1, 1, fadeInAlphaZaImeWords);
					ispisPredmeta [i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}
			}
		}

		//LEPTIRI I ANIMACIJA
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		// Both butterfly animations follow the same ramp as the scene.
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);

		return daLiJeZavrsiloFadeOut;
	}


	/// <summary>
	/// Ramps everything except the item names from 0 to 1 over 0.25 s. For example, a clock of
	/// 0.125 s gives 0.5. Names are left to LevelFadeInImenaPredmeta, which can run afterwards on a
	/// freshly reset clock.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn){

		bool daLiJeZavrsiloFadeOut = false;
		float fadeInAlpha, fadeInAlphaZaImeWords;
		timeOfAnimationFadeIn += Time.deltaTime;
		fadeInAlpha = (timeOfAnimationFadeIn/0.25f);
		if (fadeInAlpha > 1.0f) {
			fadeInAlpha = 1.0f;
		}
		fadeInAlphaZaImeWords = fadeInAlpha;
		// Returns true on the first frame after 0.25 s on the shared clock.
		if (timeOfAnimationFadeIn > 0.25f) {
			daLiJeZavrsiloFadeOut = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		hintHint.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		score.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		time.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}

		//Slike u okviru za hint
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}
		textScore.color = new Color (1, 1, 1, fadeInAlphaZaImeWords);
		textTime.color = new Color (1, 1, 1, fadeInAlphaZaImeWords);

		// Unlike LevelFadeInAll, both score-display arrays are faded across every item index.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		}
		for (int i = 0; i < 8; i++) {
			float alphaZaHint = (fadeInAlphaZaImeWords) * alphaZvezdiceZaHint[i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, alphaZaHint);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, alphaZaHint);
		}

		//LEPTIRI I ANIMACIJA
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (fadeInAlpha, fadeInAlpha, fadeInAlpha, fadeInAlphaZaImeWords);


		return daLiJeZavrsiloFadeOut;
	}

	/// <summary>
	/// Fades the item names in one after another, each starting 0.05 s after the previous slot, and
	/// gives each a scale pop. Returns true once the shared clock passes about 1.8 s.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn) {

		bool daLiJeZavrsiloFadeOut = false;
		bool cheatOnBool = cheatOn;

		// These scratch arrays are rebuilt on every call and are sized by the number of
		// searched-for slots.
		float[] fadeInAlphaTextsIndividually = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] fadeInAlphaZaImeWordsTextsIndividually = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] scaleZaImeWordsTextsIndvidually = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		timeOfAnimationFadeIn += Time.deltaTime;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// A name's own clock starts only once the shared clock has reached its offset: for
			// slot 3 that is 0.15 s. The frame that crosses the offset adds its full delta.
			if ((timeOfAnimationFadeIn - i * 0.05f) >= 0) {
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Example: slot 2 starts at 0.1 s. At 0.1 s plus half of
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA its alpha is 0.5. Before its start
			// the value is negative and is clamped to 0.
			fadeInAlphaTextsIndividually [i] = (timeOfAnimationFadeIn - (float)i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (fadeInAlphaTextsIndividually [i] < 0) {
				fadeInAlphaTextsIndividually [i] = 0;
			}
			if (fadeInAlphaTextsIndividually [i] > 1) {
				fadeInAlphaTextsIndividually [i] = 1;
			}
			fadeInAlphaZaImeWordsTextsIndividually [i] = fadeInAlphaTextsIndividually [i];
		}

		// The end time is a fixed 1.8000001 s on the shared clock. It does not depend on the
		// number of names or on UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			daLiJeZavrsiloFadeOut = true;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			scaleZaImeWordsTextsIndvidually [i] = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// For the first 0.72 s of a name's own clock, the scale grows from 0.8 by 0.5 per
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. After that it starts at
			// UVECANJE_ZVEZDICE123 and shrinks by 0.1 per 0.4 × that time, never going below 1.
			if ((timeZaIspisImenaPredmeta [i]) < 0.72f) {
				scaleZaImeWordsTextsIndvidually [i] = 0.8f + (0.5f * (timeZaIspisImenaPredmeta [i]) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
			} else {
				scaleZaImeWordsTextsIndvidually [i] = UVECANJE_ZVEZDICE123 - (0.1f * (timeZaIspisImenaPredmeta [i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
				if (scaleZaImeWordsTextsIndvidually [i] < 1.0f) {
					scaleZaImeWordsTextsIndvidually [i] = 1.0f;
				}
			}
		}

		// On the finishing frame every name is forced to scale 1, so the names end at their base
		// size whatever phase each had reached.
		if (daLiJeZavrsiloFadeOut) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				scaleZaImeWordsTextsIndvidually [i] = 1;
			}
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnBool) {
				if((currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)){
					ispisPredmeta [i].color = new Color (1, 0, 0, fadeInAlphaZaImeWordsTextsIndividually [i]);
					// Width combines the pop scale with the slot's base width scaleIspisaPredmeta,
					// while height uses the pop scale alone.
					ispisPredmeta [i].transform.localScale = new Vector3(scaleZaImeWordsTextsIndvidually[i] * scaleIspisaPredmeta[i], scaleZaImeWordsTextsIndvidually[i], 1);
				}else{
					ispisPredmeta [i].color = new Color (1, 1, 1, fadeInAlphaZaImeWordsTextsIndividually [i]);
					ispisPredmeta [i].transform.localScale = new Vector3(scaleZaImeWordsTextsIndvidually[i] * scaleIspisaPredmeta[i], scaleZaImeWordsTextsIndvidually[i],1);
				}
			} else {
				if((currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)){
					// With cheatOn false, found names stay transparent but are still scaled, so
					// their transform matches the others.
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);
					ispisPredmeta [i].transform.localScale = new Vector3(scaleZaImeWordsTextsIndvidually[i] * scaleIspisaPredmeta[i], scaleZaImeWordsTextsIndvidually[i],1);
				}else{
					ispisPredmeta [i].color = new Color (1, 1, 1, fadeInAlphaZaImeWordsTextsIndividually [i]);
					ispisPredmeta [i].transform.localScale = new Vector3(scaleZaImeWordsTextsIndvidually[i] * scaleIspisaPredmeta[i], scaleZaImeWordsTextsIndvidually[i], 1);
				}
			}
		}	

		return daLiJeZavrsiloFadeOut;
	}


	/// <summary>
	/// Fades everything from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over
	/// 0.25 s of the shared clock, using the same value for RGB and alpha. Returns true after 0.25
	/// s.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {

		bool cheatOnBool = cheatOn;
		bool daLiJeZavrsiloFadeOut = false;
		float fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords;
		float PocetnaVrednostZatamnjenja = pocetnaVrednostZatamnjenja;
		float KrajnjaVrednostZatamnjenja = krajnjaVrednostZatamnjenja;
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example: start 1, end 0.3 and a clock of 0.125 s give 1 - 0.7 * 0.5 = 0.65. From 0.25 s
		// on, the value stays at 0.3.
		fadeOutZatamnjenjeAlpha = PocetnaVrednostZatamnjenja - ((PocetnaVrednostZatamnjenja - KrajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn/0.25f);
		// The value is held at the target and then at 0, so a target below 0 still ends at 0.
		if (fadeOutZatamnjenjeAlpha < KrajnjaVrednostZatamnjenja) {
			fadeOutZatamnjenjeAlpha = KrajnjaVrednostZatamnjenja;
		}
		if (fadeOutZatamnjenjeAlpha < 0) {
			fadeOutZatamnjenjeAlpha = 0;
		}

		fadeOutZatamnjenjeAlphaZaImeWords = fadeOutZatamnjenjeAlpha;
		if (timeOfAnimationFadeIn > 0.25f) {
			daLiJeZavrsiloFadeOut = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		hintHint.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		score.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		time.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
			// A cheat circle is recolored only when cheatOn is set and the item at index i is
			// searched for but not yet found. Otherwise its color is left as it was. These player
			// arrays are indexed directly by item index here, while the names below go through
			// nizIndexaDaLiSeTraziDatiPredmet.
			if (cheatOnBool && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
			}
		}

		//Slike u okviru za hint
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		}
		//Zatamnjenja zvezdicaZaHint i zvezdicaZaHintSkriveneLokacije
		for (int i = 0; i < 8; i++) {
			// This first pass gives the hint stars the full fade alpha. The loop further down
			// overwrites them with alpha scaled by alphaZvezdiceZaHint, and that later value is
			// the one drawn.
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		}

		//IMENA PREDMETA
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Name colors follow the same cheatOn rules as in LevelFadeInAll, but name scale is
			// not changed here.
			if (cheatOnBool) {
				if((currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)){
					ispisPredmeta [i].color = new Color (1, 0, 0, fadeOutZatamnjenjeAlphaZaImeWords);
				}else{
					ispisPredmeta [i].color = new Color (1, 1, 1, fadeOutZatamnjenjeAlphaZaImeWords);
				}
			} else {
				if((currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)){
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);
				}else{
					ispisPredmeta [i].color = new Color (1, 1, 1, fadeOutZatamnjenjeAlphaZaImeWords);
				}
			}
		}

		textScore.color = new Color (1, 1, 1, fadeOutZatamnjenjeAlphaZaImeWords);
		textTime.color = new Color (1, 1, 1, fadeOutZatamnjenjeAlphaZaImeWords);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Both score-display arrays fade over every item index.
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		}
		for (int i = 0; i < 3000; i++) {
			// Only this method recolors the 3000 point stars. Each keeps its own maximum alpha,
			// ZVEZDICA_POEN_ALPHA[i], scaled by the fade value.
			prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, (fadeOutZatamnjenjeAlphaZaImeWords*ZVEZDICA_POEN_ALPHA[i]));
			prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, (fadeOutZatamnjenjeAlphaZaImeWords*ZVEZDICA_POEN_ALPHA[i]));
		}
		for (int i = 0; i < 8; i++) {
			// The hint-star alpha is recomputed with the per-star factor and replaces the colors
			// set by the earlier loop in this same call.
			float alphaZaHint = (fadeOutZatamnjenjeAlphaZaImeWords) * alphaZvezdiceZaHint[i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, alphaZaHint);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, alphaZaHint);
		}

		//LEPTIRI I ANIMACIJA
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);
		// The butterflies darken along with the rest of the scene.
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlpha, fadeOutZatamnjenjeAlphaZaImeWords);

		// The caller should stop calling once this is true. Further calls keep the value at the
		// clamped target.
		return daLiJeZavrsiloFadeOut;
	}


}
