/*
 * Drives three in-level overlays: the watch-out popup with its bobbing arrow, the relaxed-mode
 * popup with its OK button and toggle, and a ripple drawn where the player clicks empty space.
 * Every visual object has a "SkrivenaLokacija" twin that receives the same text, sprite, colour or
 * state, placed at a large x offset and shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE so
 * the second camera, kameraZaSkrivenuPozadinu, shows the same thing. Popups are meant to be
 * activated, then set transparent by the Zatamni methods, then faded per frame. Both relaxed-mode
 * fades share timeOfAnimationRelaxedMode, so it must be reset before each fade. The remaining
 * methods count sought items and show or collapse the hidden background and its camera.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level19 : MonoBehaviour {

	// Animacija na watch out modu.

	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		
		// Shows the popup objects and their twins, then fills the texts. Both stringoviZaWatchOut
		// and the two text arrays need at least 10 entries, or the loop below throws.
		watchOutPozadina.SetActive(true);
		watchOutPozadinaSkrivenaLokacija.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutOKSkrivenaLokacija.SetActive(true);
		watchOutStrelica.SetActive(true);
		watchOutStrelicaSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		// Slot 0 is the title and gets fontSizeNaslov. Slots 1 to 9 get fontSizeText, even those
		// left empty.
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaWatchOut[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
			if(i != 0) {
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
			else {
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			}
		}
		
		// Rows 0 to 4 form one column at x 687. Rows 5 to 9 are unused by this popup and are
		// parked at the local origin.
		textUMeniju[0].transform.localPosition = new Vector3(687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y,1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y,1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y,1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y,1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(687.0f,-20.0f,1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		
		// Each twin is at x + 10000 and y minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. For example,
		// row 4 at -20 becomes (10687, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE).
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687.0f,-20.0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
	}
		
	/// <summary>
	/// Hides the popup objects only. Texts keep their strings, positions and colours until the next
	/// Aktiviraj or Zatamni call.
	/// </summary>
	public void DeaktivirajWatchOut() {
		
		watchOutPozadina.SetActive(false);
		watchOutPozadinaSkrivenaLokacija.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutOKSkrivenaLokacija.SetActive(false);
		watchOutStrelica.SetActive(false);
		watchOutStrelicaSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	/// <summary>
	/// Sets every popup element and all 10 texts to fully transparent black, giving a fade a clean
	/// starting state. The menu image slikaZaMenijeULevelu is not touched here.
	/// </summary>
	public void ZatamniWatchOut() {
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f,0.0f,0.0f,0.0f);	
		}
	}
	
	/// <summary>
	/// Meant to run once per frame. timeOfAnimationStrelica only grows here, and nothing in this
	/// file resets it, so the phase continues across showings.
	/// </summary>
	public void AnimirajStrelicuWatchOut() {
	
		timeOfAnimationStrelica += Time.deltaTime;
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// Bobs ±20 units around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 rad/s, a period of about
		// 0.63 s. At t = 0.157 s, sin(1.57) ≈ 1 gives the top position, +20.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1.0f);
		// The twin is offset in x by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, not by the literal
		// 10000 used for the texts.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
	}

	// Animacija na relaxed mode.

	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat) {
		
		bool istina = false;
		
		// A hit on either the OK button or its twin switches both to the highlighted sprite
		// mustraRelaxedModeOK[1]. A miss changes nothing, so the caller must use
		// MouseNotOverRelaxedMode to restore the normal sprite.
		if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) {
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			istina = true;
		}
		
		return istina;
	}
	
	/// <summary>
	/// Puts back the normal sprite mustraRelaxedModeOK[0] on both copies, whatever the mouse is
	/// over.
	/// </summary>
	public void MouseNotOverRelaxedMode() {
		
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat) {
		
		// Returns 0 for no button and 1 for OK, which can be hit through either copy.
		int kodDugmeta = 0;
		
		if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) {
			kodDugmeta = 1;
		}
		
		return kodDugmeta;
	}
	
	/// <summary>
	/// Both LevelFadeInRelaxedMode and LevelFadeOutRelaxedMode add to this timer. Without this
	/// reset, a fade begins already partly or fully done.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero() {
		
		timeOfAnimationRelaxedMode = 0.0f;
	}
		
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		
		bool istina = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		// Progress is elapsed time over 0.25 s, clamped to 1. At t = 0.1 the value is 0.4, so RGB
		// and alpha are both 0.4, and white-tinted sprites rise from transparent black to full.
		float promenljivaKojaDeluje = timeOfAnimationRelaxedMode/0.25f;
		
		if(promenljivaKojaDeluje > 1.0f) {
			promenljivaKojaDeluje = 1.0f;
		}
		
		float stepenTransparentnosti = promenljivaKojaDeluje;
		
		// True only once more than 0.25 s has passed. The frame that crosses 0.25 has already been
		// drawn at full strength, so the caller can stop stepping.
		if(timeOfAnimationRelaxedMode > 0.25f) {
			istina = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		
		// Re-fetches the UI Images under slikaZaLevelTimedRelaxedMode on every frame into the
		// shared images field, so children added later are included.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image levelSlikaZaOmiljenuStvar in images) {
			levelSlikaZaOmiljenuStvar.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		}
		
		// The title's target colour is scaled by progress, so it reaches zavrsniColorNaslov
		// exactly when progress hits 1.
		float zRed = zavrsniColorNaslov.r*promenljivaKojaDeluje;
		float zGreen = zavrsniColorNaslov.g*promenljivaKojaDeluje;
		float zBlue = zavrsniColorNaslov.b*promenljivaKojaDeluje;
		float zAlpha = zavrsniColorNaslov.a*stepenTransparentnosti;
		textUMeniju[0].color = new Color(zRed,zGreen,zBlue,zAlpha);
		textUMenijuSkrivenaLokacija[0].color = new Color(zRed,zGreen,zBlue,zAlpha);
		
		// Rows 1 to 9 all move toward the same zavrsniKolorText, including rows with empty
		// strings.
		for(int i = 1; i < 10; i++) {
			zRed = zavrsniKolorText.r*promenljivaKojaDeluje;
			zGreen = zavrsniKolorText.g*promenljivaKojaDeluje;
			zBlue = zavrsniKolorText.b*promenljivaKojaDeluje;
			zAlpha = zavrsniKolorText.a*stepenTransparentnosti;
			textUMeniju[i].color = new Color(zRed,zGreen,zBlue,zAlpha);
			textUMenijuSkrivenaLokacija[i].color = new Color(zRed,zGreen,zBlue,zAlpha);
		}
		
		return istina;
	}
		
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		
		bool istina = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		// Reverse ramp 1 − t/0.25, clamped at 0. At t = 0.1 it gives 0.6, and from 0.25 s on
		// everything stays transparent black.
		float promenljivaKojaDeluje = 1.0f - timeOfAnimationRelaxedMode/0.25f;
		
		if(promenljivaKojaDeluje < 0.0f) {
			promenljivaKojaDeluje = 0.0f;
		}
		
		float stepenTransparentnosti = promenljivaKojaDeluje;
		
		// True after 0.25 s, by which point this call has already drawn everything at zero.
		if(timeOfAnimationRelaxedMode > 0.25f) {
			istina = true;	
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image levelSlikaZaOmiljenuStvar in images) {
			levelSlikaZaOmiljenuStvar.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
		}
		
		float zRed = zavrsniColorNaslov.r*promenljivaKojaDeluje;
		float zGreen = zavrsniColorNaslov.g*promenljivaKojaDeluje;
		float zBlue = zavrsniColorNaslov.b*promenljivaKojaDeluje;
		float zAlpha = zavrsniColorNaslov.a*stepenTransparentnosti;
		textUMeniju[0].color = new Color(zRed,zGreen,zBlue,zAlpha);
		textUMenijuSkrivenaLokacija[0].color = new Color(zRed,zGreen,zBlue,zAlpha);
		
		for(int i = 1; i < 10; i++) {
			zRed = zavrsniKolorText.r*promenljivaKojaDeluje;
			zGreen = zavrsniKolorText.g*promenljivaKojaDeluje;
			zBlue = zavrsniKolorText.b*promenljivaKojaDeluje;
			zAlpha = zavrsniKolorText.a*stepenTransparentnosti;
			textUMeniju[i].color = new Color(zRed,zGreen,zBlue,zAlpha);
			textUMenijuSkrivenaLokacija[i].color = new Color(zRed,zGreen,zBlue,zAlpha);
		}
		
		return istina;
	}
	
	/// <summary>
	/// Same pattern as the watch-out popup, with the column at x 597. It also shows the toggle twin
	/// and the UI group slikaZaLevelTimedRelaxedMode, so the fade methods have something to colour.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
		
		relaxedModePozadina.SetActive(true);
		relaxedModePozadinaSkrivenaLokacija.SetActive(true);
		relaxedModeOK.SetActive(true);
		relaxedModeOKSkrivenaLokacija.SetActive(true);
		relaxedModeToggleSkrivenaLokacija.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviRelaxedMode[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
			if(i != 0) {
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
			else {
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			}
		}
		
		textUMeniju[0].transform.localPosition = new Vector3(597.0f,RELAXED_MODE_NASLOV_KOORDINATA_Y,1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(597.0f,200.0f,1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(597.0f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y,1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(597.0f,60.0f,1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(597.0f,0.0f,1.0f);
		// Row 5 alone uses RELAXED_MODE_PETI_RED_KOORDINATA_X. Its twin below uses a fixed x of
		// 10657.
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X,-80.0f,1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597.0f,RELAXED_MODE_NASLOV_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597.0f,200.0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597.0f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597.0f,60.0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597.0f,0.0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657.0f,-80.0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
	}
	
	/// <summary>
	/// Hides every object that AktivirajRelaxedMode shows, including the UI group and both menu
	/// images.
	/// </summary>
	public void DeaktivirajRelaxedMode() {
		
		relaxedModePozadina.SetActive(false);
		relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive(false);
		relaxedModeOKSkrivenaLokacija.SetActive(false);
		relaxedModeToggleSkrivenaLokacija.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	/// <summary>
	/// Sets the relaxed-mode starting state to transparent black, including every UI Image child,
	/// before LevelFadeInRelaxedMode ramps it up.
	/// </summary>
	public void ZatamniRelaxedMode() {
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image levelSlikaZaOmiljenuStvar in images) {
			levelSlikaZaOmiljenuStvar.color = new Color(0.0f,0.0f,0.0f,0.0f);
		}
		
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f,0.0f,0.0f,0.0f);	
		}
	}
		
	/// <summary>
	/// Acts only when levelTimedRelaxedModeScript.submitted is true. It copies the UI toggle into
	/// currentPlayerTimedRelaxedMode (1 on, 0 off) and shows the matching sprite on the twin
	/// toggle. The submitted flag is not cleared here.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate() {
		
		if(levelTimedRelaxedModeScript.submitted) {
			if(levelTimedRelaxedModeToggle.isOn) {
				currentPlayerTimedRelaxedMode = 1;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
			}
			else {
				currentPlayerTimedRelaxedMode = 0;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
			}
		}
	}
	
	/// <summary>
	/// Also sets activePlayerIndex and docpath as a side effect. The file name is 1-based: index 0
	/// reads and writes Player1.text in persistentDataPath.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
			
		activePlayerIndex = index; 
		docpath = Application.persistentDataPath;			
			
		string tempString = File.ReadAllText(docpath + "/" + "Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");
				
		string finalniString = System.String.Empty;
		
		// Copies characters 0 to 36 unchanged. A file shorter than 37 characters throws here and
		// is left unwritten.
		for(int i = 0; i < 37; i++) {
			finalniString += tempString[i];
		}
		
		// Character 37 is overwritten with '0' or '1'. Any value other than 0 counts as '1'.
		if(currentPlayerTimedRelaxedMode == 0) {
			finalniString += '0';
		}
		else {
			finalniString += '1';
		}

		// The tail from 38 onward is kept. A file of exactly 37 characters comes out with 38,
		// since the flag is appended.
		for(int i = 38; i < tempString.Length; i++) {
			finalniString += tempString[i];
		}
		
		File.WriteAllText(docpath + "/" + "Player" + System.Convert.ToString(activePlayerIndex+1) + ".text",finalniString);
	}
	
	// Animacija klika u prazno.
	
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {
		
		// Starts a ripple: resets its timer, raises the running flag, and places the ripple at the
		// mouse's world point as seen by Camera.main. It starts transparent, so nothing shows
		// until AnimirajKlikUPrazno runs.
		timeOfAnimationKlikUPrazno = 0.0f;
		animacijaUTokuKlikUPrazno = true;
			
		klikUPrazno.SetActive(true);
		
		Vector3 zjuZjuZju = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = zjuZjuZju.x;
		klikUPraznoKoordinataY = zjuZjuZju.y;
		
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0.0f);
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		
		// The twin ripple is shown and positioned only while the hidden background is active. Its
		// point comes from the second camera, so it lands under the mouse in that view.
		if(skrivenaPozadinaAktivna == true) {
			
			klikUPraznoSkriveneLokacije.SetActive(true);
		
			Vector3 zjuZjuZjuSklonjenaKamera = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = zjuZjuZjuSklonjenaKamera.x;
			klikUPraznoSkriveneLokacijeKoordinataY = zjuZjuZjuSklonjenaKamera.y;
		
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0.0f);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
			
		}
	}
	
	/// <summary>
	/// Runs each frame, but does nothing unless a ripple was started. With s = sin(π·t/T) clamped
	/// at 0, scale, brightness and alpha rise from 0 to 1 at T/2 and fall back to 0 at T. For T =
	/// 0.5 and t = 0.25, s = 1.
	/// </summary>
	public void AnimirajKlikUPrazno() {
		
		if(animacijaUTokuKlikUPrazno == true) {
		
			timeOfAnimationKlikUPrazno += Time.deltaTime;
				
			float promenljivaKojaDeluje = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(promenljivaKojaDeluje < 0.0f) {
				promenljivaKojaDeluje = 0.0f;
			}
			float stepenTransparentnosti = promenljivaKojaDeluje;
			
			float promenljivaZaSkaliranje = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(promenljivaZaSkaliranje < 0.0f) {
				promenljivaZaSkaliranje = 0.0f;
			}
			
			// Once past the total time, the ripple ends: both copies are hidden and the timer is
			// reset, so the final frame draws nothing new.
			if(timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0.0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else {
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0.0f);
				klikUPrazno.transform.localScale = new Vector3(promenljivaZaSkaliranje,promenljivaZaSkaliranje,1.0f);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
				
				// The twin's transform and colour are written on every frame whatever
				// skrivenaPozadinaAktivna is, using the last coordinates stored for it.
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0.0f);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(promenljivaZaSkaliranje,promenljivaZaSkaliranje,1.0f);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(promenljivaKojaDeluje,promenljivaKojaDeluje,promenljivaKojaDeluje,stepenTransparentnosti);
			}
		}
	}
	
	/// <summary>
	/// Stops a running ripple at once and hides both copies. The timer is left as it is, because
	/// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno() {
		
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}
	
	/// <summary>
	/// Counts items that are sought (1) and not yet found (0) among indices 0 up to
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini() {
		
		int trenutniBrojSkrivenih = 0;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) {
				trenutniBrojSkrivenih++;
			}
		}
		
		return trenutniBrojSkrivenih;
	}
	
	/// <summary>
	/// Same count over the remaining range, up to UKUPAN_BROJ_PREDMETA, which are the items that
	/// SkrivenaPozadinaAktiviraj handles.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() {
		
		int trenutniBrojSkrivenih = 0;
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) {
				trenutniBrojSkrivenih++;
			}
		}
		
		return trenutniBrojSkrivenih;
	}
	
	/// <summary>
	/// Uses the same test over the same range as the count above, but answers whether any such item
	/// exists. The loop scans the whole range without stopping early.
	/// </summary>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini() {
		
		bool postojiSkriveniPredmetUSkrivenojPozadini = false;
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) {
				postojiSkriveniPredmetUSkrivenojPozadini = true;
			}
		}
		
		return postojiSkriveniPredmetUSkrivenojPozadini;
	}
	
	/// <summary>
	/// Resets the fade-in timer and records the current portal position as the point the hidden
	/// background grows from. Call this before SkrivenaPozadinaScaleToZero, which reads that point.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero() {
	
		timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
		
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;	
	}
	
	public void SkrivenaPozadinaScaleToZero() {
			
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0.0f,-10.0f);
		
		// Converts the centred x into a 0–1 viewport fraction; x = 0 gives 0.5. For y, 576 is
		// added before dividing by VISINA_EKRANA, so y = −576 maps to 0.
		float postaviX = (pocetnaPozicijaXSkrivenePozadine+SIRINA_EKRANA/2f)/SIRINA_EKRANA;
		float postaviY = (pocetnaPozicijaYSkrivenePozadine+576.0f)/VISINA_EKRANA;
			
		// A zero-size rect at that point collapses the second camera's view to the spot it will
		// later expand from.
		kameraZaSkrivenuPozadinu.rect = new Rect(postaviX,postaviY,0,0);
	}
	
	/// <summary>
	/// Shows the hidden background and its frame, then decides per item in the hidden range.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn) {
			
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);
	
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
				
			// An item is shown while it is sought and not yet found.
			if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) {
				predmeti[i].SetActive(true);
			}
			else {
				predmeti[i].SetActive(false);
			}
				
			// An item that is not sought at all is shown too. The net result is that only items
			// sought and already found stay hidden.
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 0) {
				predmeti[i].SetActive(true);
			}
			
			// Cheat circles are updated only when cheatOn is true: each one marks a sought,
			// unfound item. With cheatOn false they keep their previous state.
			if(cheatOn == true) {
				if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) {
					krugZaVaranje[i].SetActive(true);
				}
				else {
					krugZaVaranje[i].SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Hides the background, its frame, and every item and cheat circle in the hidden range,
	/// whatever cheatOn is.
	/// </summary>
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn) {
		
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
				
			predmeti[i].SetActive(false);
			krugZaVaranje[i].SetActive(false);
		}
	}
}
