/*
 * Runs three overlay panels of MiniGame24 (the watch-out panel, the relaxed-mode panel and the
 * skip panel), which all reuse the shared textUMeniju rows and slikaZaMenijeULevelu, and formats
 * scores above 999 with a thousands string. For each panel, Aktiviraj* fills the rows and switches
 * the objects on, and Zatamni* makes everything transparent black. LevelFadeIn* and LevelFadeOut*
 * are called once per frame until they return true, and Deaktiviraj* switches the objects off.
 * Each fade only ever increases its panel timer, so the timer must be zeroed before every fade.
 * UpisiUFilePromenuModaTimedRelaxedMode stores the mode chosen on the relaxed-mode panel in the
 * player's file.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame24 : MonoBehaviour {
	/// <summary>
	/// One frame of the watch-out fade-in: brightness and alpha both equal vreme = elapsed / 0.25,
	/// capped at 1, so at 0.1 s everything is at 0.4. It returns true only once the timer has
	/// passed 0.25 s. At exactly 0.25 s vreme is already 1, but the result is still false until the
	/// next frame. Title row 0 takes zavrsniColorNaslov and every other row takes zavrsniKolorText,
	/// both scaled by vreme, so text rises from transparent black to its final colour.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_IN_WATCH_OUT_VREME = 0.25f;
		float vreme;

		// timeOfAnimationWatchOut is never reset here; if it still holds the value from an earlier
		// fade, vreme is clamped at once and the fade ends on its first frame.
		// timeOfAnimationStrelica runs on separately so the arrow's bobbing does not jump between
		// phases.
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		vreme = timeOfAnimationWatchOut / LEVEL_FADE_IN_WATCH_OUT_VREME;
		if (vreme > 1.0f) {
			vreme = 1.0f;
		}

		float vreme3 = vreme;

		if (timeOfAnimationWatchOut > LEVEL_FADE_IN_WATCH_OUT_VREME) {
			kraj = true;
		}

		// Grey level and alpha are equal, so the sprite goes from invisible black to its untinted
		// texture at vreme 1.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(vreme, vreme, vreme, vreme3);
		// The arrow stays at x 889 and bobs 20 units above and below
		// WATCH_OUT_STRELICA_KOORDINATA_Y; sin(10 t) repeats every 2π/10 ≈ 0.63 s.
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

	/// <summary>
	/// Mirror of LevelFadeInWatchOut: vreme = 1 - elapsed / 0.25, floored at 0, so at 0.1 s the
	/// panel is at 0.6. It shares timeOfAnimationWatchOut with the fade-in. If the timer is not
	/// zeroed between the two fades, it is already past 0.25, vreme is 0 and the method returns
	/// true on its first call.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_OUT_WATCH_OUT_VREME = 0.25f;
		float vreme;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		vreme = 1.0f - timeOfAnimationWatchOut / LEVEL_FADE_OUT_WATCH_OUT_VREME;
		if (vreme < 0.0f) {
			vreme = 0.0f;
		}

		float vreme3 = vreme;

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

	/// <summary>
	/// Needs stringoviZaWatchOut to hold at least UKUPAN_BROJ_REDOVA_U_MENIJU strings; row 0 gets
	/// the title font size and the rest the text size. The positions below address rows 0 to 9
	/// directly.
	/// </summary>
	public void AktivirajWatchOut(String[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutStrelica.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaWatchOut[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			 	} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

		// Only rows 0 to 3 are placed in this panel's column at x 657; rows 4 to 9 still receive
		// their strings but are parked at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(
			657.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(657.0f, 140.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(657.0f, 60.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(657.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}

	public void DeaktivirajWatchOut() {
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutStrelica.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Sets every part to transparent black, the same state a fade-in shows at vreme 0, so the
	/// panel can be switched on without showing its previous colours first.
	/// </summary>
	public void ZatamniWatchOut() {
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Keeps the arrow bobbing while the panel is fully shown and no fade runs. It advances the
	/// same timeOfAnimationStrelica the fades use, so the motion continues without a jump.
	/// </summary>
	public void AnimirajStrelicuWatchOut() {
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 889.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20
			* Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,
			trenutnaPozicijaYWatchOutStrelica, 1.0f);
	}

	/// <summary>
	/// On hover over the OK button, it swaps in the sprite of mustraRelaxedModeOK[1] and reports
	/// true. It never restores the normal sprite itself; MouseNotOverRelaxedMode puts back index 0.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat) {
		bool mouseOver = false;

		if (relaxedModeOK == pogodjeniObjekat) {
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}

		return mouseOver;
	}

	public void MouseNotOverRelaxedMode() {
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the pressed object is the OK button and 0 for anything else, including a
	/// miss.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat) {
		int indeks = 0;
		if (relaxedModeOK == pogodjeniObjekat) {
			indeks = 1;
		}
		return indeks;
	}

	public void SetTimeOfAnimationRelaxedModeToZero() {
		timeOfAnimationRelaxedMode = 0.0f;
	}

	/// <summary>
	/// Same timing as the watch-out fade-in, with its own timer and no arrow. The UI Images under
	/// slikaZaLevelTimedRelaxedMode also get the vreme grey and alpha.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_IN_RELAXED_MODE_VREME = 0.25f;
		float vreme;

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

		// The Images are fetched again every frame into the field images. GetComponentsInChildren
		// without arguments skips inactive children, so only the visible parts of the choice panel
		// are faded.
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

	/// <summary>
	/// Fade-out counterpart with vreme = 1 - elapsed / 0.25, floored at 0.
	/// SetTimeOfAnimationRelaxedModeToZero must run before it, or it ends at once after a finished
	/// fade-in.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool kraj = false;
		const float LEVEL_FADE_OUT_RELAXED_MODE_VREME = 0.25f;
		float vreme;

		timeOfAnimationRelaxedMode += Time.deltaTime;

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

	/// <summary>
	/// Also switches on slikaZaLevelTimedRelaxedMode, the Image group the relaxed-mode fades tint.
	/// Rows 0 to 4 sit in a column at x 587, row 5 at its own coordinates, and rows 6 to 9 are
	/// parked at the origin.
	/// </summary>
	public void AktivirajRelaxedMode(String[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
		relaxedModePozadina.SetActive(true);

		relaxedModeOK.SetActive(true);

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

	public void DeaktivirajRelaxedMode() {
		relaxedModePozadina.SetActive(false);

		relaxedModeOK.SetActive(false);

		slikaZaLevelTimedRelaxedMode.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
	}

	public void ZatamniRelaxedMode() {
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

	/// <summary>
	/// Copies the toggle only after levelTimedRelaxedModeScript.submitted is true: on gives 1 and
	/// off gives 0. Before that, currentPlayerTimedRelaxedMode keeps its previous value.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate() {
		if (levelTimedRelaxedModeScript.submitted == true) {
			if (levelTimedRelaxedModeToggle.isOn == true) {
				currentPlayerTimedRelaxedMode = 1;
			} else {
				currentPlayerTimedRelaxedMode = 0;
			}
		}
	}

	/// <summary>
	/// Hovering one of the two buttons highlights it (sprite index 1) and resets the other to index
	/// 0, so at most one is highlighted. It returns true if either button was hit.
	/// </summary>
	public bool MouseOverSkip(GameObject pogodjeniObjekat) {
		bool mouseOver = false;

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
		skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
		skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 for the skip button, 2 for resume and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeSkip(GameObject pogodjeniObjekat) {
		int indeks = 0;
		if (skipSkip == pogodjeniObjekat) {
			indeks = 1;
		}
		if (skipResume == pogodjeniObjekat) {
			indeks = 2;
		}
		return indeks;
	}

	public void SetTimeOfAnimationSkipToZero() {
		timeOfAnimationSkip = 0.0f;
	}

	/// <summary>
	/// Same timing as the other fades, with timeOfAnimationSkip. Text alpha uses vreme directly,
	/// which always equals vreme3.
	/// </summary>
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

	/// <summary>
	/// Rows 0 to 3 are centred at x 0, with the title and row 2 at their constant heights; rows 4
	/// to 9 are parked at the origin.
	/// </summary>
	public void AktivirajSkip(String[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
		skipPozadina.SetActive(true);

		skipSkip.SetActive(true);
		skipResume.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].text = stringoviZaTimesUp[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}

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

	public void DeaktivirajSkip() {
		skipPozadina.SetActive(false);

		skipSkip.SetActive(false);
		skipResume.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
	}

	public void ZatamniSkip() {
		skipPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		skipSkip.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		skipResume.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Rewrites Player{index + 1}.text in persistentDataPath, so index 0 is Player1.text. It keeps
	/// characters 0 to 36 and character 38 onward, and puts '0' at position 37 when
	/// currentPlayerTimedRelaxedMode is 0 and '1' for any other value. The file has to exist and
	/// hold at least 37 characters, otherwise reading or indexing it throws.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		String sveIzFilea = File.ReadAllText (docpath + "/Player" +
			Convert.ToString(activePlayerIndex + 1) + ".text");

		String playerStats = String.Empty;
		for (int i = 0; i < 37; i++) {
			playerStats = playerStats + sveIzFilea[i];
		}
		if (currentPlayerTimedRelaxedMode == 0) {
			playerStats = playerStats + '0';
		} else {
			playerStats = playerStats + '1';
		}
		for (int i = 38; i < sveIzFilea.Length; i++) {
			playerStats = playerStats + sveIzFilea[i];
		}
		File.WriteAllText (docpath + "/Player" +
			Convert.ToString(activePlayerIndex + 1) + ".text", playerStats);
	}

	/// <summary>
	/// Only scores above 999 are written here; textScore is left untouched for smaller ones. Each
	/// digit below the thousands is converted on its own, so zeros are kept: 1005 gives "1" +
	/// stringZaLokalizacijuHiljada + "005", and 12345 gives "12" + separator + "345". There is only
	/// one separator, so 1234567 gives "1234" + separator + "567".
	/// </summary>
	public void LokalizujPrikazTextScore(int brojPoena) {
		if (brojPoena > 999) {
			int brojHiljada = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			int brojStotina = brojPoena / 100;
			brojPoena = brojPoena % 100;
			int brojDesetica = brojPoena / 10;
			brojPoena = brojPoena % 10;
			int brojJedinica = brojPoena;
			textScore.text = Convert.ToString(brojHiljada) + stringZaLokalizacijuHiljada +
				Convert.ToString(brojStotina) + Convert.ToString(brojDesetica) +
				Convert.ToString (brojJedinica);
		}
	}

	/// <summary>
	/// Same digit split as LokalizujPrikazTextScore, written to textLevelCompleted; values up to
	/// 999 are left as the caller set them.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena) {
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
}
