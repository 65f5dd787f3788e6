/*
 * Drives several overlays of Level14: the watch-out message with its bobbing arrow, the
 * relaxed-mode panel with its timed fades and a toggle saved to the player file, a ripple shown on
 * a click into empty space, and the hidden background opened through a portal. Almost every visual
 * has a twin suffixed SkrivenaLokacija that is shown, written and coloured together with the main
 * one, placed at a large x offset and shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Timed
 * effects keep elapsed time in fields: a reset or setup method runs first, then a per-frame method
 * adds Time.deltaTime and reports or clears completion. Item queries split predmeti into a main
 * range below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and a hidden range up to
 * UKUPAN_BROJ_PREDMETA.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level14 : MonoBehaviour {
/// <summary>
/// Shows the watch-out panel, its OK button, arrow and menu picture in both locations, then fills
/// and lays out the ten shared text rows. Colors are not set here, so the rows keep whatever color
/// a previous fade or ZatamniWatchOut left on them.
/// </summary>
public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
		watchOutPozadina.SetActive (true);
        watchOutPozadinaSkrivenaLokacija.SetActive(true);
		watchOutOK.SetActive (true);
        watchOutOKSkrivenaLokacija.SetActive(true);
		watchOutStrelica.SetActive (true);
        watchOutStrelicaSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive (true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		// Both text arrays and stringoviZaWatchOut must hold at least ten entries or indexing
		// throws. Only row 0 gets the title size; rows 1 to 9 all get fontSizeText.
		for (int i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviZaWatchOut [i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
			else {
				textUMeniju [i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
		}
        // Only rows 0 to 4 are laid out for this panel, at x 687; rows 5 to 9 are moved to the
        // origin because the same ten text objects also serve the relaxed-mode panel, which places
        // rows up to 5.
        textUMeniju[0].transform.localPosition = new Vector3(687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f); //naslov
        textUMeniju[1].transform.localPosition = new Vector3(687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1.0f); //prvi red teksta    
        textUMeniju[2].transform.localPosition = new Vector3(687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1.0f); //drugi red teksta
        textUMeniju[3].transform.localPosition = new Vector3(687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1.0f); //treci red teksta
        textUMeniju[4].transform.localPosition = new Vector3(687.0f, -20.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        //skrivena lokacija
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); //naslov
        // Each hidden row sits at main x plus 10000 (687 becomes 10687) and main y minus
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so row 4 at y -20 goes to -20 minus that constant.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); //prvi red teksta    
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); //drugi red teksta
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); //treci red teksta
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687.0f, -20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }
    /// <summary>
    /// Only deactivates objects; texts, font sizes and colors stay as they were until the next
    /// AktivirajWatchOut or ZatamniWatchOut.
    /// </summary>
    public void DeaktivirajWatchOut() {
		watchOutPozadina.SetActive (false);
        watchOutPozadinaSkrivenaLokacija.SetActive(false);
		watchOutOK.SetActive (false);
        watchOutOKSkrivenaLokacija.SetActive(false);
        watchOutStrelica.SetActive (false);
        watchOutStrelicaSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive (false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
    /// <summary>
    /// Sets every watch-out renderer and all ten text rows in both locations to fully transparent
    /// black (alpha 0). slikaZaMenijeULevelu is not recoloured here.
    /// </summary>
    public void ZatamniWatchOut() {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for (int i = 0; i < 10; i++) {
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }		
	}
    public void AnimirajStrelicuWatchOut() {
        // The arrow timer only grows here and is not reset in this method, so the bob continues
        // from its last phase whenever the panel is shown again.
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = (float)697;
        // y swings 20 units either side of WATCH_OUT_STRELICA_KOORDINATA_Y with angular speed 10
        // rad/s, a period of about 0.63 s; at t = 0.157 s, sin(1.57) is about 1, so the arrow is
        // 20 above the base. The hidden arrow uses the same values moved by
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10.0f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
        //skrivena lokacija
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
    }
    /// <summary>
    /// Returns true when the hit object is either copy of the OK button and swaps both copies to
    /// the highlighted sprite mustraRelaxedModeOK[1]. A miss does not restore the normal sprite;
    /// MouseNotOverRelaxedMode does that.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat) {
		bool mouseOverRelaxedMode = false;
		if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) {
			relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK [1].GetComponent<SpriteRenderer> ().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite; //skrivena pozadina
		    mouseOverRelaxedMode = true;
        }
        return mouseOverRelaxedMode;
	}
    /// <summary>
    /// Puts both OK copies back to the normal sprite mustraRelaxedModeOK[0], whatever their current
    /// state.
    /// </summary>
    public void MouseNotOverRelaxedMode() {
		relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK [0].GetComponent<SpriteRenderer> ().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite; ; //skrivena pozadina
    }
    /// <summary>
    /// Returns 1 if the clicked object is either OK copy, otherwise 0; a null argument matches
    /// neither, so the result is 0.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat) {
		int pritisnutoDugmeRelaxedMode = 0;
		if (relaxedModeOK == pogodjeniObjekat) {
			pritisnutoDugmeRelaxedMode = 1;
		}
        if (relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) { //skrivena pozadina
            pritisnutoDugmeRelaxedMode = 1;
        }
        return pritisnutoDugmeRelaxedMode;
	}
    /// <summary>
    /// Fade-in and fade-out share timeOfAnimationRelaxedMode, so this must run before each fade or
    /// the new fade starts partway through.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero() {
        timeOfAnimationRelaxedMode = 0.0f;
    }
    /// <summary>
    /// Per-frame fade of the relaxed-mode panel; call it each frame until it returns true.
    /// Renderers and images go from black and transparent to white and opaque, and texts go from
    /// black to their final colors.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool istekloJeVremeFadeInma = false;
        timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;
        // Progress is elapsed time over 0.25 s, clamped at 1; at t = 0.1 s the factor is 0.4, so
        // renderers get (0.4, 0.4, 0.4, 0.4).
        float faktorAnimirajOpacity = timeOfAnimationRelaxedMode / 0.25f;
        if (faktorAnimirajOpacity > 1.0f) {
            faktorAnimirajOpacity = 1.0f;
        }
        float red = faktorAnimirajOpacity;
        float green = faktorAnimirajOpacity;
        float blue = faktorAnimirajOpacity;
        float opacity = faktorAnimirajOpacity;
        // The test is strict, so at exactly 0.25 s the colors are already full but false is still
        // returned and one more frame is needed.
        if (timeOfAnimationRelaxedMode > 0.25f) {
            istekloJeVremeFadeInma = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        // The child Image components are fetched again on every call and stored in the shared
        // images field, so images added under slikaZaLevelTimedRelaxedMode are picked up on the
        // next frame.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(red, green, blue, opacity);
        }
        // RGB are scaled along with alpha, so a text whose final color is (1, 0.5, 0, 1) is (0.4,
        // 0.2, 0, 0.4) at factor 0.4. Row 0 uses the title color and rows 1 to 9 all use the text
        // color.
        red = zavrsniColorNaslov.r * faktorAnimirajOpacity;
        green = zavrsniColorNaslov.g * faktorAnimirajOpacity;
        blue = zavrsniColorNaslov.b * faktorAnimirajOpacity;
        opacity = zavrsniColorNaslov.a * faktorAnimirajOpacity;
        textUMeniju[0].color = new Color(red, green, blue, opacity); //naslov Relaxed Mode
        textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, opacity); //naslov Relaxed Mode
        for (int i = 1; i < 10; i++) {
            red = zavrsniKolorText.r * faktorAnimirajOpacity;
            green = zavrsniKolorText.g * faktorAnimirajOpacity;
            blue = zavrsniKolorText.b * faktorAnimirajOpacity;
            opacity = zavrsniKolorText.a * faktorAnimirajOpacity;
            textUMeniju[i].color = new Color(red, green, blue, opacity);
            textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, opacity);
        }
        return istekloJeVremeFadeInma;
    }
    /// <summary>
    /// Mirror of LevelFadeInRelaxedMode with the factor running from 1 down to 0, driven by the
    /// same shared timer; reset it first and call each frame until true.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool istekloJeVremeFadeOutma = false;
        timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;
        // At t = 0.1 s the factor is 1 - 0.4 = 0.6; after 0.25 s it would go negative and is
        // clamped at 0, leaving everything transparent black.
        float faktorAnimirajOpacity = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (faktorAnimirajOpacity < 0.0f) {
            faktorAnimirajOpacity = 0.0f;
        }
        float red = faktorAnimirajOpacity;
        float green = faktorAnimirajOpacity;
        float blue = faktorAnimirajOpacity;
        float opacity = faktorAnimirajOpacity;
        if (timeOfAnimationRelaxedMode > 0.25f) {
            istekloJeVremeFadeOutma = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(red, green, blue, opacity);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(red, green, blue, opacity);
        }
        red = zavrsniColorNaslov.r * faktorAnimirajOpacity;
        green = zavrsniColorNaslov.g * faktorAnimirajOpacity;
        blue = zavrsniColorNaslov.b * faktorAnimirajOpacity;
        opacity = zavrsniColorNaslov.a * faktorAnimirajOpacity;
        textUMeniju[0].color = new Color(red, green, blue, opacity); //naslov Relaxed Mode
        textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, opacity); //naslov Relaxed Mode
        for (int i = 1; i < 10; i++) {
            red = zavrsniKolorText.r * faktorAnimirajOpacity;
            green = zavrsniKolorText.g * faktorAnimirajOpacity;
            blue = zavrsniKolorText.b * faktorAnimirajOpacity;
            opacity = zavrsniKolorText.a * faktorAnimirajOpacity;
            textUMeniju[i].color = new Color(red, green, blue, opacity);
            textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, opacity);
        }
        return istekloJeVremeFadeOutma;
    }
    /// <summary>
    /// Activates both copies of the relaxed-mode background, the OK button, the hidden toggle
    /// sprite, the picture slikaZaLevelTimedRelaxedMode and the menu pictures, then fills the ten
    /// rows as the watch-out panel does. Again both text arrays and stringoviRelaxedMode need at
    /// least ten entries.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
		relaxedModePozadina.SetActive (true);
        relaxedModePozadinaSkrivenaLokacija.SetActive(true);
		relaxedModeOK.SetActive (true);
        relaxedModeOKSkrivenaLokacija.SetActive(true);
        relaxedModeToggleSkrivenaLokacija.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
        for (int i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviRelaxedMode [i];
            textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
			else {
				textUMeniju [i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
		}
        // Six rows are used here, 0 to 5, at x 597 except row 5; rows 6 to 9 are parked at the
        // origin.
        textUMeniju[0].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f); //naslov
        textUMeniju[1].transform.localPosition = new Vector3(597.0f, 200.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(597.0f, 60.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(597.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        // Hidden rows follow the same rule: main x plus 10000 and main y minus
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, except row 5, which takes the fixed x 10657 rather
        // than an offset of RELAXED_MODE_PETI_RED_KOORDINATA_X.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); //naslov
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597.0f, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597.0f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597.0f, 60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597.0f, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657.0f, -80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }
    /// <summary>
    /// Deactivates everything AktivirajRelaxedMode turned on; the picture slikaZaMenijeULevelu is
    /// shared with the watch-out panel, so this hides it for both.
    /// </summary>
    public void DeaktivirajRelaxedMode() {
		relaxedModePozadina.SetActive (false);
        relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive (false);
        relaxedModeOKSkrivenaLokacija.SetActive(false);
        relaxedModeToggleSkrivenaLokacija.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }
    /// <summary>
    /// Puts the relaxed-mode renderers, the child images and all ten text rows into transparent
    /// black, the same state LevelFadeInRelaxedMode starts from at factor 0.
    /// </summary>
    public void ZatamniRelaxedMode() {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
        for (int i = 0; i < 10; i++) {
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
	/// <summary>
	/// Does nothing until the relaxed-mode script reports submitted; after that, on every call, the
	/// toggle state becomes currentPlayerTimedRelaxedMode (1 when on, 0 when off) and picks the
	/// matching sprite for the hidden toggle copy.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate () {
		if (levelTimedRelaxedModeScript.submitted) {	
			if (levelTimedRelaxedModeToggle.isOn) {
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
    /// Rewrites one character of the player's save file: character 37 becomes '0' or '1' from
    /// currentPlayerTimedRelaxedMode. Index 0 reads and writes Player1.text in
    /// Application.persistentDataPath; file errors are not caught.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string sadrzajTrenutnogPlayera = File.ReadAllText(docpath + "/Player" + (System.Convert.ToString(activePlayerIndex+1)) + ".text");
        string sadrzajZaPodesavanjeResolution = "";
        // Copies characters 0 to 36; a file shorter than 37 characters makes this indexing throw.
        for (int i = 0; i < 37; i++) {
            sadrzajZaPodesavanjeResolution = sadrzajZaPodesavanjeResolution + sadrzajTrenutnogPlayera[i];
        }
        if (currentPlayerTimedRelaxedMode == 0) {

            sadrzajZaPodesavanjeResolution = sadrzajZaPodesavanjeResolution + '0';
        }
        else {
            sadrzajZaPodesavanjeResolution = sadrzajZaPodesavanjeResolution + '1';
        }
        // Resumes at 38, skipping the old flag at 37. A file of exactly 37 characters gets the
        // flag appended and ends up one character longer.
        for (int i = 38; i < sadrzajTrenutnogPlayera.Length; i++) {
            sadrzajZaPodesavanjeResolution = sadrzajZaPodesavanjeResolution + sadrzajTrenutnogPlayera[i];
        }
        File.WriteAllText(docpath + "/Player" + (System.Convert.ToString(activePlayerIndex + 1)) + ".text", sadrzajZaPodesavanjeResolution);
    }
    /// <summary>
    /// Starts the ripple for a click into empty space: resets its timer, marks it running and
    /// places it under the mouse, fully transparent so the first frames of AnimirajKlikUPrazno can
    /// fade it in.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {
        timeOfAnimationKlikUPrazno = 0.0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        // The screen point is converted with the main camera, and only x and y are kept; z is
        // forced to 0 when placing the ripple.
        Vector3 Position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = Position.x;
        klikUPraznoKoordinataY = Position.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        // The hidden copy is activated and placed with kameraZaSkrivenuPozadinu only while the
        // hidden background is active; otherwise it keeps its previous position.
        if (skrivenaPozadinaAktivna) {
            klikUPraznoSkriveneLokacije.SetActive(true);
            Position = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoSkriveneLokacijeKoordinataX = Position.x;
            klikUPraznoSkriveneLokacijeKoordinataY = Position.y;
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);            
        }
    }
    /// <summary>
    /// Per-frame ripple update, a no-op unless PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno
    /// started it. Opacity and scale both follow one half sine wave over
    /// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO.
    /// </summary>
    public void AnimirajKlikUPrazno() {
        float alfaSkalirana;
        float scaleSkaliran;
        float opacity;
        if (animacijaUTokuKlikUPrazno == true) {
            timeOfAnimationKlikUPrazno = timeOfAnimationKlikUPrazno + Time.deltaTime;
            // sin(pi * t / T): at t = T/2 the value is 1 (full size and opacity), and near t = T
            // it returns toward 0. The clamp keeps it at 0 or above if t passes T within a frame.
            opacity = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (opacity < 0.0f) {
                opacity = 0.0f;
            }
            alfaSkalirana = opacity;
            scaleSkaliran = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scaleSkaliran < 0.0f) {
                scaleSkaliran = 0.0f;
            }
            // Once time exceeds the total, both copies are hidden and the timer is reset. On that
            // frame the sine values are computed but not applied.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0.0f;
                klikUPrazno.SetActive(false);
                klikUPraznoSkriveneLokacije.SetActive(false);
            }
            else {                
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
                klikUPrazno.transform.localScale = new Vector3(scaleSkaliran, scaleSkaliran, 1.0f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alfaSkalirana, alfaSkalirana, alfaSkalirana, opacity);
                // The hidden copy is moved, scaled and recoloured on every running frame, even
                // when the start method did not activate it.
                klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);
                klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(scaleSkaliran, scaleSkaliran, 1.0f);
                klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(alfaSkalirana, alfaSkalirana, alfaSkalirana, opacity);
            }
        }
    }
    /// <summary>
    /// Stops the ripple at once and hides both copies; the timer is left as is, and the start
    /// method resets it.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno() {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }
    /// <summary>
    /// Counts items in the main range, indices 0 up to
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, that are sought (flag 1) and not yet
    /// found (flag 0).
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini() {
        int trenutniBrojSkrivenihPredmetaUGlavnojPozadini = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                trenutniBrojSkrivenihPredmetaUGlavnojPozadini++;
            }
        }
        return trenutniBrojSkrivenihPredmetaUGlavnojPozadini;
    }
    /// <summary>
    /// Same count over the hidden range, from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
    /// up to UKUPAN_BROJ_PREDMETA; an empty range gives 0.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() {
        int trenutniBrojSkrivenihPredmetaUSkrivenojPozadini = 0;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                trenutniBrojSkrivenihPredmetaUSkrivenojPozadini++;
            }
        }
        return trenutniBrojSkrivenihPredmetaUSkrivenojPozadini;
    }
    /// <summary>
    /// True when at least one hidden-range item is sought and not found, which equals
    /// TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() &gt; 0. The loop checks every item without
    /// stopping early.
    /// </summary>
    public bool PostojiSkriveniPredmetUSkrivenojPozadini() {
        bool postojiSkriveniPredmetUSkrivenojPozadini = false;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                postojiSkriveniPredmetUSkrivenojPozadini = true;
            }
        }
        return postojiSkriveniPredmetUSkrivenojPozadini;
    }
    /// <summary>
    /// Resets the fade-in timer and takes the portal's current position as the point the hidden
    /// view starts from, so the portal fields must be up to date first.
    /// </summary>
    public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero() {
        timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
        pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
    }
    /// <summary>
    /// Moves the hidden camera to its fixed spot and shrinks its viewport to zero size at the
    /// portal's start point, in viewport coordinates from 0 to 1.
    /// </summary>
    public void SkrivenaPozadinaScaleToZero() {
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
        // x is shifted by half the screen width, then divided by it: with SIRINA_EKRANA 2048, x =
        // 0 gives 1024 / 2048 = 0.5, and x = -1024 gives 0. y is shifted by the fixed 576 and
        // divided by VISINA_EKRANA.
        float skaliranaXKoordinataPorta = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float skaliranaYKoordinataPorta = (pocetnaPozicijaYSkrivenePozadine + (576.0f)) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(skaliranaXKoordinataPorta, skaliranaYKoordinataPorta, 0.0f, 0.0f);
    }
    /// <summary>
    /// Shows the hidden background and its frame, and sets visibility for each item in the hidden
    /// range.
    /// </summary>
    public void SkrivenaPozadinaAktiviraj(bool cheatOn) {
        skrivenaPozadina.SetActive(true);
        okvirSkrivenePozadine.SetActive(true);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                predmeti[i].SetActive(true);
            }
            else {
                predmeti[i].SetActive(false);
            }
            // Items with a sought flag of 0 are turned back on after the first test, so in the end
            // only items that are sought and already found stay inactive.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0) {
                predmeti[i].SetActive(true);
            }
            // Cheat circles change only when cheatOn is true; then a circle shows only for items
            // still to be found, and with cheatOn false the circles keep their previous state.
            if (cheatOn == true) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                    krugZaVaranje[i].SetActive(true);
                }
                else {
                    krugZaVaranje[i].SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Hides the hidden background, its frame, and every item and cheat circle in the hidden range,
    /// whatever cheatOn is.
    /// </summary>
    public void SkrivenaPozadinaDeaktiviraj(bool cheatOn) {
        skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].SetActive(false);
            krugZaVaranje[i].SetActive(false);
        }
    }
}
