/*
 * Hides the level's objects, blackens them and fades them in or out by rewriting the colours of
 * their materials, UI images and texts. The fade methods are meant to be called once per frame.
 * Each one adds Time.deltaTime to the shared timeOfAnimationFadeIn, turns that time into one
 * brightness used for RGB and alpha alike, writes it to the elements it covers, and returns true
 * once its time window has passed. The timer and the per-name timers carry over between calls, so
 * SetTimeOfAnimationFadeInToZero has to run before each new fade; otherwise a fade starts part-way
 * through or reports finished on its first frame. Item-name labels depend on the cheat flag: found
 * names turn red when it is on and vanish when it is off, while names still being sought stay
 * white.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public partial class Level17 : MonoBehaviour
{
	/// <summary>
	/// Deactivates every GameObject the level shows, hidden-location variants and dialog buttons
	/// included, and puts the sorting order of items, hint stars and point displays back to 1.
	/// Activating the right objects again is left to the caller.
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
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) 
		{
			zvezdiceZaPortDoSkrivenePozadine[i].SetActive (false);
		}
		// Loops over the total item count, so items outside the main picture are covered too.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive (false);
			predmeti[i].GetComponent<Renderer> ().sortingOrder = 1; // zvezdice ce po defaultu da budu ispred objekta po layeru (redu za crtanje)
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].SetActive (false);
		}
		slikaZaIspisPredmeta.SetActive (false);
		slikaZaOstaleTextoveULevelu.SetActive (false);
		slikaZaHint.SetActive (false);
		// Eight hint stars are assumed for each of the two locations; the fade methods below use
		// the same fixed count.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].SetActive (false);
			zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 1;
			zvezdicaZaHintSkriveneLokacije [i].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		// Point displays get sortingOrder 1 as well, like the items and hint stars above, so they
		// all start from the same draw layer.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].SetActive (false);
			prikazPoenaSkrivenaLokacija [i].SetActive (false);
			prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 1;
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		// The star-point pools hold 3000 entries each; LevelFadeOut walks the same count, so both
		// arrays must be at least that long.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen [i].SetActive (false);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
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
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore [i].SetActive (false);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{		
			zvezdicaTime [i].SetActive (false);
		}	
		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
		klikUPrazno.SetActive (false);
		klikUPraznoSkriveneLokacije.SetActive (false);
	}

	/// <summary>
	/// Rewinds the shared fade clock and each name's own timer. LevelFadeInImenaPredmeta relies on
	/// this to start its stagger and scale bounce from zero, and the other fades rely on it to
	/// begin at their start value.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta [i] = 0.0f;
		}
	}

	/// <summary>
	/// Makes the level invisible by writing transparent black (all channels 0) instead of
	/// deactivating anything, so a fade-in can start from zero without toggling objects.
	/// </summary>
	public void LevelZatamni()
	{
		pozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		hintHint.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		score.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		time.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) 
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		// The Image components are fetched again on every call, and the result is stored in the
		// shared images field, which the fade methods overwrite in the same way.
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) 
		{
			image.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		// Only items and helper circles in the main picture are blackened here; items placed
		// beyond UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI keep their current colour.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);		
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		// Each label slot for a sought item is cleared, whether or not that item has been found.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{
			ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		for (int i = 0; i < 8; i++) 
		{
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		// The score and time texts are blackened too, but point displays and butterfly animations
		// are left as they are.
		textScore.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		textTime.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
	}

	/// <summary>
	/// One frame of a linear fade from pocetnaVrednost to krajnjaVrednost over 0.25 s, applied to
	/// the whole level including the item-name labels. Returns true once more than 0.25 s has built
	/// up on the shared timer.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool cheatOnTemp = cheatOn; // kopija promenljive cheatOn, da ne bih morao u celoj fji da menjam da se kaze cheatOn
		bool finished = false;
		// formula: ta = timeOfAnimationFadeIn; ima se ta1 = "A"; ta2 = "B"; y = A + (B - A) * ta / 0.25f;
		float value;
		float alpha;
		float A;
		float B;
		A = pocetnaVrednost; // pocetna vrednost zatamnjenja na kojoj pocinjemo da animiramo prozaniacja
		B = krajnjaVrednost; // krajnja vrednost zatamnjenja do koje hocemo da dodjemo
		// Several methods advance this same timer, which is why it has to be reset between fades.
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example: A=0, B=1, after 0.1 s gives 0 + 1*0.1/0.25 = 0.4; at 0.25 s it reaches B.
		value = A + (B - A) * timeOfAnimationFadeIn/(0.25f);
		// Only the upper bound is clamped, so a value above 1 is cut to fully opaque white.
		if (value > 1.0f) {
			value = 1.0f;
		}
		alpha = value;
		// ovim je zavrseno animiranje pojavljivanja porta
		if (timeOfAnimationFadeIn > 0.25f) {
			// On the frame that sets this flag the elements have already been written with the
			// value clamped to at most 1.
			finished = true;
		}
		pozadina.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		hintHint.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		score.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		time.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) 
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{		
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);		
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) 
		{
			image.color = new Color (value, value, value, alpha);
		}
		// Score and time texts stay white and fade only through alpha, so they stay readable while
		// the sprites brighten from black.
		textScore.color = new Color (1.0f, 1.0f, 1.0f, alpha);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, alpha);
		// Point displays for the main picture use the first index range, and hidden-location
		// displays use the rest up to the total, so each item lights only its own location's
		// display.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{	
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{	
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		for (int i = 0; i < 8; i++) 
		{
			// Each hint star's own opacity multiplies the global alpha, so a star at 0.5 reaches
			// 0.5 instead of full opacity when the fade ends.
			float alphaTemp = alpha * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alphaTemp);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alphaTemp);
		}
		// Label i describes the item at nizIndexaDaLiSeTraziDatiPredmet[i], so the found flag is
		// read through that mapping and not by i directly.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// With the cheat on, found names stay visible in red. The x scale uses the label's own
			// width factor and y is 1, with no bounce here.
			if (cheatOnTemp == true) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1.0f, 0.0f, 0.0f, alpha);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1.0f, 1.0f);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alpha);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1.0f, 1.0f);
				}
			} else {
				// Without the cheat, a found name is set to fully transparent on every frame, so
				// it never appears during the fade.
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1.0f, 1.0f);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alpha);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1.0f, 1.0f);
				}
			}
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);

		return finished;
	}

	/// <summary>
	/// Same 0.25 s fade from 0 to 1 as LevelFadeInAll with fixed endpoints, but it leaves the
	/// item-name labels untouched so that LevelFadeInImenaPredmeta can animate them separately.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		bool finished = false;
		// formula: ta = timeOfAnimationFadeIn; ima se ta1 = "A"; ta2 = "B"; y = A + (B - A) * ta / 0.25f;
		float value;
		float alpha;
		float A;
		float B;
		A = 0.0f; // pocetna vrednost zatamnjenja na kojoj pocinjemo da animiramo prozaniacja
		B = 1.0f; // krajnja vrednost zatamnjenja do koje hocemo da dodjemo
		// Example: after 0.2 s the value is 0.8; once the summed time is past 0.25 s the value is
		// clamped at 1 and the method reports finished.
		timeOfAnimationFadeIn += Time.deltaTime;
		value = A + (B - A) * timeOfAnimationFadeIn/(0.25f);
		if (value > 1.0f) {
			value = 1.0f;
		}
		alpha = value;
		if (timeOfAnimationFadeIn > 0.25f) {
			finished = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		hintHint.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		score.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		time.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);		
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (value, value, value, alpha);
		}
		textScore.color = new Color (1.0f, 1.0f, 1.0f, alpha);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, alpha);

		// Unlike LevelFadeInAll, both point-display arrays are lit for every item index, main and
		// hidden locations alike.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {	
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		// Hint-star opacity is again scaled per star so that dim stars stay dim after the fade.
		for (int i = 0; i < 8; i++) {
			float alphaTemp = alpha * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alphaTemp);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alphaTemp);
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);

		return finished;
	}

	/// <summary>
	/// Fades the sought item names in one after another with a small grow-and-settle scale bounce.
	/// The timers must have been reset first; it returns true once the shared timer passes about
	/// 1.8 s.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		bool finished = false;
		bool cheatOnTemp = cheatOn; // kopija promenljive cheatOn, da ne bih morao u celoj fji da menjam da se kaze cheatOn
		// These per-frame arrays are sized by the number of sought items, the same range that
		// indexes ispisPredmeta and timeZaIspisImenaPredmeta.
		float[] value = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] scale = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		timeOfAnimationFadeIn += Time.deltaTime;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Name i starts i*0.05 s after the first one; its own timer only grows from then on,
			// so name 4 begins counting at 0.2 s.
			if (timeOfAnimationFadeIn - i * 0.05f >= 0.0f) {
				//ovde vrsim pravu animaciju
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Opacity rises linearly over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA from the
			// name's start delay and is clamped to 0..1, so names that have not started stay
			// invisible.
			value [i] = (timeOfAnimationFadeIn - i * 0.05f) / (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
			if (value [i] < 0) {
				value [i] = 0;
			}
			if (value [i] > 1) {
				value [i] = 1;
			}
			alpha [i] = value [i];
		}
		// The finish time is a fixed constant and is not derived from the item count or the fade
		// length.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			finished = true;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			scale [i] = 1.0f;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// For the first 0.72 s of a name's own time the scale grows from 0.8, at a rate of 0.5
			// per UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
			if (timeZaIspisImenaPredmeta [i] < 0.72f) {
				scale [i] = 0.8f + (0.5f * timeZaIspisImenaPredmeta [i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA); 
			} else {
				// After 0.72 s the scale starts from UVECANJE_ZVEZDICE123 and shrinks by 0.1 for
				// each 0.39999998*UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, but
				// never below 1.
				scale [i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta [i] - 0.72f) / 0.39999998f / (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA); 
				if (scale [i] < 1.0f) {
					scale [i] = 1.0f;
				}
			}
		}
		// On the finishing frame every name is snapped to scale 1, so no label is left mid-bounce.
		if (finished) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				scale [i] = 1.0f;
			}
		}

		// The bounce scales y directly and x through the label's own width factor, so a label with
		// factor 1.5 at bounce 0.8 gets x 1.2 and y 0.8.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnTemp == true) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1.0f, 0.0f, 0.0f, alpha [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scale [i] * scaleIspisaPredmeta [i], scale [i], 1.0f);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alpha [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scale [i] * scaleIspisaPredmeta [i], scale [i], 1.0f);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta [i].transform.localScale = new Vector3 (scale [i] * scaleIspisaPredmeta [i], scale [i], 1.0f);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alpha [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scale [i] * scaleIspisaPredmeta [i], scale [i], 1.0f);
				}
			}
		}

		return finished;
	}

	/// <summary>
	/// One frame of a linear fade from pocetnaVrednostZatamnjenja down toward
	/// krajnjaVrednostZatamnjenja over 0.25 s. It also covers point displays and star-point pools
	/// and returns true after 0.25 s on the shared timer.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool cheatOnTemp = cheatOn; // kopija promenljive cheatOn, da ne bih morao u celoj fji da menjam da se kaze cheatOn
		bool finished = false;
		// formula: ta = timeOfAnimationFadeIn; ima se ta1 = "A"; ta2 = "B"; y = A - (A - B) * ta / 0.25f;
		float value;
		float alpha;
		float A;
		float B;
		A = pocetnaVrednostZatamnjenja; // pocetna vrednost zatamnjenja na kojoj pocinjemo da animiramo prozaniacja
		B = krajnjaVrednostZatamnjenja; // krajnja vrednost zatamnjenja do koje hocemo da dodjemo
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example: A=1, B=0.3, after 0.125 s gives 1 - 0.7*0.5 = 0.65.
		value = A - (A - B) * timeOfAnimationFadeIn / (0.25f);
		// The value is held at the target B and then at 0, so later frames stay at B and never go
		// negative.
		if (value < B) {
			value = B;
		}
		if (value < 0.0f) {
			value = 0.0f;
		}
		alpha = value;
		if (timeOfAnimationFadeIn > 0.25f) {
			finished = true;
		}
		pozadina.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		hintHint.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		score.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		time.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) 
		{
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		// All items darken, but a helper circle is recoloured only when the cheat is on and its
		// item is still sought and not yet found; other circles keep their colour.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
			// Here the sought and found flags are read by item index i directly, not through the
			// name mapping used for labels.
			if (cheatOnTemp == true) {
				if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
					krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);	
				}
			}
		}
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) 
		{
			image.color = new Color (value, value, value, alpha);
		}
		for (int i = 0; i < 8; i++) 
		{
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		// Labels follow the same cheat rules as in the fade-ins, with their scale left as it is.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			if (cheatOnTemp == true) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1.0f, 0.0f, 0.0f, alpha);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alpha);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alpha);
				}
			}
		}
		// Score and time texts keep white RGB and only lose alpha.
		textScore.color = new Color (1.0f, 1.0f, 1.0f, alpha);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, alpha);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{	
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		}
		// Each pooled star point keeps its own opacity factor from ZVEZDICA_POEN_ALPHA, so a
		// partly faded star fades proportionally.
		for (int i = 0; i < 3000; i++)
		{	
			prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha * ZVEZDICA_POEN_ALPHA [i]);
			prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha * ZVEZDICA_POEN_ALPHA [i]);
		}	
		// These colours, with alpha scaled per star, are the last ones written to the hint stars
		// in this frame.
		for (int i = 0; i < 8; i++) 
		{
			float alphaTemp = alpha * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alphaTemp);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (value, value, value, alphaTemp);
		}

		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (value, value, value, alpha);

		return finished;
	}
}
