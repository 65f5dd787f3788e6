/*
 * Drives two end-of-level overlays for Level06: a times-up panel and a level-finished panel with
 * stars and a continue button. Each panel has an Aktiviraj method that enables its objects and
 * fills the ten shared menu text slots, a Zatamni method that turns every element transparent
 * black, and per-frame fade methods. The fade methods add Time.deltaTime to a shared timer field
 * and return true once more than 0.25 s has passed. Every visible element has a SkrivenaLokacija
 * twin that gets the same text and colour, placed at a shifted position. A setup method at the end
 * resets the counters and star state used by the level-finished score and time animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour {

	/// <summary>
	/// Called once per frame until it returns true, and it does not reset the timer.
	/// timeOfAnimationTimesUp must be zero before the first call, otherwise the fade starts partway
	/// through or ends at once.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {  //0.25 sekundi
		bool xxx = false;

		timeOfAnimationTimesUp += Time.deltaTime;
		// Linear ramp over 0.25 s, clamped at 1. For example, after frames totalling 0.1 s, alpha
		// = 0.1 / 0.25 = 0.4.
		float alpha = timeOfAnimationTimesUp / 0.25f;
		if (alpha > 1) {
			alpha = 1;
		}
		//first level font
		float pomocnaColor1 = alpha;
		// The test is strictly greater than, so a frame that lands exactly on 0.25 s gives alpha 1
		// but still returns false, and one more call is needed.
		if (timeOfAnimationTimesUp > 0.25f) {
			xxx = true;
		}
		// Grey level and alpha are both set to alpha, so at 0.4 the material colour is (0.4, 0.4,
		// 0.4, 0.4). The sprite brightens from black as it becomes opaque.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		// Slot 0 is the title, and every channel of zavrsniColorNaslov, including its alpha, is
		// scaled by the fade value. A title colour of (1, 0.8, 0, 1) at 0.5 becomes (0.5, 0.4, 0,
		// 0.5).
		float zavrsniColorR = zavrsniColorNaslov.r * pomocnaColor1;
		float zavrsniColorG = zavrsniColorNaslov.g * pomocnaColor1;
		float zavrsniColorB = zavrsniColorNaslov.b * pomocnaColor1;
		float zavrsniColorA = zavrsniColorNaslov.a * pomocnaColor1;
		textUMeniju[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		textUMenijuSkrivenaLokacija[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		//others level font
		for (int i = 1; i < 10; i++) {
			// Slots 1 to 9 all get zavrsniKolorText scaled the same way, so every body line has an
			// identical colour. Both text arrays need at least ten entries.
			zavrsniColorR = zavrsniKolorText.r * pomocnaColor1;
			zavrsniColorG = zavrsniKolorText.g * pomocnaColor1;
			zavrsniColorB = zavrsniKolorText.b * pomocnaColor1;
			zavrsniColorA = zavrsniKolorText.a * pomocnaColor1;
			textUMeniju[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
			textUMenijuSkrivenaLokacija[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		}

		return xxx;
	}//public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {

	/// <summary>
	/// Mirror of the fade-in and uses the same timeOfAnimationTimesUp field. The timer has to be
	/// set back to zero between the fade-in and the fade-out, or the fade-out starts already past
	/// its end.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {  //0.25 sekundi
		bool xxx = false;

		timeOfAnimationTimesUp += Time.deltaTime;
		// Counts down from 1. At t = 0.1 s alpha = 1 - 0.4 = 0.6, and from t = 0.25 s onward it is
		// clamped to 0.
		float alpha = 1 - (timeOfAnimationTimesUp / 0.25f);
		if (alpha < 0) {
			alpha = 0;
		}
		//first level font
		float pomocnaColor1 = alpha;
		if (timeOfAnimationTimesUp > 0.25f) {
			xxx = true;
		}
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		float zavrsniColorR = zavrsniColorNaslov.r * pomocnaColor1;
		float zavrsniColorG = zavrsniColorNaslov.g * pomocnaColor1;
		float zavrsniColorB = zavrsniColorNaslov.b * pomocnaColor1;
		float zavrsniColorA = zavrsniColorNaslov.a * pomocnaColor1;
		textUMeniju[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		textUMenijuSkrivenaLokacija[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		//others level font
		for (int i = 1; i < 10; i++) {
			zavrsniColorR = zavrsniKolorText.r * pomocnaColor1;
			zavrsniColorG = zavrsniKolorText.g * pomocnaColor1;
			zavrsniColorB = zavrsniKolorText.b * pomocnaColor1;
			zavrsniColorA = zavrsniKolorText.a * pomocnaColor1;
			textUMeniju[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
			textUMenijuSkrivenaLokacija[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		}

		return xxx;
	}//public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {




	/// <summary>
	/// Enables the times-up objects and copies stringoviZaTimesUp[0..9] into both text arrays. The
	/// string array must hold at least ten entries, or indexing throws. Colours are not touched
	/// here.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {

		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		for (int i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviZaTimesUp [i];
			textUMenijuSkrivenaLokacija [i].text = stringoviZaTimesUp [i];
			// Only slot 0 uses fontSizeNaslov; every other slot uses fontSizeText.
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeText;
			}
		}

		// Rows 0 to 4 are stacked at y = 200, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 60, -20 and
		// -80. Unused slots 5 to 9 are parked at the local origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		// Each twin row keeps the same y minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and moves to x
		// = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Twin slots 5 to 9 are parked at the origin
		// without that offset.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}//public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {

	/// <summary>
	/// Hides the six objects that AktivirajTimesUp enables. The texts and colours stay as they
	/// were.
	/// </summary>
	public void DeaktivirajTimesUp() {
		timesUpPozadina.SetActive(false);
		timesUpPozadinaSkrivenaLokacija.SetActive(false);
		timesUpTryAgain.SetActive(false);
		timesUpTryAgainSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}//public void DeaktivirajTimesUp() {



	/// <summary>
	/// Sets every times-up sprite and all twenty text slots to (0, 0, 0, 0). Used before a fade-in,
	/// nothing shows until alpha rises.
	/// </summary>
	public void ZatamniTimesUp() {  //namesti da nestane sve
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}//public void ZatamniTimesUp() {
	


	/// <summary>
	/// Matches by reference against levelFinishedContinue. On a hit it swaps in the sprite of
	/// mustraLevelFinishedContinue[1] and returns true. Any other object, or null, returns false
	/// and leaves the sprite as it is, so the caller must restore it with
	/// MouseNotOverLevelFinished.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat) {

		bool vratiSliku = false;

		if (levelFinishedContinue == pogodjeniObjekat){
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			vratiSliku = true;
		}

		return vratiSliku;
	}




	/// <summary>
	/// Unconditionally puts back the sprite of mustraLevelFinishedContinue[0].
	/// </summary>
	public void MouseNotOverLevelFinished() {
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}//public void MouseNotOverLevelFinished() {




	/// <summary>
	/// Returns 1 only when the pressed object is the continue button, and 0 for anything else,
	/// including null.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat) {

		int vraceniBrojMenija = 0;

		if (levelFinishedContinue == pogodjeniObjekat){
			vraceniBrojMenija = 1;
		}

		return vraceniBrojMenija;
	}



	/// <summary>
	/// timeOfAnimationLevelFinished is shared by all three level-finished fade methods, so this
	/// must run before each of them starts.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero() {
		timeOfAnimationLevelFinished = 0;
	}//public void SetTimeOfAnimationLevelFinishedToZero() {



	/// <summary>
	/// Same timing and return rule as the times-up fade-in, applied to the level-finished
	/// background, the ghost stars and textLevelCompleted. The continue button and the non-ghost
	/// big stars are left unchanged.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {  //0.25 sekundi
		bool xxx = false;

		timeOfAnimationLevelFinished += Time.deltaTime;
		float alpha = timeOfAnimationLevelFinished / 0.25f;
		if (alpha > 1) {
			alpha = 1;
		}
		//first level font
		float pomocnaColor1 = alpha;
		if (timeOfAnimationLevelFinished > 0.25f) {
			xxx = true;
		}
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		textLevelCompleted.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		float zavrsniColorR = zavrsniColorNaslov.r * pomocnaColor1;
		float zavrsniColorG = zavrsniColorNaslov.g * pomocnaColor1;
		float zavrsniColorB = zavrsniColorNaslov.b * pomocnaColor1;
		// Here the text alpha is scaled by alpha rather than pomocnaColor1. The two are equal, so
		// the result matches the times-up version: a title alpha of 1 at 0.6 gives 0.6.
		float zavrsniColorA = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		textUMenijuSkrivenaLokacija[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		//others level font
		for (int i = 1; i < 10; i++) {
			zavrsniColorR = zavrsniKolorText.r * pomocnaColor1;
			zavrsniColorG = zavrsniKolorText.g * pomocnaColor1;
			zavrsniColorB = zavrsniKolorText.b * pomocnaColor1;
			zavrsniColorA = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
			textUMenijuSkrivenaLokacija[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		}

		return xxx;
	}//public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {



	/// <summary>
	/// Fades only the continue button. It shares timeOfAnimationLevelFinished with the panel fades,
	/// so if the timer is not reset after LevelFadeInLevelFinished, the button appears fully opaque
	/// and this returns true on its first call.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton() {  //0.25 sekundi
		bool xxx = false;

		timeOfAnimationLevelFinished += Time.deltaTime;
		float alpha = timeOfAnimationLevelFinished / 0.25f;
		if (alpha > 1) {
			alpha = 1;
		}
		float pomocnaColor1 = alpha;
		if (timeOfAnimationLevelFinished > 0.25f) {
			xxx = true;
		}
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);

		return xxx;
	}//public bool LevelFadeInLevelFinishedContinueButton() {
	
	

	/// <summary>
	/// Fades out every level-finished element: background, both sets of big stars, the continue
	/// button, textLevelCompleted and all twenty text slots. Alpha goes from 1 to 0 over 0.25 s.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {  //0.25 sekundi
		bool xxx = false;

		timeOfAnimationLevelFinished += Time.deltaTime;
		float alpha = 1 - (timeOfAnimationLevelFinished / 0.25f);
		if (alpha < 0) {
			alpha = 0;
		}
		//first level font
		float pomocnaColor1 = alpha;
		if (timeOfAnimationLevelFinished > 0.25f) {
			xxx = true;
		}
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		textLevelCompleted.color = new Color(pomocnaColor1, pomocnaColor1, pomocnaColor1, alpha);
		float zavrsniColorR = zavrsniColorNaslov.r * pomocnaColor1;
		float zavrsniColorG = zavrsniColorNaslov.g * pomocnaColor1;
		float zavrsniColorB = zavrsniColorNaslov.b * pomocnaColor1;
		float zavrsniColorA = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		textUMenijuSkrivenaLokacija[0].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		//others level font
		for (int i = 1; i < 10; i++) {
			zavrsniColorR = zavrsniKolorText.r * pomocnaColor1;
			zavrsniColorG = zavrsniKolorText.g * pomocnaColor1;
			zavrsniColorB = zavrsniKolorText.b * pomocnaColor1;
			zavrsniColorA = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
			textUMenijuSkrivenaLokacija[i].color = new Color(zavrsniColorR, zavrsniColorG, zavrsniColorB, zavrsniColorA);
		}

		return xxx;
	}//public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
	


	/// <summary>
	/// Enables the level-finished panel and resets the counter text to "0". Only the ghost stars
	/// are activated here; the non-ghost big stars are only turned off, by
	/// DeaktivirajLevelFinished. Needs at least ten strings.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {

		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		// Of the twin objects, only this image is enabled. The panel background and continue
		// button have no twins.
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		for (int i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviZaLevelFinished [i];
			textUMenijuSkrivenaLokacija [i].text = stringoviZaLevelFinished [i];
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeText;
			}
		}

		// Only the title (0, 200) and slot 1 (-160, 115) are placed; slots 2 to 9 sit at the
		// origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// The twin of slot 1 uses a fixed x of 9840 instead of
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Its y still subtracts
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(9840, 115 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}//public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
	


	/// <summary>
	/// Hides more than AktivirajLevelFinished enables, including the non-ghost big stars.
	/// </summary>
	public void DeaktivirajLevelFinished() {
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		int i;
		// Hides every small score and time star. zvezdicaScore and zvezdicaTime must be at least
		// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED
		// long.
		for (i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i].SetActive(false);
		}
		for (i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}//public void DeaktivirajLevelFinished() {
	

	
	/// <summary>
	/// Sets all level-finished sprites, textLevelCompleted and the twenty text slots to transparent
	/// black. The small score and time stars and the image objects are left unchanged.
	/// </summary>
	public void ZatamniLevelFinished() {  //namesti da nestane sve
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		textLevelCompleted.color = new Color(0, 0, 0, 0);
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}//public void ZatamniLevelFinished() {

	/// <summary>
	/// Prepares the count-up animation. The score phase is flagged as running and the time phase as
	/// not running. The displayed score and time start from the player's current points and
	/// remaining time, and the transferred total starts at zero.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		// Timed-mode bonus points exist only when currentPlayerTimedRelaxedMode is 0. For example,
		// 20 units of remaining time give 20 * 15 = 300 points; in any other mode they stay 0.
		if (currentPlayerTimedRelaxedMode == 0) {
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
		}
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		int i = 0;
		// Clears every per-frame wait slot: its delay, its running flag and the points queued for
		// it.
		for (i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena[i] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}
		// Every score star starts fully opaque and idle at
		// (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544), with its animation time at zero.
		for (i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1;
			timeOfAnimationZvezdicaIzScore[i] = 0;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
		}
		//prva zvezdica u nizu se aktivira i krece
		zvezdicaScore[0].SetActive(true);
		// Only star 0 starts moving, toward (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40). Targets
		// for the other score stars are not set here.
		animacijaUTokuScoreLevelCompleted[0] = true;
		// The first time star is released after a 0.1 s delay.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;
		
		// The time-star arrays are reset up to MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED, so they
		// must hold at least that many entries. Each time star starts idle and opaque at (697,
		// 544).
		for (i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1;
			timeOfAnimationZvezdicaIzTime[i] = 0;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
		}
	}//public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {






}//public class Level06 : MonoBehaviour {
