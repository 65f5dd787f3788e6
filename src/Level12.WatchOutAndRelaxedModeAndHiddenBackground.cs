/*
 * Drives Level12's in-level overlays: a warning panel and a relaxed-mode panel that share the ten
 * text slots, a marker shown for a click on empty space, and the bookkeeping and activation of
 * items in the hidden background. Each visual element has a twin placed for the hidden-background
 * camera, and every method updates both so the two views stay in step. A panel is filled and
 * placed by its activate method, removed by its deactivate method, and faded by per-frame methods.
 * Those fade methods advance a shared timer and return true when finished, so the timer must be
 * reset before each fade. The relaxed-mode choice is read from a toggle and stored as one
 * character in the player's save file.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour {
	/// <summary>
	/// Needs at least ten strings in stringoviZaWatchOut and ten entries in both text arrays, or
	/// indexing throws. Slot 0 is the title and gets fontSizeNaslov; slots 1 to 9 get fontSizeText.
	/// </summary>
	public void AktivirajWatchOut (string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		watchOutPozadina.SetActive(true);
		watchOutPozadinaSkrivenaLokacija.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutOKSkrivenaLokacija.SetActive(true);
		watchOutStrelica.SetActive(true);
		watchOutStrelicaSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		// Both text arrays get identical content so the hidden-background view shows the same
		// panel as the main view.
		for (int a = 0; a < 10; a++) {
			textUMeniju[a].text = stringoviZaWatchOut[a];
			textUMenijuSkrivenaLokacija[a].text = stringoviZaWatchOut[a];

			if(a == 0){
				textUMeniju[a].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[a].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[a].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[a].fontSize = fontSizeText;
			}
		}

		// The warning panel uses rows 0 to 4 only; slots 5 to 9 are parked at (0,0) and keep
		// whatever string was passed for them.
		textUMeniju[0].transform.localPosition = new Vector3(687, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3(687, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3(687, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);
		textUMeniju[4].transform.localPosition = new Vector3(687, -20, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

		// Hidden twins sit 10000 units to the right (687 becomes 10687) and are lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so they line up under the hidden-background
		// camera.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}

	/// <summary>
	/// Only toggles activity; text contents, colors and positions are left as set, so the next
	/// activation overwrites them.
	/// </summary>
	public void DeaktivirajWatchOut () {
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
	/// Leaves every warning-panel sprite and all ten text slots as fully transparent black, the
	/// same state a fade at time zero produces. The shared menu image is not touched here.
	/// </summary>
	public void ZatamniWatchOut () {
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		for (int a = 0; a < 10; a++) {
			textUMeniju[a].color = new Color(0,0,0,0);
			textUMenijuSkrivenaLokacija[a].color = new Color(0,0,0,0);
		}
	}

	/// <summary>
	/// Call once per frame. The arrow bobs vertically by plus or minus 20 units around
	/// WATCH_OUT_STRELICA_KOORDINATA_Y. With sin(10t) a full cycle takes 2π/10, about 0.63 seconds.
	/// </summary>
	public void AnimirajStrelicuWatchOut () {
		timeOfAnimationStrelica += Time.deltaTime;

		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20*Mathf.Sin(10*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1);
		// Unlike the text twins, the arrow twin is offset by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU rather than a literal x.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
	}

	/// <summary>
	/// A hit on either the visible or the hidden OK button switches both to the highlighted sprite
	/// (pattern index 1) and returns true. A miss changes nothing here; MouseNotOverRelaxedMode
	/// restores the normal sprite.
	/// </summary>
	public bool MouseOverRelaxedMode (GameObject pogodjeniObjekat) {
		bool returnValue = false;

		if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) {
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			returnValue = true;
		}

		return returnValue;
	}

	public void MouseNotOverRelaxedMode () {
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when either OK twin was hit and 0 otherwise; there is no other button code.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode (GameObject pogodjeniObjekat) {
		int returnValue = 0;

		if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) {
			returnValue = 1;
		}

		return returnValue;
	}

	/// <summary>
	/// LevelFadeInRelaxedMode and LevelFadeOutRelaxedMode both advance this timer, so reset it
	/// before starting either fade.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero () {
		timeOfAnimationRelaxedMode = 0;
	}

	/// <summary>
	/// Call each frame until it returns true. The factor is elapsed time divided by 0.25 seconds,
	/// clamped to 1. For example, with deltaTime 0.1 the factor goes 0.4, 0.8, then 1 at t=0.3, and
	/// that frame returns true because t exceeds 0.25.
	/// </summary>
	public bool LevelFadeInRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool returnValue = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		float aaa = timeOfAnimationRelaxedMode/0.25f;
		if(aaa > 1){
			aaa = 1;
		}
		float postojanost = aaa;
		if (timeOfAnimationRelaxedMode > 0.25f) {
			returnValue = true;
		}

		// Sprites and images fade together from transparent black to opaque white, because the
		// factor is used for both RGB and alpha.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);

		// The child Image list is fetched again each frame, so images added under the panel are
		// picked up.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();

		foreach (Image image in images) {
			image.color = new Color(aaa,aaa,aaa,postojanost);
		}

		// Text colors are the caller's target colors scaled by the factor, so the title reaches
		// zavrsniColorNaslov exactly when the factor hits 1.
		float xxx1 = zavrsniColorNaslov.r * aaa;
		float yyy1 = zavrsniColorNaslov.g * aaa;
		float zzz1 = zavrsniColorNaslov.b * aaa;
		float www1 = zavrsniColorNaslov.a * postojanost;
		textUMeniju[0].color = new Color(xxx1,yyy1,zzz1,www1);
		textUMenijuSkrivenaLokacija[0].color = new Color(xxx1,yyy1,zzz1,www1);

		// Slots 1 to 9 all share the body color, including slots that are parked and unused.
		for (int a = 1; a < 10; a++) {
			float xxx2 = zavrsniKolorText.r * aaa;
			float yyy2 = zavrsniKolorText.g * aaa;
			float zzz2 = zavrsniKolorText.b * aaa;
			float www2 = zavrsniKolorText.a * postojanost;
			textUMeniju[a].color = new Color(xxx2,yyy2,zzz2,www2);
			textUMenijuSkrivenaLokacija[a].color = new Color(xxx2,yyy2,zzz2,www2);
		}

		return returnValue;
	}

	/// <summary>
	/// Mirror of the fade-in: the factor is 1 - t/0.25, clamped at 0. At t=0.1 it is 0.6, and at
	/// t=0.3 it is 0 and the method returns true.
	/// </summary>
	public bool LevelFadeOutRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool returnValue = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		float aaa = 1 - timeOfAnimationRelaxedMode/0.25f;
		if(aaa < 0){
			aaa = 0;
		}
		float postojanost = aaa;
		if (timeOfAnimationRelaxedMode > 0.25f) {
			returnValue = true;
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(aaa,aaa,aaa,postojanost);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();

		foreach (Image image in images) {
			image.color = new Color(aaa,aaa,aaa,postojanost);
		}

		float xxx1 = zavrsniColorNaslov.r * aaa;
		float yyy1 = zavrsniColorNaslov.g * aaa;
		float zzz1 = zavrsniColorNaslov.b * aaa;
		float www1 = zavrsniColorNaslov.a * postojanost;
		textUMeniju[0].color = new Color(xxx1,yyy1,zzz1,www1);
		textUMenijuSkrivenaLokacija[0].color = new Color(xxx1,yyy1,zzz1,www1);

		for (int a = 1; a < 10; a++) {
			float xxx2 = zavrsniKolorText.r * aaa;
			float yyy2 = zavrsniKolorText.g * aaa;
			float zzz2 = zavrsniKolorText.b * aaa;
			float www2 = zavrsniKolorText.a * postojanost;
			textUMeniju[a].color = new Color(xxx2,yyy2,zzz2,www2);
			textUMenijuSkrivenaLokacija[a].color = new Color(xxx2,yyy2,zzz2,www2);
		}

		return returnValue;
	}

	/// <summary>
	/// Same ten-string and array-size requirement as the warning panel; slot 0 is the title.
	/// </summary>
	public void AktivirajRelaxedMode (string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
		relaxedModePozadina.SetActive(true);
		relaxedModePozadinaSkrivenaLokacija.SetActive(true);
		relaxedModeOK.SetActive(true);
		relaxedModeOKSkrivenaLokacija.SetActive(true);
		relaxedModeToggleSkrivenaLokacija.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		for (int a = 0; a < 10; a++) {
			textUMeniju[a].text = stringoviRelaxedMode[a];
			textUMenijuSkrivenaLokacija[a].text = stringoviRelaxedMode[a];

			if(a == 0){
				textUMeniju[a].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[a].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[a].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[a].fontSize = fontSizeText;
			}
		}

		// Relaxed mode lays out rows 0 to 5 at mixed fixed and constant y values; slots 6 to 9 are
		// parked at (0,0).
		textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
		textUMeniju[2].transform.localPosition = new Vector3(597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
		textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// The sixth row's hidden twin uses the literal x 10657, while its visible copy uses
		// RELAXED_MODE_PETI_RED_KOORDINATA_X.
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}

	public void DeaktivirajRelaxedMode () {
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
	/// The hidden toggle sprite and all child images are set to alpha 0 here, matching the
	/// fade-in's starting state.
	/// </summary>
	public void ZatamniRelaxedMode () {
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();

		foreach (Image image in images) {
			image.color = new Color(0,0,0,0);
		}

		for (int a = 0; a < 10; a++) {
			textUMeniju[a].color = new Color(0,0,0,0);
			textUMenijuSkrivenaLokacija[a].color = new Color(0,0,0,0);
		}
	}

	/// <summary>
	/// Acts only once the timed/relaxed script reports submitted; until then the stored choice and
	/// the sprite stay unchanged.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate () {
		if (levelTimedRelaxedModeScript.submitted) {
			if (levelTimedRelaxedModeToggle.isOn) {
				currentPlayerTimedRelaxedMode = 1;
				// The hidden twin has no Toggle component in this code, so its on or off state is
				// shown by copying one of two pattern sprites.
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
			}
			else {
				currentPlayerTimedRelaxedMode = 0;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
			}
		}
	}

	/// <summary>
	/// Rewrites character 37 of Player&lt;index+1&gt;.text in persistentDataPath with '0' or '1'
	/// from currentPlayerTimedRelaxedMode and keeps all other characters. The file must exist and
	/// hold at least 37 characters. If it holds exactly 37, the flag is appended rather than
	/// replaced.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode (int index) {
		activePlayerIndex = index;

		docpath = Application.persistentDataPath;
		string tekstUFajlu = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		string a = string.Empty;

		// Copies characters 0 to 36 unchanged, then the new flag takes the place of character 37.
		for(int i = 0; i < 37; i++){
			a = a + tekstUFajlu[i];
		}
		if (currentPlayerTimedRelaxedMode == 0) {
			a = a + '0';
		}
		else {
			a = a + '1';
		}
		// Resuming at 38 skips the old flag, so the file length stays the same.
		for(int i = 38; i < tekstUFajlu.Length; i++){
			a = a + tekstUFajlu[i];
		}

		System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text", a);
	}

	/// <summary>
	/// Starts the empty-click marker at the cursor's world position with a zero timer and
	/// transparent color, so the first animated frame grows it from nothing.
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno (){
		timeOfAnimationKlikUPrazno = 0;
		animacijaUTokuKlikUPrazno = true;

		klikUPrazno.SetActive(true);

		//sinhronizacija kursora i klik u prazno prvi deo
		Vector3 a = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		klikUPraznoKoordinataX = a.x;
		klikUPraznoKoordinataY = a.y;
		klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);

		// The hidden-background marker is placed only when that view is active. Its screen point
		// is converted through the hidden camera, because that camera sees a different region of
		// the world.
		if (skrivenaPozadinaAktivna) {
			klikUPraznoSkriveneLokacije.SetActive(true);

			//sinhronizacija kursora i klik u prazno prvi deo za skrivenu pozadinu
			Vector3 aaa = kameraZaSkrivenuPozadinu.ScreenToWorldPoint (Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = aaa.x;
			klikUPraznoSkriveneLokacijeKoordinataY = aaa.y;
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}

	/// <summary>
	/// Call once per frame. Scale and brightness both follow sin(π t / T), with T =
	/// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO, rising from 0 to 1 at T/2 and back to 0 at T. For
	/// example, with T = 0.4 the value is 0.707 at t = 0.1 and 1 at t = 0.2.
	/// </summary>
	public void AnimirajKlikUPrazno () {
		if (animacijaUTokuKlikUPrazno) {
			timeOfAnimationKlikUPrazno += Time.deltaTime;

			float faktorKlikaUPraznoFaktor = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			// Past T the sine turns negative; clamping keeps scale and color non-negative on the
			// last frame before shutdown.
			if(faktorKlikaUPraznoFaktor < 0){
				faktorKlikaUPraznoFaktor = 0;
			}

			float faktorKlikaUPraznoScale = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(faktorKlikaUPraznoScale < 0){
				faktorKlikaUPraznoScale = 0;
			}

			// Once the time exceeds T, both markers are switched off and the timer is reset, so
			// later calls do nothing until the next start.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else {
				klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3 (faktorKlikaUPraznoScale, faktorKlikaUPraznoScale, 1);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(faktorKlikaUPraznoFaktor,faktorKlikaUPraznoFaktor,faktorKlikaUPraznoFaktor,faktorKlikaUPraznoFaktor);

				// The hidden marker is updated even when the hidden view was not active at start,
				// using the coordinates from its last placement.
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3 (faktorKlikaUPraznoScale, faktorKlikaUPraznoScale, 1);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(faktorKlikaUPraznoFaktor,faktorKlikaUPraznoFaktor,faktorKlikaUPraznoFaktor,faktorKlikaUPraznoFaktor);
			}
		}
	}

	/// <summary>
	/// Stops the marker at once without resetting its timer; the start method zeroes the timer
	/// anyway.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno () {
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}

	/// <summary>
	/// Items 0 to UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI - 1 belong to the main
	/// picture. An item counts when its sought flag is 1 and its found flag is 0.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini () {
		int brojac = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				brojac++;
			}
		}

		return brojac;
	}

	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini () {
		int brojac = 0;

		// The hidden background owns the remaining indices up to UKUPAN_BROJ_PREDMETA, using the
		// same sought-and-not-found test.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				brojac++;
			}
		}

		return brojac;
	}

	public bool PostojiSkriveniPredmetUSkrivenojPozadini () {
		bool returnValue = false;

		// The loop does not exit early, but the result is true as soon as any hidden-background
		// item is sought and not yet found.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				returnValue = true;
			}
		}

		return returnValue;
	}

	/// <summary>
	/// Records the portal's current position as the starting point for the hidden background's
	/// opening, which SkrivenaPozadinaScaleToZero reads afterwards.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero () {
		timeOfAnimationFadeInSkrivenaPozadina = 0;

		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}

	/// <summary>
	/// A zero-size viewport rect hides the hidden scene's camera output. The rect sits at the
	/// normalized point ((portalX + SIRINA_EKRANA / 2) / SIRINA_EKRANA, (portalY + 576) /
	/// VISINA_EKRANA), where 240*2.4 = 576.
	/// </summary>
	public void SkrivenaPozadinaScaleToZero () {
		// The camera is moved to its fixed hidden-scene position, x
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, y 0, z -10, before its rect is collapsed.
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);

		// For example, a portal at x = 0 gives (0 + W/2)/W = 0.5, the horizontal center of the
		// screen.
		float pocetnaPozicija1 = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float pocetnaPozicija2 = (pocetnaPozicijaYSkrivenePozadine + 240*2.4f)/VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect (pocetnaPozicija1, pocetnaPozicija2, 0, 0);
	}

	/// <summary>
	/// Shows the hidden background and its frame, then sets each hidden-range item by its flags.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj (bool cheatOn) {
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {

			// An item is shown when it is sought and not found; otherwise it is hidden here first.
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				predmeti [i].SetActive (true);
			}
			else {
				predmeti [i].SetActive (false);
			}

			// An item that is not sought (flag 0) is shown regardless. The net effect is that an
			// item stays hidden when its sought flag is 1 and its found flag is not 0, or when its
			// sought flag is neither 0 nor 1.
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 0) {
				predmeti [i].SetActive (true);
			}

			// Cheat circles are updated only when cheatOn is set; otherwise they keep their
			// previous state.
			if (cheatOn) {
				if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
					krugZaVaranje [i].SetActive (true);
				}
				else {
					krugZaVaranje [i].SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Turns off the background, the frame, every hidden-range item and every cheat circle,
	/// whatever cheatOn is.
	/// </summary>
	public void SkrivenaPozadinaDeaktiviraj (bool cheatOn) {
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].SetActive (false);
			krugZaVaranje [i].SetActive (false);
		}
	}
}
