/*
 * Runs the in-level pop-up panels (a watch-out notice and a relaxed-mode panel with an OK button
 * and a toggle), a short pulse shown where the player clicks on empty space, and the showing and
 * hiding of a second, hidden background with its items. Almost every visible element exists twice,
 * once in the main view and once as a copy at the hidden location, and each method changes both so
 * the two views stay identical. The hidden copies sit at a shifted X and at Y minus
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The animation methods are called once per frame and
 * advance a timer field by Time.deltaTime, so that timer must be reset before each animation
 * starts. Item state comes from two per-item arrays, sought and found; indices below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture, and the rest up
 * to UKUPAN_BROJ_PREDMETA belong to the hidden background.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Ovo je skripta koja inicijalizuje neke vrednosti sa kojima se radi u Level05, menja se lokacija skrivenog prostora i slicno
/// </summary>
public partial class Level05 : MonoBehaviour {
	
	/// <summary>
	/// Shows the watch-out panel and fills the ten shared menu text slots. stringoviZaWatchOut and
	/// both text arrays must each hold at least ten entries, or indexing throws. Slot 0 is the
	/// title and takes fontSizeNaslov; slots 1 to 9 take fontSizeText.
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
		// Text and font size are written to the main slot and its hidden copy in the same pass, so
		// the two views never show different text.
		for (int i=0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
			if (i==0)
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
		// Only slots 0 to 4 are used by this panel. Slots 5 to 9 are parked at the origin, so
		// leftover text from another panel that used more rows does not stay in view.
		textUMeniju[0].transform.localPosition = new Vector3(687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(687.0f, -20.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
		// The hidden copies keep the same layout, moved to X 10687 and shifted down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. For example, the title lands at Y =
		// WATCH_OUT_NASLOV_KOORDINATA_Y minus that constant.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687.0f, -20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1.0f);
	}

	/// <summary>
	/// Turns off the same eight objects that AktivirajWatchOut turns on. The texts keep their
	/// content and are overwritten the next time a panel is activated.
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
	/// Makes the watch-out elements fully transparent black without deactivating them, so a later
	/// fade or activation starts from an invisible state. slikaZaMenijeULevelu is left untouched
	/// here.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		for (int i=0; i < 10; i++)
		{
			textUMeniju[i].color = new Color (0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color (0, 0, 0, 0);
		}
	}

	/// <summary>
	/// Per-frame bob of the watch-out arrow. Y swings up to 20 units either side of
	/// WATCH_OUT_STRELICA_KOORDINATA_Y as sin(10·t), a period of about 0.63 s; at t ≈ 0.157 s the
	/// sine is 1, giving the constant + 20. The timer keeps accumulating and is not reset here.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + (20.0f * Mathf.Sin (10.0f * timeOfAnimationStrelica));
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		// The hidden copy follows the same motion, moved by the hidden camera's X position and the
		// hidden background's Y offset.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
	}

	/// <summary>
	/// Hover check for the relaxed-mode OK button. A hit on either copy swaps both to the
	/// highlighted sprite taken from pattern 1 and returns true. A miss changes nothing, so the
	/// caller restores the normal look through MouseNotOverRelaxedMode.
	/// </summary>
	public bool MouseOverRelaxedMode (GameObject klikedObject)
	{
		bool ret = false;
		if (relaxedModeOK == klikedObject || relaxedModeOKSkrivenaLokacija == klikedObject) 
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			ret = true;
		}
		return ret;
	}
	
	/// <summary>
	/// Restores both OK copies to the sprite from pattern 0.
	/// </summary>
	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when the clicked object is either copy of the OK button and 0 for anything else,
	/// including null.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode (GameObject klikedObject)
	{
		int ret = 0;
		if (relaxedModeOK == klikedObject || relaxedModeOKSkrivenaLokacija == klikedObject) 
		{
			ret = 1;
		}
		return ret;
	}
	
	/// <summary>
	/// Must run before each relaxed-mode fade-in or fade-out, because both fades share this timer.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0.0f;
	}
	
	/// <summary>
	/// One frame of a 0.25 s fade-in. fade = t / 0.25, capped at 1; after 0.1 s it is 0.4, so the
	/// background is drawn as (0.4, 0.4, 0.4, 0.4). The method returns true once t passes 0.25, by
	/// which point fade has already reached 1.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ret = false;
		timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;
		float fade = timeOfAnimationRelaxedMode / 0.25f;
		if (fade > 1.0f)
		{
			fade = 1.0f;
		}
		float alpha = fade;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			ret = true;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		// The child images are fetched again on every call, so images added under
		// slikaZaLevelTimedRelaxedMode during the fade are included.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>(); // PROMENA BOJE SLICICA IMEGA
		foreach (Image img in images)
		{
			img.color = new Color(fade, fade, fade, alpha);
		}
		// Text colour is the given target colour with every channel, alpha included, multiplied by
		// fade. It reaches exactly zavrsniColorNaslov or zavrsniKolorText at fade 1; slot 0 uses
		// the title colour and slots 1 to 9 the body colour.
		float r = (zavrsniColorNaslov.r * fade);
		float g = (zavrsniColorNaslov.g * fade);
		float b = (zavrsniColorNaslov.b * fade);
		float c = (zavrsniColorNaslov.a * alpha);
		textUMeniju[0].color = new Color(r, g, b, c); // naslov
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, c); // naslov
		
		for (int i=1; i<10; i++)
		{
			r = (zavrsniKolorText.r * fade);
			g = (zavrsniKolorText.g * fade);
			b = (zavrsniKolorText.b * fade);
			c = (zavrsniKolorText.a * alpha);
			textUMeniju[i].color = new Color(r, g, b, c);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, c);
		}
		
		return ret;
	}

	/// <summary>
	/// Mirror of the fade-in: fade = 1 − t / 0.25, floored at 0, so after 0.1 s it is 0.6. It
	/// returns true after 0.25 s, when everything has reached transparent black. The panel is not
	/// deactivated here.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ret = false;
		timeOfAnimationRelaxedMode = timeOfAnimationRelaxedMode + Time.deltaTime;
		float fade = 1.0f - (timeOfAnimationRelaxedMode / 0.25f);
		if (fade < 0)
		{
			fade = 0;
		}
		float alpha = fade;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			ret = true;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>(); // PROMENA BOJE SLICICA IMEGA
		foreach (Image img in images)
		{
			img.color = new Color(fade, fade, fade, alpha);
		}
		float r = (zavrsniColorNaslov.r * fade);
		float g = (zavrsniColorNaslov.g * fade);
		float b = (zavrsniColorNaslov.b * fade);
		float c = (zavrsniColorNaslov.a * alpha);
		textUMeniju[0].color = new Color(r, g, b, c); // naslov
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, c); // naslov
			
		for (int i=1; i<10; i++)
		{
			r = (zavrsniKolorText.r * fade);
			g = (zavrsniKolorText.g * fade);
			b = (zavrsniKolorText.b * fade);
			c = (zavrsniKolorText.a * alpha);
			textUMeniju[i].color = new Color(r, g, b, c);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, c);
		}
		
		return ret;
	}
	
	/// <summary>
	/// Shows the relaxed-mode panel: background, OK button, hidden-location toggle and the image
	/// group, with the same ten-slot text fill as the watch-out panel. The arrays must again hold
	/// at least ten entries.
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
		for (int i=0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviRelaxedMode[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
			if (i==0)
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
		// This panel uses slots 0 to 5. Row 5 is placed at its own X, and slots 6 to 9 are parked
		// at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(597.0f, 200.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(597.0f, 60.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(597.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f); 
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
		// The hidden-location copies keep the same rows, shifted to X 10597 (10657 for row 5) and
		// down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597.0f, 200.0f  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597.0f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597.0f, 60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597.0f, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657.0f, -80.0f  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1.0f);
	}
	
	/// <summary>
	/// Turns off the same eight objects that AktivirajRelaxedMode turns on.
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
	/// Sets every relaxed-mode element, child image and all ten text slots to transparent black,
	/// the same state a completed fade-out leaves.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image img in images)
		{
			img.color = new Color(0, 0, 0, 0);
		}
		for (int i=0; i < 10; i++)
		{
			textUMeniju[i].color = new Color (0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color (0, 0, 0, 0);
		}
	}
	
	/// <summary>
	/// Acts only after levelTimedRelaxedModeScript reports submitted; otherwise the stored mode is
	/// kept. The toggle's isOn becomes currentPlayerTimedRelaxedMode 1 or 0, and the
	/// hidden-location toggle copy shows the matching sprite pattern.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		if (levelTimedRelaxedModeScript.submitted)
		{
			if (levelTimedRelaxedModeToggle.isOn)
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
	/// Persists the mode to Player{index+1}.text in Application.persistentDataPath; for example,
	/// index 0 writes Player1.text. The method also stores index and the path in activePlayerIndex
	/// and docpath. The file must exist and hold at least 37 characters, or reading or indexing
	/// throws.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index) // kad posaljem poruku zapisacu u file trenutnog playera
	{
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string temp = File.ReadAllText(docpath+"/Player"+System.Convert.ToString(activePlayerIndex+1)+".text");
		string newTemp=string.Empty;
		int i;
		// The file is rebuilt character by character: characters 0 to 36 are copied, position 37
		// becomes '0' or '1' from currentPlayerTimedRelaxedMode, and everything from 38 on is
		// copied. The old character at 37 is dropped, so the length stays the same.
		for (i=0; i < 37; i++)
		{
			newTemp = newTemp+temp[i];
		}
		if (currentPlayerTimedRelaxedMode==0)
		{
			newTemp = newTemp+'0';
		}
		else
		{
			newTemp = newTemp+'1';
		}
		for (i=38; i < temp.Length; i++)
		{
			newTemp = newTemp+temp[i];
		}
		File.WriteAllText(docpath+"/Player"+System.Convert.ToString(activePlayerIndex+1)+".text", newTemp);
	}
	
	/// <summary>
	/// Starts the click-on-empty pulse: it resets the timer, turns on the marker and places it at
	/// the mouse position converted through Camera.main. The marker starts transparent, so nothing
	/// flashes before the first AnimirajKlikUPrazno frame.
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		animacijaUTokuKlikUPrazno = true;
		timeOfAnimationKlikUPrazno = 0.0f;
		klikUPrazno.SetActive(true);
		Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition); 
		klikUPraznoKoordinataX = worldPoint.x;
		klikUPraznoKoordinataY = worldPoint.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
		klikUPrazno.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		// The hidden-background marker is placed through that view's own camera, because the same
		// screen point maps to a different world point there. It is set up only while the hidden
		// background is shown.
		if (skrivenaPozadinaAktivna)
		{
			klikUPraznoSkriveneLokacije.SetActive(true);
			Vector3 skrivenaWorldPoint = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition); 
			klikUPraznoSkriveneLokacijeKoordinataX = skrivenaWorldPoint.x;
			klikUPraznoSkriveneLokacijeKoordinataY = skrivenaWorldPoint.y;
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		}
	}
	
	/// <summary>
	/// Per-frame pulse. Both opacity and scale follow sin(π·t /
	/// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO): they rise from 0 to 1 at half the total time and fall
	/// back to 0 at its end. The clamp to 0 catches the negative values just past the end.
	/// </summary>
	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno = timeOfAnimationKlikUPrazno + Time.deltaTime;
			float fade = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (fade < 0)
			{
				fade = 0;
			}
			float alpha = fade;
			float scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (scale < 0)
			{
				scale = 0; 
			}
			// Once the total time has passed, both markers are turned off and the timer is
			// cleared, so later calls do nothing until the next start.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0.0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else
			{
				// The stored coordinates are reapplied every frame, so the pulse stays where the
				// click happened even if the mouse moves.
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3(scale, scale, 1.0f);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(scale, scale, 1.0f);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color (fade, fade, fade, alpha);
			}
		}
	}
	
	/// <summary>
	/// Stops the pulse at once and hides both markers. The timer is left as it is, because
	/// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}
	
	/// <summary>
	/// Metoda je getter za trenutni broj sakrivenih predmeta u glavnoj pozadini pozadini
	/// </summary>
	/// <returns>
	/// The number of hidden objects in main background trenutni broj sakrivenih predmeta u glavnoj pozadini
	/// </returns>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		// Counts items in the main-picture range that are sought (1) and not yet found (0).
		int ret = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i]==1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				ret = ret + 1;
			}
		}
		return ret;
	}
	
	/// <summary>
	/// Metoda je getter za trenutni broj sakrivenih predmeta u skrivenoj pozadini
	/// </summary>
	/// <returns>
	/// The number of hidden objects in hidden background
	/// </returns>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		// Same count, over the hidden-background range from
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. An empty
		// range gives 0.
		int ret = 0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i]==1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				ret = ret + 1;
			}
		}
		return ret;
	}

	/// <summary>
	/// Postoji skriveni predmet u skrivenoj pozadini
	/// </summary>
	/// <returns>
	/// <c>true</c>, if skriveni predmet u skrivenoj pozadini postoji, <c>false</c> otherwise.
	/// </returns>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		// True when at least one item in the hidden range is sought and not found. The loop runs
		// to the end, but the result is the same as stopping at the first match.
		bool ret = false;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i]==1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				ret = true;
			}
		}
		return ret;
	}

	/// <summary>
	/// Resets the hidden background's fade-in timer and records the portal's current position as
	/// the point the reveal grows from.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}
	
	/// <summary>
	/// Collapses the hidden camera's viewport to a zero-size rectangle at the portal's position on
	/// screen. ratioX maps a centred X coordinate to the 0–1 viewport range; for example, x = 0
	/// gives (0 + SIRINA_EKRANA/2) / SIRINA_EKRANA = 0.5, the middle. Y is shifted by a fixed 576
	/// before dividing by VISINA_EKRANA.
	/// </summary>
	public void SkrivenaPozadinaScaleToZero()
	{
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 , -10.0f);
		float ratioX = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float ratioY = (pocetnaPozicijaYSkrivenePozadine + 576.0f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(ratioX, ratioY, 0, 0);
	}
	
	/// <summary>
	/// Shows the hidden background, its frame and the hidden-range items. Items that are sought but
	/// already found are hidden; unsought items and sought, unfound ones are shown, because the
	/// later check turns unsought items back on.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i]==1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				predmeti[i].SetActive(true);
			}
			else
			{
				predmeti[i].SetActive(false);
			}
			if (currentPlayerDaLiSeTraziDatiPredmet[i]==0)
			{
				predmeti[i].SetActive(true);
			}
			// The cheat circles are updated only when cheatOn is true, marking each sought,
			// unfound item. When cheatOn is false, the circles keep whatever state they had.
			if (cheatOn)
			{
				if ((currentPlayerDaLiSeTraziDatiPredmet[i]==1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
				{
					krugZaVaranje[i].SetActive(true);
				}
				else
				{
					krugZaVaranje[i].SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Hides the hidden background, its frame and every hidden-range item and cheat circle,
	/// whatever their sought or found state.
	/// </summary>
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive(false);
			krugZaVaranje[i].SetActive(false);
		}
	}
}
