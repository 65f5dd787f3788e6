/*
 * Drives two in-level message panels and a second, separately rendered scene; every panel element
 * exists as a pair, a main object and a twin whose name ends in SkrivenaLokacija, placed at
 * shifted coordinates and always updated together. Panels are filled and shown with the Aktiviraj
 * methods, hidden with the Deaktiviraj methods, and cross-faded over 0.25 s by per-frame fade
 * methods that share timeOfAnimationRelaxedMode, so SetTimeOfAnimationRelaxedModeToZero must run
 * before each fade. The toggle value read by CurrentPlayerTimedRelaxedModeUpdate is stored in
 * currentPlayerTimedRelaxedMode and persisted by UpisiUFilePromenuModaTimedRelaxedMode as one
 * character of the player file. The remaining methods animate a click marker, count items still
 * sought in each scene, and show or hide the second scene with its items and cheat circles.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.IO;

public partial class Level20 : MonoBehaviour
{

	/// <summary>
	/// Needs at least 10 entries in stringoviZaWatchOut and 10 slots in both text arrays, or
	/// indexing throws. Slot 0 gets fontSizeNaslov and slots 1 to 9 get fontSizeText. Colours are
	/// not set here, so text keeps whatever colour a previous fade or ZatamniWatchOut left.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        watchOutPozadina.SetActive(true);
        watchOutPozadinaSkrivenaLokacija.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutOKSkrivenaLokacija.SetActive(true);
        watchOutStrelica.SetActive(true);
        watchOutStrelicaSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaWatchOut[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }
        // Rows 0 to 4 stack at x 687 using the layout constants (row 4 at a fixed y of -20). Rows
        // 5 to 9 are parked at the local origin.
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
        // Each twin row sits 10000 units to the right (10687 versus 687) and lower by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. For example, row 4 at y -20 becomes -20 minus that
        // constant. Parked rows are not offset.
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
    /// Only toggles visibility. Texts, font sizes and colours stay as they were until the next
    /// AktivirajWatchOut overwrites them.
    /// </summary>
    public void DeaktivirajWatchOut()
    {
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
    /// Sets every panel renderer and all 20 text slots to fully transparent black.
    /// slikaZaMenijeULevelu is left untouched.
    /// </summary>
    public void ZatamniWatchOut()
    {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
    }
    /// <summary>
    /// Meant to be called once per frame. timeOfAnimationStrelica keeps growing and is not reset
    /// here, so y swings ±20 around WATCH_OUT_STRELICA_KOORDINATA_Y with angular speed 10 rad/s, a
    /// period of about 0.63 s.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica += Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = 697;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
        // The twin's x offset comes from POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU rather than the
        // literal 10000 used for the text rows. Its y uses the same downward shift as the text
        // rows.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    }
    /// <summary>
    /// A hit on either twin swaps both to the hover sprite at index 1 and returns true. A miss
    /// returns false without restoring the normal sprite; the caller does that with
    /// MouseNotOverRelaxedMode.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
        bool vratioTrueAkoIJeMisIznadRelaxedMode = false;
        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            vratioTrueAkoIJeMisIznadRelaxedMode = true;
        }
        return vratioTrueAkoIJeMisIznadRelaxedMode;
    }
    /// <summary>
    /// Restores the normal sprite at index 0 on both OK twins, undoing MouseOverRelaxedMode.
    /// </summary>
    public void MouseNotOverRelaxedMode()
    {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when the pressed object is either OK twin and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
        int vratioInt = 0;
        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            vratioInt = 1;
        }
        return vratioInt;
    }
    /// <summary>
    /// Both fade methods read and accumulate this one timer, so it must be zeroed before each fade
    /// run. Otherwise a fade-out that follows a fade-in starts with the timer already past 0.25 and
    /// finishes instantly at zero.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0;
    }
	/// <summary>
	/// Per-frame fade-in over 0.25 s; the caller keeps calling it until it returns true. The scale
	/// is timer / 0.25, capped at 1. With frames of 0.1 s, the scale goes 0.4, then 0.8, then 1.0,
	/// and the method returns true on that third frame because the timer (0.3) is above 0.25. At
	/// exactly 0.25 the scale is already 1 but the method still returns false, so it finishes one
	/// frame later.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratioDaLiJeAnimacijaZavrsila = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float skaliranjeBoja = timeOfAnimationRelaxedMode / 0.25f;
		if (skaliranjeBoja > 1)
		{
			skaliranjeBoja = 1;
		}
		float skaliranjeAlfa = skaliranjeBoja;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			vratioDaLiJeAnimacijaZavrsila = true;
		}
		// Sprites and UI images are tinted from transparent black toward opaque white. Only the
		// texts fade toward caller-supplied colours.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		// The child Image list is fetched again on each call and stored in the images field. By
		// Unity's default, inactive children are not included.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image image in images)
		{
			image.color = new Color(skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		}
		float r, g, b, alfa;
		// The title (slot 0) scales zavrsniColorNaslov and slots 1 to 9 scale zavrsniKolorText.
		// Colour and alpha are multiplied by the same factor, so a target alpha of 0.5 peaks at
		// 0.5.
		r = zavrsniColorNaslov.r * skaliranjeBoja;
		g = zavrsniColorNaslov.g * skaliranjeBoja;
		b = zavrsniColorNaslov.b * skaliranjeBoja;
		alfa = zavrsniColorNaslov.a * skaliranjeAlfa;
		textUMeniju[0].color = new Color(r, g, b, alfa);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, alfa);
		for (int i=1; i<10; i++)
		{
			r = zavrsniKolorText.r * skaliranjeBoja;
			g = zavrsniKolorText.g * skaliranjeBoja;
			b = zavrsniKolorText.b * skaliranjeBoja;
			alfa = zavrsniKolorText.a * skaliranjeAlfa;
			textUMeniju[i].color = new Color(r, g, b, alfa);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, alfa);
		}

		return vratioDaLiJeAnimacijaZavrsila;
	}
	/// <summary>
	/// Mirror of the fade-in: the scale is 1 - timer / 0.25, floored at 0. At timer 0.1 the scale
	/// is 0.6; at 0.3 it is clamped to 0 and the method returns true. The objects are not
	/// deactivated here, so call DeaktivirajRelaxedMode afterwards to hide them.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratioDaLiJeAnimacijaZavrsila = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float skaliranjeBoja = 1 - timeOfAnimationRelaxedMode / 0.25f;
		if (skaliranjeBoja < 0)
		{
			skaliranjeBoja = 0;
		}
		float skaliranjeAlfa = skaliranjeBoja;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			vratioDaLiJeAnimacijaZavrsila = true;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image image in images)
		{
			image.color = new Color(skaliranjeBoja, skaliranjeBoja, skaliranjeBoja, skaliranjeAlfa);
		}
		float r, g, b, alfa;
		r = zavrsniColorNaslov.r * skaliranjeBoja;
		g = zavrsniColorNaslov.g * skaliranjeBoja;
		b = zavrsniColorNaslov.b * skaliranjeBoja;
		alfa = zavrsniColorNaslov.a * skaliranjeAlfa;
		textUMeniju[0].color = new Color(r, g, b, alfa);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, alfa);
		for (int i=1; i<10; i++)
		{
			r = zavrsniKolorText.r * skaliranjeBoja;
			g = zavrsniKolorText.g * skaliranjeBoja;
			b = zavrsniKolorText.b * skaliranjeBoja;
			alfa = zavrsniKolorText.a * skaliranjeAlfa;
			textUMeniju[i].color = new Color(r, g, b, alfa);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, alfa);
		}
		
		return vratioDaLiJeAnimacijaZavrsila;
	}
	/// <summary>
	/// Same filling rules as AktivirajWatchOut, including the 10-entry requirement. It also
	/// activates the toggle twin and the slikaZaLevelTimedRelaxedMode image group, both of which
	/// the fades tint.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		relaxedModePozadina.SetActive(true);
		relaxedModePozadinaSkrivenaLokacija.SetActive(true);
		relaxedModeOK.SetActive(true);
		relaxedModeOKSkrivenaLokacija.SetActive(true);
		relaxedModeToggleSkrivenaLokacija.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviRelaxedMode[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
			if (i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}
		// Six rows are laid out here (0 to 5), mixing constants with fixed y values of 200, 60, 0
		// and -80. Rows 6 to 9 are parked at the origin.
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
		// Row 5's twin uses the literal x 10657. Changing RELAXED_MODE_PETI_RED_KOORDINATA_X moves
		// only the main row, not this twin.
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	/// <summary>
	/// Deactivates exactly the eight objects that AktivirajRelaxedMode activates.
	/// </summary>
	public void DeaktivirajRelaxedMode()
	{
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
	/// Sets every relaxed-mode element to fully transparent black, matching the state a finished
	/// fade-out leaves.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image image in images)
		{
			image.color = new Color(0, 0, 0, 0);
		}
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}
	/// <summary>
	/// Does nothing until levelTimedRelaxedModeScript.submitted is true. After that, each call
	/// copies the UI toggle into currentPlayerTimedRelaxedMode (1 for on, 0 for off) and shows the
	/// matching sprite on the twin. Nothing is saved here; UpisiUFilePromenuModaTimedRelaxedMode
	/// persists the value.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		if (levelTimedRelaxedModeScript.submitted == true)
		{
			if (levelTimedRelaxedModeToggle.isOn == true)
			{
				currentPlayerTimedRelaxedMode = 1;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
			}
			else
			{
				currentPlayerTimedRelaxedMode = 0;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
			}
		}
	}
	/// <summary>
	/// Also sets activePlayerIndex as a side effect. Index 0 reads and rewrites "Player1.text" in
	/// persistentDataPath. ReadAllText throws if the file is absent.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string pom1;
		pom1 = System.IO.File.ReadAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		string pom2;
		pom2 = string.Empty;
		// Characters 0 to 36 are copied unchanged, so the file must hold at least 37 characters or
		// pom1[i] throws.
		for (int i = 0; i < 37; i++) {
			pom2 = pom2 + pom1 [i];
		}
		// The character at position 37 is replaced by the mode flag. If the file is exactly 37
		// characters long, the flag is appended instead, and the file grows to 38.
		if (currentPlayerTimedRelaxedMode == 0) {
			pom2 = pom2 + '0';
		} else {
			pom2 = pom2 + '1';
		}
		// Everything after position 37 is copied as is, so the rest of the record keeps its
		// positions.
		for (int i = 38; i < pom1.Length; i++) {
			pom2 = pom2 + pom1 [i];
		}
		File.WriteAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text", pom2);
	}
	/// <summary>
	/// Starts a new click marker and resets its timer. It is placed at the mouse's world position
	/// via Camera.main, with z forced to 0, and starts invisible until AnimirajKlikUPrazno's first
	/// frame.
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);
		Vector3 mousePosKoordinate;
		mousePosKoordinate = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = mousePosKoordinate.x;
		klikUPraznoKoordinataY = mousePosKoordinate.y;
		klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
		klikUPrazno.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		// The twin marker is placed only while the second scene is shown, using that scene's own
		// camera for the conversion.
		if (skrivenaPozadinaAktivna)
		{
			klikUPraznoSkriveneLokacije.SetActive (true);
			mousePosKoordinate = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = mousePosKoordinate.x;
			klikUPraznoSkriveneLokacijeKoordinataY = mousePosKoordinate.y;
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		}
	}
	/// <summary>
	/// Call once per frame. Alpha and scale both follow sin(pi * t / T), where T is
	/// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO, so the marker grows and brightens to 1 at T/2 and
	/// shrinks back. For example, with T = 0.5, t = 0.125 gives about 0.71.
	/// </summary>
	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno == true)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			float alfa = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (alfa < 0)
				alfa = 0;
			float skaliranje = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (skaliranje < 0)
				skaliranje = 0;
			
			// Once t passes T, the animation stops and both markers are hidden. Until then, the
			// twin is updated every frame even if it was never activated.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0;
				klikUPrazno.SetActive (false);
				klikUPraznoSkriveneLokacije.SetActive (false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3 (skaliranje, skaliranje, 1);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color (alfa, alfa, alfa, alfa);
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3 (skaliranje, skaliranje, 1);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color (alfa, alfa, alfa, alfa);
			}
		}
	}
	/// <summary>
	/// Stops the animation and hides both markers at once. The timer is not reset here;
	/// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive (false);
		klikUPraznoSkriveneLokacije.SetActive (false);
	}
	/// <summary>
	/// Counts items in the range from 0 up to UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
	/// whose sought flag is 1 and found flag is 0. Any other flag values are not counted.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		int vratioTrenutniBrojSkrivenihPredmetaUGlavnojPozadini=0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				vratioTrenutniBrojSkrivenihPredmetaUGlavnojPozadini++;
		}
		return vratioTrenutniBrojSkrivenihPredmetaUGlavnojPozadini;
	}
	/// <summary>
	/// Applies the same sought-but-not-found test to the range from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		int vratioTrenutniBrojSkrivenihPredmetaUSkrivenojPozadini=0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				vratioTrenutniBrojSkrivenihPredmetaUSkrivenojPozadini++;
		}
		return vratioTrenutniBrojSkrivenihPredmetaUSkrivenojPozadini;
	}
	/// <summary>
	/// Gives the same answer as checking whether TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini is
	/// above zero. The loop scans the whole range without stopping early.
	/// </summary>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool vratioBool = false;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				vratioBool = true;
		}
		return vratioBool;
	}
	/// <summary>
	/// Captures the current port position as the start point that SkrivenaPozadinaScaleToZero
	/// reads, so call this first.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeInSkrivenaPozadina = 0;
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}
	/// <summary>
	/// Moves the second camera and collapses its viewport to zero size at the port's position. The
	/// normalized x is (px + SIRINA_EKRANA / 2) / SIRINA_EKRANA, so px 0 maps to 0.5, the
	/// horizontal centre. The y adds a fixed 576 before dividing by VISINA_EKRANA.
	/// </summary>
	public void SkrivenaPozadinaScaleToZero()
	{
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		float x, y, w, h;
		x = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		y = (pocetnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;
		w = 0;
		h = 0;
		kameraZaSkrivenuPozadinu.rect = new Rect (x, y, w, h);
	}
	/// <summary>
	/// Covers only items in the second scene's index range. Each item is first shown if it is
	/// sought and not found, and hidden otherwise.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive (true);
		okvirSkrivenePozadine.SetActive (true);
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				predmeti [i].SetActive (true);
			}
			else
			{
				predmeti [i].SetActive (false);
			}
            // Items that are not sought are turned back on. The net effect is that only items both
            // sought and already found stay hidden.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0) predmeti[i].SetActive(true);

			// Cheat circles mark exactly the sought, unfound items. When cheatOn is false, the
			// circles keep whatever state they had.
			if (cheatOn) {
				if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
					krugZaVaranje [i].SetActive (true);
				} else {
					krugZaVaranje [i].SetActive (false);
				}
			}
		}
	}
	/// <summary>
	/// Hides the second scene, its frame, and every item and cheat circle in its range, whatever
	/// cheatOn is.
	/// </summary>
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive (false);
		okvirSkrivenePozadine.SetActive (false);
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti [i].SetActive (false);
			krugZaVaranje [i].SetActive (false);
		}
	}
}
