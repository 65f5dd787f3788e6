/*
 * Drives how the level's objects are shown and hidden. One method switches them all off, one sets
 * their colours to transparent black, and three per-frame fade routines bring them in or take them
 * out. Each fade routine adds Time.deltaTime to the shared timer timeOfAnimationFadeIn on every
 * call and returns true once that timer passes its limit, so a caller keeps calling it once per
 * frame until it returns true. SetTimeOfAnimationFadeInToZero must run before each new fade. One
 * value feeds both the RGB channels and alpha, so a fading object darkens while it turns
 * transparent. Item-name labels are coloured from the cheat flag and from whether the item was
 * found.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour {

	/// <summary>
	/// Switches off every level object, including the hidden-location copies of the menus and
	/// labels. It also puts sortingOrder back to 1 on items, hint stars and point labels, so
	/// whatever draw order they had is dropped.
	/// </summary>
	public void LevelDeaktiviraj()
	{
		pozadina.SetActive (false);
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

		// The loop reads MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE entries, so the star array must hold
		// at least that many; every fade method uses the same count.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].SetActive (false);
		}

		// Each item is hidden and its sortingOrder reset in the same pass; the cheat circles below
		// use the same item count, so both arrays must be at least UKUPAN_BROJ_PREDMETA long.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			predmeti [j].SetActive (false);
			predmeti [j].GetComponent<Renderer> ().sortingOrder = 1;
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			krugZaVaranje [j].SetActive (false);
		}

		slikaZaIspisPredmeta.SetActive (false);
		slikaZaOstaleTextoveULevelu.SetActive (false);
		slikaZaHint.SetActive (false);

		// The count of hint stars is fixed at 8 here and in every fade method, so zvezdicaZaHint
		// and zvezdicaZaHintSkriveneLokacije need at least 8 entries each.
		for (int j = 0; j < 8; j++) {
			zvezdicaZaHint [j].SetActive (false);
			zvezdicaZaHint [j].GetComponent<Renderer> ().sortingOrder = 1;
		}

		for (int j = 0; j < 8; j++) {
			zvezdicaZaHintSkriveneLokacije [j].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [j].GetComponent<Renderer> ().sortingOrder = 1;
		}

		// Both point-label arrays are indexed by item number across all UKUPAN_BROJ_PREDMETA
		// items, for the main picture and the hidden location alike.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoena [j].SetActive (false);
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoenaSkrivenaLokacija [j].SetActive (false);
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoena [j].GetComponent<Renderer> ().sortingOrder = 1;
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoenaSkrivenaLokacija [j].GetComponent<Renderer> ().sortingOrder = 1;
		}

		// The point-star arrays are walked with a fixed length of 3000, the same length
		// LevelFadeOut uses together with ZVEZDICA_POEN_ALPHA, so all three need at least 3000
		// entries.
		for (int j = 0; j < 3000; j++) {
			prikazZvezdicaPoen [j].SetActive (false);
		}

		for (int j = 0; j < 3000; j++) {
			prikazZvezdicaPoenSkrivenaLokacija [j].SetActive (false);
		}

		zanimacijaLeptir.SetActive (false);
		zanimacijaLeptirBlue.SetActive (false);

		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive (false);

		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive (false);

		leaveCurrentLevelNo.SetActive (false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive (false);

		timesUpPozadina.SetActive (false);
		timesUpPozadinaSkrivenaLokacija.SetActive (false);

		timesUpTryAgain.SetActive (false);
		timesUpTryAgainSkrivenaLokacija.SetActive (false);

		levelFinishedPozadina.SetActive (false);

		levelFinishedContinue.SetActive (false);

		watchOutPozadina.SetActive (false);
		watchOutPozadinaSkrivenaLokacija.SetActive (false);

		watchOutOK.SetActive (false);
		watchOutOKSkrivenaLokacija.SetActive (false);

		watchOutStrelica.SetActive (false);
		watchOutStrelicaSkrivenaLokacija.SetActive (false);

		relaxedModePozadina.SetActive (false);
		relaxedModePozadinaSkrivenaLokacija.SetActive (false);

		relaxedModeOK.SetActive (false);
		relaxedModeOKSkrivenaLokacija.SetActive (false);

		relaxedModeToggleSkrivenaLokacija.SetActive (false);

		slikaZaLevelTimedRelaxedMode.SetActive (false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);

		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);

		// The level-completed score and time stars each have their own maximum count constant,
		// which the arrays must match.
		for (int j = 0; j < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; j++) {
			zvezdicaScore [j].SetActive (false);
		}

		for (int j = 0; j < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; j++) {
			zvezdicaTime [j].SetActive (false);
		}

		slikaZaTextLevelCompleted.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);

		klikUPrazno.SetActive (false);
		klikUPraznoSkriveneLokacije.SetActive (false);
	}

	/// <summary>
	/// Resets the shared fade clock and each name label's own clock. Every fade method adds to
	/// timeOfAnimationFadeIn rather than setting it, so without this reset a new fade would start
	/// partway through, or report it is finished on its first frame.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			timeZaIspisImenaPredmeta [j] = 0.0f;
		}
	}

	/// <summary>
	/// Makes the level's visible elements fully transparent black (0,0,0,0) without deactivating
	/// them. They stay in place and can be brought back by one of the fade-in methods. Point labels
	/// and the butterfly animations are not touched here.
	/// </summary>
	public void LevelZatamni()
	{
		pozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		hintHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);

		zoomIn.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);

		backToMainMenu.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		score.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		time.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		for (int j = 0; j < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; j++) {
			zvezdiceZaPortDoSkrivenePozadine [j].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}

		// The shared images field is refilled on every call. GetComponentsInChildren by default
		// returns only active Image components, on slikaZaHint itself and below it.
		images= slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		}

		// Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI items and their cheat
		// circles are blanked; items past that index keep the colour they had.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j++) {
			predmeti[j].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j++) {
			krugZaVaranje[j].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f,0.0f);
		}

		// Name labels are indexed by slot in the search list (UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE),
		// not by item number.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			ispisPredmeta[j].color =  new Color(0.0f, 0.0f, 0.0f,0.0f);
		}

		for (int j = 0; j < 8; j++) {
			zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
			zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}

		textScore.color= new Color(0.0f, 0.0f, 0.0f,0.0f);
		textTime.color= new Color(0.0f, 0.0f, 0.0f,0.0f);
	}

	/// <summary>
	/// Per-frame fade between two brightness values over 0.25 s. It returns false while the fade
	/// runs and true once the shared timer passes 0.25. Name labels get their final, unscaled size
	/// here, with no staggered pop-in.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool cheatOnMethod = cheatOn;
		bool privremeniFadeInBool = false;
		float currentFadeInVrednost;

		float pocetnaVrednostFadeInAlpha = pocetnaVrednost;
		float krajnjaVrednostFadeInAlpha = krajnjaVrednost;

		timeOfAnimationFadeIn += Time.deltaTime;
		// Linear interpolation on the shared timer. For example, with pocetnaVrednost 0.2,
		// krajnjaVrednost 1 and 0.1 s elapsed: 0.2 + 0.8 × 0.1 / 0.25 = 0.52.
		currentFadeInVrednost = pocetnaVrednostFadeInAlpha + (krajnjaVrednostFadeInAlpha - pocetnaVrednostFadeInAlpha) * (timeOfAnimationFadeIn) / 0.25f;
		// Only the upper bound is clamped. Once the timer passes 0.25 the raw value goes beyond
		// krajnjaVrednost, but it is held at 1.0 here.
		if (currentFadeInVrednost > 1.0f)
		{
			currentFadeInVrednost = 1.0f;
		}
		float currentFadeInVrednostAlpha = currentFadeInVrednost;

		// The frame that first crosses 0.25 s still recolours everything with the clamped value
		// and then reports completion, so the last visible state is the clamped end value.
		if(timeOfAnimationFadeIn>0.25f)
		{
			privremeniFadeInBool = true;
		}

		// Renderer.material gives each object its own material instance, so these colour writes
		// affect only that object and not others sharing the asset.
		pozadina.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		hintHint.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		zoomIn.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		backToMainMenu.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		score.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		time.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlpha);

		for (int j = 0; j < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; j++) {
			zvezdiceZaPortDoSkrivenePozadine [j].GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlpha);
		}

		// Unlike LevelZatamni, this covers every item and cheat circle up to UKUPAN_BROJ_PREDMETA,
		// including those outside the main picture.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			predmeti[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
			krugZaVaranje[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		}

		images= slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		}

		// Score and time text stay white; only their alpha follows the fade.
		textScore.color= new Color(1.0f, 1.0f, 1.0f,currentFadeInVrednostAlpha);
		textTime.color= new Color(1.0f, 1.0f, 1.0f,currentFadeInVrednostAlpha);

		// Main-picture point labels come from prikazPoena for indices below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. The next loop takes the remaining
		// indices from the hidden-location array, so each item is recoloured in exactly one of the
		// two arrays.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j++) {
			prikazPoena[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		}

		for (int j = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoenaSkrivenaLokacija[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		}

		for (int j = 0; j < 8; j++) {
			// Each hint star keeps its own opacity relative to the fade. For example, a fade value
			// of 0.6 and an alphaZvezdiceZaHint entry of 0.5 give an alpha of 0.3.
			float currentFadeInVrednostAlphaZvezdice = currentFadeInVrednostAlpha * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlphaZvezdice);
			zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlphaZvezdice);
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			if (cheatOnMethod) {
				// The slot index j is mapped through nizIndexaDaLiSeTraziDatiPredmet to an item
				// index before the found flag is read; a flag of 1 means found.
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [j]] == 1) {
					// With cheating on, names of items already found are drawn red rather than
					// hidden.
					ispisPredmeta [j].color = new Color (1.0f, 0.0f, 0.0f, currentFadeInVrednostAlpha);
					// X scale comes from scaleIspisaPredmeta and Y is 1, so this clears any
					// leftover pop-in scale from LevelFadeInImenaPredmeta.
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleIspisaPredmeta [j], 1.0f, 1.0f);
				} else {
					ispisPredmeta [j].color = new Color (1.0f, 1.0f, 1.0f, currentFadeInVrednostAlpha);
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleIspisaPredmeta [j], 1.0f, 1.0f);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [j]] == 1) {
					// With cheating off, names of found items are made fully transparent whatever
					// the fade value.
					ispisPredmeta [j].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleIspisaPredmeta [j], 1.0f, 1.0f);
				} else {
					ispisPredmeta [j].color = new Color (1.0f, 1.0f, 1.0f, currentFadeInVrednostAlpha);
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleIspisaPredmeta [j], 1.0f, 1.0f);
				}
			}
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		return privremeniFadeInBool;
	}

	/// <summary>
	/// Same 0.25 s ramp as LevelFadeInAll, but fixed from 0 to 1 and leaving the name labels
	/// untouched. That lets LevelFadeInImenaPredmeta animate the labels afterwards on the same
	/// shared timer, once it has been reset.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		bool privremeniFadeInBool = false;

		timeOfAnimationFadeIn += Time.deltaTime;
		// The ramp is timer / 0.25. For example, after 0.1 s it is 0.4, and it is held at 1.0 from
		// 0.25 s on.
		float currentFadeInVrednost = (timeOfAnimationFadeIn) / 0.25f;
		if (currentFadeInVrednost > 1.0f)
		{
			currentFadeInVrednost = 1.0f;
		}
		float currentFadeInVrednostAlpha = currentFadeInVrednost;

		if(timeOfAnimationFadeIn>0.25f)
		{
			privremeniFadeInBool = true;
		}

		pozadina.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		hintHint.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		zoomIn.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		backToMainMenu.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		score.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		time.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlpha);

		for (int j = 0; j < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; j++) {
			zvezdiceZaPortDoSkrivenePozadine [j].GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlpha);
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			predmeti[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
			krugZaVaranje[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		}

		images= slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		}

		textScore.color= new Color(1.0f, 1.0f, 1.0f,currentFadeInVrednostAlpha);
		textTime.color= new Color(1.0f, 1.0f, 1.0f,currentFadeInVrednostAlpha);

		// Both point-label arrays are recoloured for every item here, not split by location as in
		// LevelFadeInAll.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoena[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
			prikazPoenaSkrivenaLokacija[j].GetComponent<Renderer>().material.color = new Color(currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		}

		for (int j = 0; j < 8; j++) {
			float currentFadeInVrednostAlphaZvezdice = currentFadeInVrednostAlpha * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlphaZvezdice);
			zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednostAlphaZvezdice);
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (currentFadeInVrednost, currentFadeInVrednost, currentFadeInVrednost,currentFadeInVrednostAlpha);

		return privremeniFadeInBool;
	}

	/// <summary>
	/// Staggered fade-in of the item-name labels. Slot j starts 0.05 s × j after slot 0, fades over
	/// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, and scales from 0.8 up and back down
	/// to its normal size. It returns true once the shared timer passes 1.8000001 s, whatever the
	/// number of slots.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		bool privremeniFadeInBool = false;
		bool cheatOnMethod = cheatOn;

		// These are scratch arrays, rebuilt on every call. Only timeZaIspisImenaPredmeta carries
		// per-slot state between frames.
		float[] currentFadeInVrednost = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];	
		float[] currentFadeInVrednostAlpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		float[] scaleVrednostUvecavanja = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

		timeOfAnimationFadeIn += Time.deltaTime;

		// A slot's own clock starts on the first frame where the shared timer has reached 0.05 ×
		// j. It gets that frame's full deltaTime, not just the part past the threshold. For
		// example, slot 3 starts counting once the shared timer reaches 0.15 s.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			if(timeOfAnimationFadeIn-j*0.05f<0.0f)
			{
				continue;
			}
			else
			{
				timeZaIspisImenaPredmeta[j] += Time.deltaTime;
			}
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			// A slot's alpha comes from the shared timer minus its delay, not from its own clock.
			// For example, slot 2 at 0.3 s gets (0.3 − 0.1) /
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, clamped to the range 0 to 1.
			currentFadeInVrednost [j] = (timeOfAnimationFadeIn - j*0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (currentFadeInVrednost[j] < 0.0f)
			{
				currentFadeInVrednost[j] = 0.0f;
			}
			if (currentFadeInVrednost[j] > 1.0f)
			{
				currentFadeInVrednost[j] = 1.0f;
			}
			currentFadeInVrednostAlpha[j] = currentFadeInVrednost [j];
		}

		if(timeOfAnimationFadeIn>1.8000001f)
		{
			privremeniFadeInBool = true;
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			scaleVrednostUvecavanja[j]=1.0f;
		}

		// Scale uses each slot's own clock. During the first 0.72 s it grows linearly from 0.8, by
		// 0.5 per UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			if (timeZaIspisImenaPredmeta [j] < 0.72f) {
				scaleVrednostUvecavanja [j] = 0.8f + 0.5f * (timeZaIspisImenaPredmeta [j]) / (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
			} else {
				// After 0.72 s it falls from UVECANJE_ZVEZDICE123 by 0.1 × elapsed ÷ 0.39999998 ÷
				// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. It is floored at 1.0, so a label
				// never ends smaller than its normal size.
				scaleVrednostUvecavanja [j] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta [j] - 0.72f) / (0.39999998f) / (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
				if (scaleVrednostUvecavanja [j] < 1.0f) {
					scaleVrednostUvecavanja [j] = 1.0f;
				}
			}
		}

		// On the frame that reports completion, every slot is forced to scale 1 so no label is
		// left mid-pop.
		if (privremeniFadeInBool) {
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
				scaleVrednostUvecavanja [j] = 1.0f;
			}
		}
			
		// The colour rules match LevelFadeInAll but use per-slot alpha. The pop factor scales Y
		// directly and scales X multiplied by scaleIspisaPredmeta.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			if (cheatOnMethod) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [j]] == 1) {
					ispisPredmeta [j].color = new Color (1.0f, 0.0f, 0.0f, currentFadeInVrednostAlpha [j]);
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleVrednostUvecavanja[j]*scaleIspisaPredmeta[j], scaleVrednostUvecavanja[j], 1.0f);
				} else {
					ispisPredmeta [j].color = new Color (1.0f, 1.0f, 1.0f, currentFadeInVrednostAlpha [j]);
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleVrednostUvecavanja[j]*scaleIspisaPredmeta[j], scaleVrednostUvecavanja[j], 1.0f);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [j]] == 1) {
					ispisPredmeta [j].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleVrednostUvecavanja[j]*scaleIspisaPredmeta[j], scaleVrednostUvecavanja[j], 1.0f);
				} else {
					ispisPredmeta [j].color = new Color (1.0f, 1.0f, 1.0f, currentFadeInVrednostAlpha [j]);
					ispisPredmeta [j].transform.localScale = new Vector3 (scaleVrednostUvecavanja[j]*scaleIspisaPredmeta[j], scaleVrednostUvecavanja[j], 1.0f);
				}
			}
		}

		return privremeniFadeInBool;
	}

	/// <summary>
	/// Per-frame fade from one brightness down to another over 0.25 s, on the same shared timer. It
	/// returns true once the timer passes 0.25. Besides the elements the fade-ins cover, it also
	/// dims the point-star arrays.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool cheatOnMethod = cheatOn;
		bool privremeniFadeOutBool = false;

		float currentFadeOutVrednost;

		float pocetnaVrednostFadeOutZatamnjenja = pocetnaVrednostZatamnjenja;
		float krajnjaVrednostFadeOutZatamnjenja = krajnjaVrednostZatamnjenja;

		timeOfAnimationFadeIn += Time.deltaTime;
		// For example, with start 1, end 0.3 and 0.125 s elapsed: 1 − 0.7 × 0.125 / 0.25 = 0.65.
		currentFadeOutVrednost = pocetnaVrednostFadeOutZatamnjenja - (pocetnaVrednostFadeOutZatamnjenja - krajnjaVrednostFadeOutZatamnjenja) * (timeOfAnimationFadeIn) / 0.25f;
		// The value is held at the target once the ramp overshoots it, and also kept at 0 or above
		// in case the target is negative.
		if (currentFadeOutVrednost < krajnjaVrednostFadeOutZatamnjenja)
		{
			currentFadeOutVrednost = krajnjaVrednostFadeOutZatamnjenja;
		}
		if (currentFadeOutVrednost < 0.0f)
		{
			currentFadeOutVrednost = 0.0f;
		}
		float currentFadeOutVrednostAlfa = currentFadeOutVrednost;

		if(timeOfAnimationFadeIn>0.25f)
		{
			privremeniFadeOutBool = true;
		}

		pozadina.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		hintHint.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);

		zoomIn.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);

		backToMainMenu.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		score.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		time.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfa);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfa);

		for (int j = 0; j < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; j++) {
			zvezdiceZaPortDoSkrivenePozadine [j].GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfa);
		}

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			predmeti[j].GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
			// A cheat circle is dimmed only when cheating is on, the item is being searched for
			// and it is not yet found; all other circles keep their current colour. Here j indexes
			// the item arrays directly, without the slot mapping used for names.
			if(cheatOnMethod && currentPlayerDaLiSeTraziDatiPredmet[j]==1 && currentPlayerDaLiJeNadjenDatiPredmet [j]== 0)
				{
					krugZaVaranje[j].GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
				}
		}

		images= slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		}

		for (int j = 0; j < 8; j++) {
			zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfa);

			zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfa);
		}

		// The name colours follow the same cheat and found rules as the fade-ins; scale is left as
		// it is.
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			if (cheatOnMethod) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [j]] == 1) {
					ispisPredmeta [j].color = new Color (1.0f, 0.0f, 0.0f, currentFadeOutVrednostAlfa);
				} else {
					ispisPredmeta [j].color = new Color (1.0f, 1.0f, 1.0f, currentFadeOutVrednostAlfa);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [j]] == 1) {
					ispisPredmeta [j].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
				} else {
					ispisPredmeta [j].color = new Color (1.0f, 1.0f, 1.0f, currentFadeOutVrednostAlfa);
				}
			}
		}

		textScore.color= new Color(1.0f, 1.0f, 1.0f,currentFadeOutVrednostAlfa);
		textTime.color= new Color(1.0f, 1.0f, 1.0f,currentFadeOutVrednostAlfa);

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
			prikazPoena[j].GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
			prikazPoenaSkrivenaLokacija[j].GetComponent<Renderer>().material.color = new Color(currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		}

		// Each of the 3000 point stars keeps its own opacity: its alpha is the fade value times
		// its ZVEZDICA_POEN_ALPHA entry.
		for (int j = 0; j < 3000; j++) {
			prikazZvezdicaPoen [j].GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfa * ZVEZDICA_POEN_ALPHA [j]);
			prikazZvezdicaPoenSkrivenaLokacija [j].GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfa * ZVEZDICA_POEN_ALPHA [j]);
		}

		// This loop writes the hint stars' final colour for the frame, with alpha scaled by each
		// star's alphaZvezdiceZaHint entry, the same way as in the fade-ins.
		for (int j = 0; j < 8; j++) {
			float currentFadeOutVrednostAlfaZvezdice = currentFadeOutVrednostAlfa * alphaZvezdiceZaHint[j];
			zvezdicaZaHint[j].GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfaZvezdice);

			zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednostAlfaZvezdice);
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (currentFadeOutVrednost, currentFadeOutVrednost, currentFadeOutVrednost,currentFadeOutVrednostAlfa);

		return privremeniFadeOutBool;
	}
}
