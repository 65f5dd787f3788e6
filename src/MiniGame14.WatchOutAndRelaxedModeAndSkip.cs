/*
 * Shows, fades and hides three in-level overlay panels (Watch Out, timed relaxed mode and skip)
 * that share the textUMeniju rows and slikaZaMenijeULevelu, and formats scores of 1000 or more
 * with a thousands separator. For each panel, Aktiviraj turns its objects on and lays out the text
 * rows, Zatamni sets every color to transparent black, and Deaktiviraj turns the objects off
 * again. The LevelFadeIn and LevelFadeOut methods are meant to run once per frame: each adds
 * Time.deltaTime to that panel's own time counter, turns it into a brightness between 0 and 1, and
 * returns true once 0.25 seconds have passed. Because fade-in and fade-out add to the same
 * counter, it has to be zero when a fade starts, or the fade begins partway through. The
 * relaxed-mode toggle is copied into currentPlayerTimedRelaxedMode and then written as a single
 * character into the player's save file.
 */
using System;       
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class MiniGame14 : MonoBehaviour {

	//posebno za Win Crawl


	//	MINI GAME PRAVILA (WATCH OUT)



	//TIMED RELAXED MODE

	//	--	SKIP	--
	//	--	..	--

	//	--	WIN CRAWL	--> LevelCompleted
	//	--	..	--








//	--	Watch Out	--
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		// Returns false while the fade is running and true once the accumulated time passes 0.25
		// s; the caller keeps calling every frame until then.
		bool kraj = false;
		const float LEVEL_FADE_IN_WATCH_OUT_VREME = 0.25f;
		float vreme;

		// Both counters are running totals. Unless timeOfAnimationWatchOut starts at zero, the
		// fade begins partway through.
		timeOfAnimationWatchOut += Time.deltaTime;
		// The arrow's own counter also advances in AnimirajStrelicuWatchOut and the fade-out, so
		// its bobbing carries on without a jump from one phase to the next.
		timeOfAnimationStrelica += Time.deltaTime;

		// Linear ramp from 0 to 1 over 0.25 s. With a frame time of 0.1 s, successive calls give
		// 0.4, 0.8 and then 1.2, which is clamped to 1.0.
		vreme = timeOfAnimationWatchOut / LEVEL_FADE_IN_WATCH_OUT_VREME;
		if (vreme > 1.0f) {
			vreme = 1.0f;
		}

		float vreme3 = vreme;

		// This uses a strict greater-than on the raw time, not on the clamped ramp. A frame that
		// lands exactly on 0.25 s draws full brightness but still returns false, so true comes one
		// frame later.
		if (timeOfAnimationWatchOut > LEVEL_FADE_IN_WATCH_OUT_VREME) {
			kraj = true;
		}

		// A grey of (v, v, v, v) multiplies the material's texture, so the sprite goes from
		// invisible black to its own full colors as v reaches 1.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		trenutnaPozicijaXWatchOutStrelica = 889.0f;
		// The arrow stays at a fixed x and moves 20 units above and below
		// WATCH_OUT_STRELICA_KOORDINATA_Y. At 10 radians per second, one full bob takes 2π/10,
		// about 0.63 s.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20
			* Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, 
			trenutnaPozicijaYWatchOutStrelica, 1.0f);

		// The title row (index 0) fades toward zavrsniColorNaslov and every other row fades toward
		// zavrsniKolorText. All four channels, alpha included, are scaled by the same ramp.
		float zaMenje1 = zavrsniColorNaslov.r * vreme;
		float zaMenje2 = zavrsniColorNaslov.g * vreme;
		float zaMenje3 = zavrsniColorNaslov.b * vreme;
		float zaMenje4 = zavrsniColorNaslov.a * vreme3;
		textUMeniju[0].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		// Rows 1 up to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 use the body-text color, so textUMeniju
		// must hold at least that many entries.
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			zaMenje1 = zavrsniKolorText.r * vreme;
			zaMenje2 = zavrsniKolorText.g * vreme;
			zaMenje3 = zavrsniKolorText.b * vreme;
			zaMenje4 = zavrsniKolorText.a * vreme3;
			textUMeniju[i].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		}

		return kraj;
	}
	//	..	--	..	--

	//	--	Watch Out	--
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_OUT_WATCH_OUT_VREME = 0.25f;
		float vreme;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		// This mirrors the fade-in: the ramp runs from 1 down to 0 and is clamped at 0. With a 0.1
		// s frame time, successive calls give 0.6, 0.2 and then 0.
		vreme = 1.0f - timeOfAnimationWatchOut / LEVEL_FADE_OUT_WATCH_OUT_VREME;
		if (vreme < 0.0f) {
			vreme = 0.0f;
		}

		float vreme3 = vreme;

		// This returns true on the first frame after 0.25 s. By then every color has reached
		// transparent black, so the panel can be deactivated with no visible pop.
		if (timeOfAnimationWatchOut > LEVEL_FADE_OUT_WATCH_OUT_VREME) {
			kraj = true;
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		trenutnaPozicijaXWatchOutStrelica = 889.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20
			* Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, 
			trenutnaPozicijaYWatchOutStrelica, 1.0f);

		float zaMenje1 = zavrsniColorNaslov.r * vreme;
		float zaMenje2 = zavrsniColorNaslov.g * vreme;
		float zaMenje3 = zavrsniColorNaslov.b * vreme;
		float zaMenje4 = zavrsniColorNaslov.a * vreme3;
		textUMeniju[0].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			zaMenje1 = zavrsniKolorText.r * vreme;
			zaMenje2 = zavrsniKolorText.g * vreme;
			zaMenje3 = zavrsniKolorText.b * vreme;
			zaMenje4 = zavrsniKolorText.a * vreme3;
			textUMeniju[i].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		}

		return kraj;
	}
	//	..	--	..	--

	//	--	Watch Out	--
	public void AktivirajWatchOut(String[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		// Turning the objects on does not set their colors. If Zatamni is not called before the
		// first fade-in frame, they appear with whatever color they had last.
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);

		// stringoviZaWatchOut needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the indexing
		// throws. Row 0 gets the title size and every other row gets the body size.
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			 	} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// The rows are placed by fixed indices 0 to 9, so textUMeniju needs at least ten elements
		// whatever UKUPAN_BROJ_REDOVA_U_MENIJU is.
		textUMeniju[0].transform.localPosition = new Vector3(
			657.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(657.0f, 140.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(657.0f, 60.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(657.0f, 0.0f, 1.0f);
		// Rows 4 to 9 are not laid out for this panel, so they are parked at the local origin and
		// still receive whatever text the array gives them.
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	//	..	--	..	--

	//	--	Watch Out	--
	public void DeaktivirajWatchOut() {
		// This hides the shared slikaZaMenijeULevelu as well, which also switches off the menu
		// backing that the relaxed-mode and skip panels use.
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
	}
	//	..	--	..	--

	//	--	Watch Out	--
	public void ZatamniWatchOut() {
		// Alpha is zero too, so the panel is invisible on the frame before the fade-in first
		// raises its brightness.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	//	..	--	..	--

	//	--	Watch Out	--
	public void AnimirajStrelicuWatchOut() {
		// Only the arrow moves here; colors are left as they are. This keeps the bobbing going
		// while the panel is fully shown between the two fades.
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 889.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20
			* Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, 
			trenutnaPozicijaYWatchOutStrelica, 1.0f);
	}
	//	..	--	..	--

	//	--	Timed Relaxed Mode	--
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat) {
		// Hit-tests the object under the pointer against the OK button. On a match it swaps in the
		// highlighted sprite, taken from element 1 of mustraRelaxedModeOK.
		bool mouseOver = false;

		if (relaxedModeOK == pogodjeniObjekat) {
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		} 

		return mouseOver;
	}

	public void MouseNotOverRelaxedMode() {
		// Restores the normal sprite from element 0, taken from the reference object rather than
		// stored separately.
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat) {
		// The return value is 1 when the OK button was hit and 0 otherwise, so any other object
		// counts as no press.
		int indeks = 0;
		if (relaxedModeOK == pogodjeniObjekat) {
			indeks = 1;
		}
		return indeks;
	}
//	--	..	--	..	--

	public void SetTimeOfAnimationRelaxedModeToZero() {
		// Must be called before each LevelFadeInRelaxedMode or LevelFadeOutRelaxedMode sequence,
		// because both add to this same counter.
		timeOfAnimationRelaxedMode = 0.0f;
	}

	//	--	Relaxed Mode	--
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_IN_RELAXED_MODE_VREME = 0.25f;
		float vreme;

		// Unlike the Watch Out fade, there is no arrow here, so only the relaxed-mode counter
		// advances.
		timeOfAnimationRelaxedMode += Time.deltaTime;

		vreme = timeOfAnimationRelaxedMode / LEVEL_FADE_IN_RELAXED_MODE_VREME;
		if (vreme > 1.0f) {
			vreme = 1.0f;
		}

		float vreme3 = vreme;

		if (timeOfAnimationRelaxedMode > LEVEL_FADE_IN_RELAXED_MODE_VREME) {
			kraj = true;
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		// The Image children are looked up again on every frame and stored in the shared images
		// field. The default lookup skips inactive children, so only the UI images that are
		// currently active get faded.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color(vreme, vreme, vreme, vreme3);
		}

		float zaMenje1 = zavrsniColorNaslov.r * vreme;
		float zaMenje2 = zavrsniColorNaslov.g * vreme;
		float zaMenje3 = zavrsniColorNaslov.b * vreme;
		float zaMenje4 = zavrsniColorNaslov.a * vreme3;
		textUMeniju[0].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			zaMenje1 = zavrsniKolorText.r * vreme;
			zaMenje2 = zavrsniKolorText.g * vreme;
			zaMenje3 = zavrsniKolorText.b * vreme;
			zaMenje4 = zavrsniKolorText.a * vreme3;
			textUMeniju[i].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		}

		return kraj;
	}
	//	..	--	..	--

	//	--	Relaxed Mode	--
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_OUT_RELAXED_MODE_VREME = 0.25f;
		float vreme;

		timeOfAnimationRelaxedMode += Time.deltaTime;

		// This is the same ramp-down as the Watch Out fade-out, applied to the background, the OK
		// button, the UI images and the text.
		vreme = 1.0f - timeOfAnimationRelaxedMode / LEVEL_FADE_OUT_RELAXED_MODE_VREME;
		if (vreme < 0.0f) {
			vreme = 0.0f;
		}

		float vreme3 = vreme;

		if (timeOfAnimationRelaxedMode > LEVEL_FADE_OUT_RELAXED_MODE_VREME) {
			kraj = true;
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color(vreme, vreme, vreme, vreme3);
		}

		float zaMenje1 = zavrsniColorNaslov.r * vreme;
		float zaMenje2 = zavrsniColorNaslov.g * vreme;
		float zaMenje3 = zavrsniColorNaslov.b * vreme;
		float zaMenje4 = zavrsniColorNaslov.a * vreme3;
		textUMeniju[0].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			zaMenje1 = zavrsniKolorText.r * vreme;
			zaMenje2 = zavrsniKolorText.g * vreme;
			zaMenje3 = zavrsniKolorText.b * vreme;
			zaMenje4 = zavrsniKolorText.a * vreme3;
			textUMeniju[i].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		}

		return kraj;
	}
	//	..	--	..	--

	//	--	Relaxed Mode	--
	public void AktivirajRelaxedMode(String[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
		relaxedModePozadina.SetActive(true);

		relaxedModeOK.SetActive(true);

		// slikaZaLevelTimedRelaxedMode carries the UI Image elements, and presumably the toggle,
		// that the relaxed-mode fades tint.
		slikaZaLevelTimedRelaxedMode.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviRelaxedMode[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// This panel uses rows 0 to 5 with its own x offset. Row 5 takes separate constants, and
		// rows 6 to 9 are parked at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(587.0f, 
			RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(587.0f, 200.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(587.0f, 140.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(587.0f, 60.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(587.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, 
			RELAXED_MODE_PETI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	//	..	--	..	--

	//	--	Relaxed Mode	--
	public void DeaktivirajRelaxedMode() {
		relaxedModePozadina.SetActive(false);

		relaxedModeOK.SetActive(false);

		slikaZaLevelTimedRelaxedMode.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
	}
	//	..	--	..	--

	//	--	Relaxed Mode	--
	public void ZatamniRelaxedMode() {
		// As with the other Zatamni methods, alpha is zeroed as well, and the UI images are
		// cleared through the same child lookup as the fades.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	//	..	--	..	--

	public void CurrentPlayerTimedRelaxedModeUpdate() {
		// The value changes only after levelTimedRelaxedModeScript reports submitted. Until then
		// currentPlayerTimedRelaxedMode keeps its earlier value, whatever the toggle shows.
		if (levelTimedRelaxedModeScript.submitted == true) {
			if (levelTimedRelaxedModeToggle.isOn == true) {
				currentPlayerTimedRelaxedMode = 1;
			} else {
				currentPlayerTimedRelaxedMode = 0;
			}
		}
	}
	//	--	..	--	..	--

	//	--	Skip	--
	public bool MouseOverSkip(GameObject pogodjeniObjekat) {
		bool mouseOver = false;

		// The two checks are independent. Highlighting one button also resets the other to its
		// normal sprite, so at most one appears highlighted.
		if (skipSkip == pogodjeniObjekat) {
			skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[1].GetComponent<SpriteRenderer>().sprite;
			skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		} 
		if (skipResume == pogodjeniObjekat) {
			skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
			skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[1].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}

		return mouseOver;
	}

	public void MouseNotOverSkip() {
		// Both buttons go back to element 0 of their sprite arrays when the pointer leaves them.
		skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
		skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
	}

	public int PritisnutoDugmeSkip(GameObject pogodjeniObjekat) {
		// The return value is 0 for no button, 1 for skip and 2 for resume. The later check wins,
		// which only matters if the same object were both buttons.
		int indeks = 0;
		if (skipSkip == pogodjeniObjekat) {
			indeks = 1;
		}
		if (skipResume == pogodjeniObjekat) {
			indeks = 2;
		}
		return indeks;
	}
	//	--	..	--	..	--

	public void SetTimeOfAnimationSkipToZero() {
		// Resets the counter that LevelFadeInSkip and LevelFadeOutSkip both add to, and must run
		// before each fade sequence.
		timeOfAnimationSkip = 0.0f;
	}

	//	--	Skip	--
	public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_IN_SKIP_VREME = 0.25f;
		float vreme;

		timeOfAnimationSkip += Time.deltaTime;

		vreme = timeOfAnimationSkip / LEVEL_FADE_IN_SKIP_VREME;
		if (vreme > 1.0f) {
			vreme = 1.0f;
		}

		float vreme3 = vreme;

		if (timeOfAnimationSkip > LEVEL_FADE_IN_SKIP_VREME) {
			kraj = true;
		}

		skipPozadina.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		skipSkip.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		skipResume.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		float zaMenje1 = zavrsniColorNaslov.r * vreme;
		float zaMenje2 = zavrsniColorNaslov.g * vreme;
		float zaMenje3 = zavrsniColorNaslov.b * vreme;
		// This fade scales alpha by vreme directly, which gives the same result as the vreme3 copy
		// the other fades use.
		float zaMenje4 = zavrsniColorNaslov.a * vreme;
		textUMeniju[0].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			zaMenje1 = zavrsniKolorText.r * vreme;
			zaMenje2 = zavrsniKolorText.g * vreme;
			zaMenje3 = zavrsniKolorText.b * vreme;
			zaMenje4 = zavrsniKolorText.a * vreme;
			textUMeniju[i].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		}

		return kraj;
	}
	//	--	..	--	..	--

	//	--	Skip	--
	public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_OUT_SKIP_VREME = 0.25f;
		float vreme;

		timeOfAnimationSkip += Time.deltaTime;

		vreme = 1.0f - timeOfAnimationSkip / LEVEL_FADE_OUT_SKIP_VREME;
		if (vreme < 0.0f) {
			vreme = 0.0f;
		}

		float vreme3 = vreme;

		if (timeOfAnimationSkip > LEVEL_FADE_OUT_SKIP_VREME) {
			kraj = true;
		}

		skipPozadina.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		skipSkip.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		skipResume.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		float zaMenje1 = zavrsniColorNaslov.r * vreme;
		float zaMenje2 = zavrsniColorNaslov.g * vreme;
		float zaMenje3 = zavrsniColorNaslov.b * vreme;
		float zaMenje4 = zavrsniColorNaslov.a * vreme;
		textUMeniju[0].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			zaMenje1 = zavrsniKolorText.r * vreme;
			zaMenje2 = zavrsniKolorText.g * vreme;
			zaMenje3 = zavrsniKolorText.b * vreme;
			zaMenje4 = zavrsniKolorText.a * vreme;
			textUMeniju[i].color = new Color(zaMenje1, zaMenje2, zaMenje3, zaMenje4);
		}

		return kraj;
	}
	//	--	..	--	..	--

	//	--	Skip	--
	public void AktivirajSkip(String[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
		skipPozadina.SetActive(true);

		skipSkip.SetActive(true);
		skipResume.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			// The parameter holds the skip panel's row strings. As in the other Aktiviraj methods,
			// it must have at least UKUPAN_BROJ_REDOVA_U_MENIJU entries.
			textUMeniju[i].text = stringoviZaTimesUp[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// The skip rows sit at x = 0. Rows 0 and 2 take their y from constants, and rows 4 to 9
		// are parked at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 
			SKIP_MENI_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(0.0f, 130.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, 
			SKIP_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 10.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	//	--	..	--	..	--

	//	--	Skip	--
	public void DeaktivirajSkip() {
		skipPozadina.SetActive(false);

		skipSkip.SetActive(false);
		skipResume.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
	}
	//	--	..	--	..	--

	//	--	Skip	--
	public void ZatamniSkip() {
		// This zeroes the background, both buttons and every text row, so nothing shows until
		// LevelFadeInSkip raises the brightness.
		skipPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		skipSkip.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		skipResume.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	//	--	..	--	..	--

	public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
		// Also stores the index in activePlayerIndex as a side effect. The save file is named
		// Player1.text for index 0, Player2.text for index 1, and so on, under the persistent data
		// path.
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		// The read throws if the file is missing, and nothing here catches it.
		String sveIzFilea = File.ReadAllText (docpath + "/Player" + 
			Convert.ToString(activePlayerIndex + 1) + ".text");

		String playerStats = String.Empty;
		// Copies characters 0 to 36 unchanged. If the file is shorter than 37 characters, the
		// indexing throws before anything is written.
		for (int i = 0; i < 37; i++) {
			playerStats = playerStats + sveIzFilea[i];
		}
		// Character 37 is replaced with '0' or '1' from currentPlayerTimedRelaxedMode. Any nonzero
		// value is written as '1'.
		if (currentPlayerTimedRelaxedMode == 0) {
			playerStats = playerStats + '0';
		} else {
			playerStats = playerStats + '1';
		}
		// The rest of the file is copied after the replaced character. If the file is exactly 37
		// characters long, this loop does nothing and the flag is appended at the end.
		for (int i = 38; i < sveIzFilea.Length; i++) {
			playerStats = playerStats + sveIzFilea[i];
		}
		// The whole file is rewritten, so this is a read-modify-write with nothing guarding
		// against another write to the same file in between.
		File.WriteAllText (docpath + "/Player" + 
			Convert.ToString(activePlayerIndex + 1) + ".text", playerStats);
	}

	//	--	Prikaz poena (u igrici u Win Crawlu) --> punjenje kasice --> prebacvanje iz sekundi i poena 
	//		u hiljade poena, stotine poena, desetice i jedinice poena	--	WIN CRAWL	--
	public void LokalizujPrikazTextScore(int brojPoena) {
		// Values of 999 or less, including zero and negatives, leave textScore.text untouched, so
		// the caller has to set those itself.
		if (brojPoena > 999) {
			// The number is split into thousands and the three lower digits. For 12345 the steps
			// give 12, then 345 → 3, 45 → 4, 5 → 5, shown as "12" + separator + "345".
			int brojHiljada = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			int brojStotina = brojPoena / 100;
			brojPoena = brojPoena % 100;
			int brojDesetica = brojPoena / 10;
			brojPoena = brojPoena % 10;
			int brojJedinica = brojPoena;
			// Each lower digit is converted on its own, so zeros are kept. For 1005 the text is
			// "1" + separator + "005". The thousands part is not split further, so 1234567 becomes
			// "1234" + separator + "567".
			textScore.text = Convert.ToString(brojHiljada) + stringZaLokalizacijuHiljada + 
				Convert.ToString(brojStotina) + Convert.ToString(brojDesetica) +
				Convert.ToString (brojJedinica);
		}
	}
	//	--	..	--	..	--	..	--	..	--	..	--	..	--	..	--	..	--	,,

	//	--	LEVEL COMPLETED	--	WIN CRAWL	--
	public void LokalizujPrikazTextLevelCompleted(int brojPoena) {
		// The split is the same as in LokalizujPrikazTextScore but targets textLevelCompleted, and
		// 999 or less likewise leaves its text unchanged.
		if (brojPoena > 999) {
			int brojHiljada = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			int brojStotina = brojPoena / 100;
			brojPoena = brojPoena % 100;
			int brojDesetica = brojPoena / 10;
			brojPoena = brojPoena % 10;
			int brojJedinica = brojPoena;
			textLevelCompleted.text = Convert.ToString(brojHiljada) + stringZaLokalizacijuHiljada + 
				Convert.ToString(brojStotina) + Convert.ToString(brojDesetica) +
				Convert.ToString(brojJedinica);
		}
	}
//	--	..	--	..	--	..	--	..	--	..	--	..	--	..	--	..	--	..
}
