/*
 * Drives the end-of-level overlays of Level15, one for running out of time and one for finishing
 * the level, each mirrored onto a second set of objects whose names end in SkrivenaLokacija. For
 * each overlay, an Aktiviraj method switches objects on and fills the ten menu text rows, a
 * Zatamni method sets them to transparent black, per-frame fade methods ramp colours in or out,
 * and a Deaktiviraj method switches them off. Each fade is advanced one frame per call by its own
 * time accumulator: timeOfAnimationTimesUp for the time-up overlay and
 * timeOfAnimationLevelFinished for the level-finished one. A fade method returns true once its
 * accumulator passes 0.25 seconds. The level-finished screen also has hover and click checks for
 * its continue button, and a reset of the state that animates score and time stars.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Level15 : MonoBehaviour
{
	/// <summary>
	/// Called once per frame. It returns false until the accumulated time exceeds 0.25 seconds and
	/// true from then on. timeOfAnimationTimesUp is only ever added to here and in
	/// LevelFadeOutTimesUp, so it must be zero when a fade starts, or the fade opens partway
	/// through or finishes at once.
	/// </summary>
	public bool LevelFadeInTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool FadeInVratioTrue = false;
		timeOfAnimationTimesUp += Time.deltaTime;
		// Maps elapsed time onto a 0..1 fade factor over a quarter second, for example 0.1 s gives
		// 0.4.
		float timeOfAnimationTimesUpPrakticno = timeOfAnimationTimesUp / 0.25f;
		// The clamp keeps colour components from passing 1 on the frame that overshoots, for
		// example 0.3 s gives 1.2, which is clamped to 1.
		if (timeOfAnimationTimesUpPrakticno > 1) {
			timeOfAnimationTimesUpPrakticno = 1;
		}
		float timeOfAnimationTimesUpPrakticnoAlpha = timeOfAnimationTimesUpPrakticno;
		// The test uses the raw time, not the clamped factor. With 0.1 s frames, the third call
		// reaches 0.3 s and returns true. At exactly 0.25 s the factor is already 1, but the
		// method still returns false until the next frame.
		if (timeOfAnimationTimesUp > 0.25f) {
			FadeInVratioTrue = true;
		}
		// The four sprite renderers fade together as a grey ramp from transparent black to opaque
		// white, because the factor is used for R, G, B and alpha alike.
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		// The title row fades toward zavrsniColorNaslov by scaling all four components, alpha
		// included, by the factor. At factor 0.5 a colour of (1, 0.8, 0, 1) becomes (0.5, 0.4, 0,
		// 0.5).
		float korekcijaFejdovaR = zavrsniColorNaslov.r * timeOfAnimationTimesUpPrakticno;
		float korekcijaFejdovaG = zavrsniColorNaslov.g * timeOfAnimationTimesUpPrakticno;
		float korekcijaFejdovaB = zavrsniColorNaslov.b * timeOfAnimationTimesUpPrakticno;
		float korekcijaFejdovaA = zavrsniColorNaslov.a * timeOfAnimationTimesUpPrakticno;
		textUMeniju [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		textUMenijuSkrivenaLokacija [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		// Rows 1 to 9 all get the same colour, scaled from zavrsniKolorText. Both text arrays must
		// hold at least ten entries, because index 9 is always written.
		for (int i = 1; i < 10; i++) {
			korekcijaFejdovaR = zavrsniKolorText.r * timeOfAnimationTimesUpPrakticno;
			korekcijaFejdovaG = zavrsniKolorText.g * timeOfAnimationTimesUpPrakticno;
			korekcijaFejdovaB = zavrsniKolorText.b * timeOfAnimationTimesUpPrakticno;
			korekcijaFejdovaA = zavrsniKolorText.a * timeOfAnimationTimesUpPrakticno;
			textUMeniju [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
			textUMenijuSkrivenaLokacija [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		}
		return FadeInVratioTrue;
	}
	/// <summary>
	/// Mirror of LevelFadeInTimesUp that shares the same accumulator, so the accumulator must be
	/// back at zero before fading out, or the factor starts at or near 0 and the overlay vanishes
	/// at once.
	/// </summary>
	public bool LevelFadeOutTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool FadeOutVratioTrue = false;
		timeOfAnimationTimesUp += Time.deltaTime;
		// The factor runs from 1 down to 0, for example 0.1 s gives 1 - 0.4 = 0.6, and is clamped
		// at 0 once time passes 0.25 s.
		float timeOfAnimationTimesUpPrakticno = 1 - timeOfAnimationTimesUp / 0.25f;
		if (timeOfAnimationTimesUpPrakticno < 0) {
			timeOfAnimationTimesUpPrakticno = 0;
		}
		float timeOfAnimationTimesUpPrakticnoAlpha = timeOfAnimationTimesUpPrakticno;
		if (timeOfAnimationTimesUp > 0.25f) {
			FadeOutVratioTrue = true;
		}
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticno, timeOfAnimationTimesUpPrakticnoAlpha);
		float korekcijaFejdovaR = zavrsniColorNaslov.r * timeOfAnimationTimesUpPrakticno;
		float korekcijaFejdovaG = zavrsniColorNaslov.g * timeOfAnimationTimesUpPrakticno;
		float korekcijaFejdovaB = zavrsniColorNaslov.b * timeOfAnimationTimesUpPrakticno;
		float korekcijaFejdovaA = zavrsniColorNaslov.a * timeOfAnimationTimesUpPrakticno;
		textUMeniju [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		textUMenijuSkrivenaLokacija [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		for (int i = 1; i < 10; i++) {
			korekcijaFejdovaR = zavrsniKolorText.r * timeOfAnimationTimesUpPrakticno;
			korekcijaFejdovaG = zavrsniKolorText.g * timeOfAnimationTimesUpPrakticno;
			korekcijaFejdovaB = zavrsniKolorText.b * timeOfAnimationTimesUpPrakticno;
			korekcijaFejdovaA = zavrsniKolorText.a * timeOfAnimationTimesUpPrakticno;
			textUMeniju [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
			textUMenijuSkrivenaLokacija [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		}
		return FadeOutVratioTrue;
	}
	/// <summary>
	/// Prepares the time-up overlay before its fade-in. It switches on the six sprite objects and
	/// copies ten strings into both text arrays. stringoviZaTimesUp must have at least ten entries,
	/// or indexing throws.
	/// </summary>
	public void AktivirajTimesUp (string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
		timesUpPozadina.SetActive (true);
		timesUpPozadinaSkrivenaLokacija.SetActive (true);
		timesUpTryAgain.SetActive (true);
		timesUpTryAgainSkrivenaLokacija.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);
		for (int i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviZaTimesUp [i];
			textUMenijuSkrivenaLokacija [i].text = stringoviZaTimesUp [i];
			// Row 0 is the title and takes fontSizeNaslov. Every other row takes fontSizeText.
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeText;
			}
		}
		// Only rows 0 to 4 form the visible layout, stacked downward from y 200. Rows 5 to 9 are
		// parked at the local origin and still receive text.
		textUMeniju [0].transform.localPosition = new Vector3 (0, 200, 1);
		textUMeniju [1].transform.localPosition = new Vector3 (0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju [2].transform.localPosition = new Vector3 (0, 60, 1);
		textUMeniju [3].transform.localPosition = new Vector3 (0, -20, 1);
		textUMeniju [4].transform.localPosition = new Vector3 (0, -80, 1);
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1);
		// Each copy in the SkrivenaLokacija set sits at the same y shifted down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, with x set to
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
		textUMenijuSkrivenaLokacija [0].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [1].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [2].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [3].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [4].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// These copies of rows 5 to 9 get no x or y offset, unlike rows 0 to 4.
		textUMenijuSkrivenaLokacija [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [9].transform.localPosition = new Vector3 (0, 0, 1);
	}
	/// <summary>
	/// Switches off the same six objects that AktivirajTimesUp switches on. The text components are
	/// left as they are; ZatamniTimesUp is the method that hides their colours.
	/// </summary>
	public void DeaktivirajTimesUp () {
		timesUpPozadina.SetActive (false);
		timesUpPozadinaSkrivenaLokacija.SetActive (false);
		timesUpTryAgain.SetActive (false);
		timesUpTryAgainSkrivenaLokacija.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
	}
	/// <summary>
	/// Sets every element to (0,0,0,0), the same state a fade-in produces at factor 0, so a
	/// following LevelFadeInTimesUp starts from what is already shown.
	/// </summary>
	public void ZatamniTimesUp () {
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		for (int i = 0; i < 10; i++) {
			textUMeniju [i].color = new Color (0, 0, 0, 0);
			textUMenijuSkrivenaLokacija [i].color = new Color (0, 0, 0, 0);
		}
	}
	/// <summary>
	/// Hover check against the hit object. Only the continue button reacts: it takes the sprite
	/// from mustraLevelFinishedContinue[1] and the method returns true. Any other object leaves the
	/// sprite unchanged, so the caller must call MouseNotOverLevelFinished to restore it.
	/// </summary>
	public bool MouseOverLevelFinished (GameObject pogodjeniObjekat) {
		bool Vratio = false;
		if (levelFinishedContinue == pogodjeniObjekat) {
			levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue [1].GetComponent<SpriteRenderer> ().sprite;
			Vratio = true;
		}
		return Vratio;
	}
	/// <summary>
	/// Puts back the normal button sprite taken from mustraLevelFinishedContinue[0], undoing
	/// MouseOverLevelFinished.
	/// </summary>
	public void MouseNotOverLevelFinished () {
		levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue [0].GetComponent<SpriteRenderer> ().sprite;
	}
	/// <summary>
	/// Returns a button code rather than a bool: 1 when the hit object is the continue button, 0
	/// for anything else, null included.
	/// </summary>
	public int PritisnutoDugmeLevelFinished (GameObject pogodjeniObjekat) {
		int Vratio = 0;
		if (levelFinishedContinue == pogodjeniObjekat) {
			Vratio = 1;
		}
		return Vratio;
	}
	/// <summary>
	/// Resets the accumulator shared by all three level-finished fade methods. It must be called
	/// before each of them; otherwise a fade that follows another finished fade sees a time above
	/// 0.25 and returns true on its first call.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero () {
		timeOfAnimationLevelFinished = 0;
	}
	/// <summary>
	/// Fades in the level-finished background, the three ghost stars, the level-completed counter
	/// text and the menu rows. It uses the same quarter-second ramp and the same return rule as the
	/// time-up fades.
	/// </summary>
	public bool LevelFadeInLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool FadeInVratioTrue = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float timeOfAnimationLevelFinishedPrakticno = timeOfAnimationLevelFinished / 0.25f;
		if (timeOfAnimationLevelFinishedPrakticno > 1) {
			timeOfAnimationLevelFinishedPrakticno = 1;
		}
		float timeOfAnimationLevelFinishedPrakticnoAlpha = timeOfAnimationLevelFinishedPrakticno;
		if (timeOfAnimationLevelFinished > 0.25f) {
			FadeInVratioTrue = true;
		}
		// The non-ghost stars and the continue button are not faded here; the button has its own
		// fade method.
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		textLevelCompleted.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		float korekcijaFejdovaR = zavrsniColorNaslov.r * timeOfAnimationLevelFinishedPrakticno;
		float korekcijaFejdovaG = zavrsniColorNaslov.g * timeOfAnimationLevelFinishedPrakticno;
		float korekcijaFejdovaB = zavrsniColorNaslov.b * timeOfAnimationLevelFinishedPrakticno;
		// The alpha copy holds the same value as the factor, so the titles scale exactly as in the
		// time-up fade.
		float korekcijaFejdovaA = zavrsniColorNaslov.a * timeOfAnimationLevelFinishedPrakticnoAlpha;
		textUMeniju [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		textUMenijuSkrivenaLokacija [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		for (int i = 1; i < 10; i++) {
			korekcijaFejdovaR = zavrsniKolorText.r * timeOfAnimationLevelFinishedPrakticno;
			korekcijaFejdovaG = zavrsniKolorText.g * timeOfAnimationLevelFinishedPrakticno;
			korekcijaFejdovaB = zavrsniKolorText.b * timeOfAnimationLevelFinishedPrakticno;
			korekcijaFejdovaA = zavrsniKolorText.a * timeOfAnimationLevelFinishedPrakticnoAlpha;
			textUMeniju [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
			textUMenijuSkrivenaLokacija [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		}
		return FadeInVratioTrue;
	}
	/// <summary>
	/// Fades in only the continue button, as a grey-to-white ramp. It runs on
	/// timeOfAnimationLevelFinished, so the accumulator must be reset after
	/// LevelFadeInLevelFinished, or this method returns true at once.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton () {
		bool FadeInVratioTrue = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float timeOfAnimationLevelFinishedPrakticno = timeOfAnimationLevelFinished / 0.25f;
		if (timeOfAnimationLevelFinishedPrakticno > 1) {
			timeOfAnimationLevelFinishedPrakticno = 1;
		}
		float timeOfAnimationLevelFinishedPrakticnoAlpha = timeOfAnimationLevelFinishedPrakticno;
		if (timeOfAnimationLevelFinished > 0.25f) {
			FadeInVratioTrue = true;
		}
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		return FadeInVratioTrue;
	}
	/// <summary>
	/// Fades out everything on the level-finished screen: background, real and ghost stars,
	/// continue button, counter text and menu rows. The factor runs from 1 to 0 over 0.25 s, and
	/// the method returns true after that.
	/// </summary>
	public bool LevelFadeOutLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool FadeOutVratioTrue = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float timeOfAnimationLevelFinishedPrakticno = 1 - timeOfAnimationLevelFinished / 0.25f;
		if (timeOfAnimationLevelFinishedPrakticno < 0) {
			timeOfAnimationLevelFinishedPrakticno = 0;
		}
		float timeOfAnimationLevelFinishedPrakticnoAlpha = timeOfAnimationLevelFinishedPrakticno;
		if (timeOfAnimationLevelFinished > 0.25f) {
			FadeOutVratioTrue = true;
		}
		// The zvezdicaScore and zvezdicaTime stars are not recoloured here;
		// DeaktivirajLevelFinished only switches them off.
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		textLevelCompleted.color = new Color (timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticno, timeOfAnimationLevelFinishedPrakticnoAlpha);
		float korekcijaFejdovaR = zavrsniColorNaslov.r * timeOfAnimationLevelFinishedPrakticno;
		float korekcijaFejdovaG = zavrsniColorNaslov.g * timeOfAnimationLevelFinishedPrakticno;
		float korekcijaFejdovaB = zavrsniColorNaslov.b * timeOfAnimationLevelFinishedPrakticno;
		float korekcijaFejdovaA = zavrsniColorNaslov.a * timeOfAnimationLevelFinishedPrakticnoAlpha;
		textUMeniju [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		textUMenijuSkrivenaLokacija [0].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		for (int i = 1; i < 10; i++) {
			korekcijaFejdovaR = zavrsniKolorText.r * timeOfAnimationLevelFinishedPrakticno;
			korekcijaFejdovaG = zavrsniKolorText.g * timeOfAnimationLevelFinishedPrakticno;
			korekcijaFejdovaB = zavrsniKolorText.b * timeOfAnimationLevelFinishedPrakticno;
			korekcijaFejdovaA = zavrsniKolorText.a * timeOfAnimationLevelFinishedPrakticnoAlpha;
			textUMeniju [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
			textUMenijuSkrivenaLokacija [i].color = new Color (korekcijaFejdovaR, korekcijaFejdovaG, korekcijaFejdovaB, korekcijaFejdovaA);
		}
		return FadeOutVratioTrue;
	}
	/// <summary>
	/// Prepares the level-finished screen. Only the ghost stars are switched on here; the real
	/// stars are not. zvezdicaScore[0] is switched on by
	/// PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished.
	/// </summary>
	public void AktivirajLevelFinished (string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
		levelFinishedPozadina.SetActive (true);
		levelFinishedContinue.SetActive (true);
		zvezdica1VelikaGhost.SetActive (true);
		zvezdica2VelikaGhost.SetActive (true);
		zvezdica3VelikaGhost.SetActive (true);
		// The counter text is reset to "0" each time the screen opens.
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);
		// stringoviZaLevelFinished must have at least ten entries, even though only rows 0 and 1
		// are placed away from the origin.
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
		textUMeniju [0].transform.localPosition = new Vector3 (0, 200, 1);
		// Row 1 is placed left of centre at x -160 and y 115. Its copy in the SkrivenaLokacija set
		// gets a fixed x and the usual downward y offset.
		textUMeniju [1].transform.localPosition = new Vector3 (-160, 115, 1);
		textUMeniju [2].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [3].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [4].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [0].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [1].transform.localPosition = new Vector3 (9840, 115 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [2].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [3].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [4].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [9].transform.localPosition = new Vector3 (0, 0, 1);
	}
	/// <summary>
	/// Switches off everything either activation method may have switched on for this screen,
	/// including both star arrays. zvezdicaScore must hold
	/// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED entries, and zvezdicaTime must hold
	/// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED entries.
	/// </summary>
	public void DeaktivirajLevelFinished () {
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);
		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i].SetActive (false);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i].SetActive (false);
		}
		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
	}
	/// <summary>
	/// Makes all level-finished elements transparent black, the starting point for
	/// LevelFadeInLevelFinished. The score and time star arrays are not touched.
	/// </summary>
	public void ZatamniLevelFinished () {
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		textLevelCompleted.color = new Color (0, 0, 0, 0);
		for (int i = 0; i < 10; i++) {
			textUMeniju [i].color = new Color (0, 0, 0, 0);
			textUMenijuSkrivenaLokacija [i].color = new Color (0, 0, 0, 0);
		}
	}
	/// <summary>
	/// Resets the state that animates score and time on the level-finished screen. The score phase
	/// starts active and the time phase inactive. The displayed score and time start from the
	/// player's current values, and every transfer counter is set to zero.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished () {
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		// The relaxed score is the player's full point total. The timed bonus is remaining time
		// times 15, for example 20 gives 300. The bonus is computed only when
		// currentPlayerTimedRelaxedMode is 0; otherwise it stays 0.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		if (currentPlayerTimedRelaxedMode == 0) {
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
		}
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		// Clears all MAX_BROJ_FREJMOVA_ZA_CEKANJE wait slots, so no pending point transfer or wait
		// time carries over from a previous level end.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena [i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
			brojPoenaKojiPrebacujemoUFrame [i] = 0;
		}
		// Each score star starts fully opaque at x
		// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, y 544, with its own animation clock at
		// zero.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuScoreLevelCompleted [i] = false;
			alphaZvezdiceIzScore [i] = 1.0f;
			timeOfAnimationZvezdicaIzScore [i] = 0;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544f;
		}
		// Only the first score star is launched here, toward x
		// ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, y -40. No target is set for any other score
		// star.
		zvezdicaScore [0].SetActive (true);
		animacijaUTokuScoreLevelCompleted [0] = true;
		// Sets 0.1 as the time left before the next time star is released.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX [0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY [0] = -40;
		// This loop is bounded by the score-star count, so each time-star array must hold at least
		// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED entries. Every time star starts at x 697, y
		// 544, opaque and not yet animating.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuTimeLevelCompleted [i] = false;
			alphaZvezdiceIzTime [i] = 1.0f;
			timeOfAnimationZvezdicaIzTime [i] = 0;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 697f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544f;
		}
	}
}
