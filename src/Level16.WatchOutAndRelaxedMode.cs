/*
 * Runs the in-level watch-out and relaxed-mode panels, the click-in-empty-space ripple and the
 * hidden background for Level16. Almost every visible object has a twin (the SkrivenaLokacija
 * fields), and the code always moves, colours and shows the twin along with the original. Each
 * twin's X is shifted and its Y is reduced by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so the same
 * content appears in the view of kameraZaSkrivenuPozadinu. The fade and ripple methods are driven
 * once per frame and accumulate Time.deltaTime into shared timer fields, which separate setup
 * methods reset. The relaxed-mode choice is saved by rewriting a single character of the player's
 * save file.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;  // dodato zbog upisa u fajl

public partial class Level16 : MonoBehaviour
{
	/// <summary>
	/// Fills the ten shared text slots textUMeniju and their twins and shows the watch-out panel.
	/// stringoviZaWatchOut must hold at least ten entries or the loop throws
	/// IndexOutOfRangeException. Text colours are not touched here, so the panel keeps whatever
	/// colour the last fade or ZatamniWatchOut left.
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
			// Slot 0 is the title and takes fontSizeNaslov. Slots 1 to 9 take fontSizeText.
			if ((i == 0))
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
		
		textUMeniju[0].transform.localPosition = new Vector3(687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1.0f);
		// Only slots 0 to 4 are laid out for this panel. Slots 5 to 9 are parked at the local
		// origin, so any strings given for them are placed there.
		textUMeniju[4].transform.localPosition = new Vector3(687.0f, -20.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);

		// Twin text sits 10000 units further along X (687 becomes 10687), with Y lowered by the
		// hidden-background offset, so it lines up in the second camera's view.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687.0f, -20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	
	/// <summary>
	/// Hides the panel objects and their twins but leaves the texts in the slots.
	/// slikaZaMenijeULevelu and its twin are also switched off by DeaktivirajRelaxedMode, so the
	/// two panels share that backdrop.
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
	/// Makes the whole watch-out panel fully transparent black, which is the starting state for a
	/// fade. Renderer.material gives each object its own material instance, so only these objects
	/// change colour.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	/// <summary>
	/// Must be called every frame while the panel is up. The timer only grows here, so the bob
	/// continues from where it left off. Y swings ±20 units around WATCH_OUT_STRELICA_KOORDINATA_Y
	/// at 10 rad/s, a period of about 0.63 s. For example, t = 0.157 s gives sin(1.57) ≈ 1, so Y =
	/// base + 20.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
	
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		// The arrow's twin is offset by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, whereas the texts
		// use a literal 10000.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
	}

	/// <summary>
	/// Hit test for the relaxed-mode OK button. A hit on the button or its twin switches both to
	/// hover sprite mustraRelaxedModeOK[1] and returns true. A miss returns false and changes
	/// nothing, so the caller has to call MouseNotOverRelaxedMode to put back the normal sprite
	/// [0].
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
	{
		bool returnvalue = false;
		if ((relaxedModeOK == pogodjeniObjekat) || (relaxedModeOKSkrivenaLokacija == pogodjeniObjekat))
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			returnvalue = true;
		}
		return returnvalue; 
	}

	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the clicked object is the OK button or its twin, otherwise 0. It has no
	/// visual side effects.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
	{
		int returnvalue = 0;
		if ((relaxedModeOK == pogodjeniObjekat) || (relaxedModeOKSkrivenaLokacija == pogodjeniObjekat))
		{
			returnvalue = 1;
		}
		return returnvalue;  
	}
	
	/// <summary>
	/// Resets the timer shared by LevelFadeInRelaxedMode and LevelFadeOutRelaxedMode. Call it
	/// before each fade. If a fade-in ends at t = 0.27 and the timer is not reset, the fade-out
	/// computes 1 - 0.27/0.25 &lt; 0, clamps to 0 and reports done on its first frame.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0.0f;
	}

	/// <summary>
	/// Call once per frame after the timer reset. Intensity rises linearly from 0 to 1 over 0.25 s.
	/// For example, at t = 0.1 it is 0.4, and at t = 0.3 it clamps to 1 and the method returns
	/// true. The result becomes true only when t is strictly above 0.25, so a frame landing exactly
	/// on 0.25 shows full intensity but still returns false.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{	
		bool returnvalue = false;
	
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float currentIntensityPozadina = timeOfAnimationRelaxedMode / 0.25f;
		if (currentIntensityPozadina > 1.0f)
		{
			currentIntensityPozadina = 1.0f;
		}
		float currentIntensity = currentIntensityPozadina;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			returnvalue = true;
		}
		
		// Intensity drives RGB and alpha together, so each object goes from transparent black to
		// opaque white, its untinted colour.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
			
		// The images are fetched again on every call and stored in the images field. Without an
		// argument, GetComponentsInChildren returns only active components, including any on
		// slikaZaLevelTimedRelaxedMode itself.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		}

		
		float currentRed, currentGreen, currentBlue, currentAlpha;
		
		// Text is scaled toward the caller's final colour. For example, a final title colour of
		// (1, 0.5, 0, 1) at intensity 0.4 gives (0.4, 0.2, 0, 0.4).
		currentRed = zavrsniColorNaslov.r * currentIntensityPozadina;
		currentGreen = zavrsniColorNaslov.g * currentIntensityPozadina;
		currentBlue = zavrsniColorNaslov.b * currentIntensityPozadina;
		currentAlpha = zavrsniColorNaslov.a * currentIntensity;
		textUMeniju[0].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);
		textUMenijuSkrivenaLokacija[0].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);
		
		// Slots 1 to 9 all share zavrsniKolorText, even those the relaxed layout parks at the
		// origin.
		for (int i = 1; i < 10; i++)
		{
			currentRed = zavrsniKolorText.r * currentIntensityPozadina;
			currentGreen = zavrsniKolorText.g * currentIntensityPozadina;
			currentBlue = zavrsniKolorText.b * currentIntensityPozadina;
			currentAlpha = zavrsniKolorText.a * currentIntensity;
			textUMeniju[i].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);
			textUMenijuSkrivenaLokacija[i].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);
		}

		return returnvalue;
	}

	/// <summary>
	/// Mirror of LevelFadeInRelaxedMode, using the same timer and the same objects. Intensity is 1
	/// - t/0.25, clamped at 0. For example, t = 0.1 gives 0.6. It returns true once t exceeds 0.25,
	/// when everything is fully transparent black.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{	
		bool returnvalue = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float currentIntensityPozadina = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
		if (currentIntensityPozadina < 0.0f)
		{
			currentIntensityPozadina = 0.0f;
		}
		float currentIntensity = currentIntensityPozadina;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			returnvalue = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
		}

		float currentRed, currentGreen, currentBlue, currentAlpha;
		
		currentRed = zavrsniColorNaslov.r * currentIntensityPozadina;
		currentGreen = zavrsniColorNaslov.g * currentIntensityPozadina;
		currentBlue = zavrsniColorNaslov.b * currentIntensityPozadina;
		currentAlpha = zavrsniColorNaslov.a * currentIntensity;
		textUMeniju[0].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);
		textUMenijuSkrivenaLokacija[0].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);

		for (int i = 1; i < 10; i++)
		{
			currentRed = zavrsniKolorText.r * currentIntensityPozadina;
			currentGreen = zavrsniKolorText.g * currentIntensityPozadina;
			currentBlue = zavrsniKolorText.b * currentIntensityPozadina;
			currentAlpha = zavrsniKolorText.a * currentIntensity;
			textUMeniju[i].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);
			textUMenijuSkrivenaLokacija[i].color = new Color(currentRed, currentGreen, currentBlue, currentAlpha);
		}

		return returnvalue;
	}
	
	/// <summary>
	/// Same slot-filling scheme as AktivirajWatchOut, with ten required strings. Here slots 0 to 5
	/// are laid out and slots 6 to 9 are parked at the origin. It also shows the UI group
	/// slikaZaLevelTimedRelaxedMode and the toggle's twin sprite.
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
			if ((i == 0))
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
		
		textUMeniju[0].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(597.0f, 200.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(597.0f, 60.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(597.0f, 0.0f, 1.0f);
		// Row 5 has its own X constant, while its twin uses a literal 10657 rather than that
		// constant plus 10000.
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);

		// Twins sit at 597 + 10000 along X, with Y lowered by the hidden-background offset, the
		// same scheme as the watch-out text.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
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
	/// Hides everything AktivirajRelaxedMode showed, including the shared backdrop, and leaves the
	/// texts and colours as they are.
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
	/// Sets the relaxed-mode panel to the same state LevelFadeInRelaxedMode produces at intensity
	/// 0. All slot texts, sprites and child UI images become transparent black.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (var image in images)
		{
			image.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}

		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Acts only while levelTimedRelaxedModeScript.submitted is true. It copies the UI toggle into
	/// currentPlayerTimedRelaxedMode (on gives 1, off gives 0) and shows the matching pattern
	/// sprite on the toggle's twin. While submitted is false, both keep their previous values.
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
	/// Saves currentPlayerTimedRelaxedMode into the file Player{index+1}.text under
	/// Application.persistentDataPath. For example, index 0 gives ".../Player1.text". It also sets
	/// activePlayerIndex as a side effect. A missing file makes File.ReadAllText throw.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{	
		activePlayerIndex = index;
	
		docpath = Application.persistentDataPath;
		string readText = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		string writeText;
	
		writeText = string.Empty;
		// Characters 0 to 36 are copied unchanged. Position 37 holds the mode flag and is replaced
		// below. A file shorter than 37 characters throws here. A file of exactly 37 characters
		// gains the flag as a new final character.
		for (int i = 0; i < 37; i++)
		{
			writeText += readText[i];
		}
		// Any nonzero mode is stored as '1'.
		if (currentPlayerTimedRelaxedMode == 0)
		{
			writeText += '0';
		}
		else
		{
			writeText += '1';
		}
		// Everything after the flag character is copied back unchanged, so the other stored fields
		// keep their positions.
		for (int i = 38; i < readText.Length; i++)
		{
			writeText += readText[i];
		}
		
		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", writeText);
	}
	
	/// <summary>
	/// Starts the ripple at the current mouse position. It resets the timer and raises the running
	/// flag that AnimirajKlikUPrazno checks. The ripple starts transparent so nothing flashes
	/// before the first animation frame.
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0.0f;
		animacijaUTokuKlikUPrazno = true;
		
		klikUPrazno.SetActive(true);
		// The screen position is converted through the main camera. The resulting world X/Y is
		// then assigned as localPosition.
		var mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = mousePosition.x;
		klikUPraznoKoordinataY = mousePosition.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);		
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		
		// The twin ripple is activated and placed only while the hidden background is shown, using
		// that view's own camera. Otherwise the twin keeps its old coordinates and stays inactive,
		// so the animation's updates to it are not rendered.
		if (skrivenaPozadinaAktivna)
		{
			klikUPraznoSkriveneLokacije.SetActive(true);	
			var mousePositionSkrivenePozadine = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = mousePositionSkrivenePozadine.x;
			klikUPraznoSkriveneLokacijeKoordinataY = mousePositionSkrivenePozadine.y;
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);		
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Call once per frame. Scale and intensity both follow sin(π·t/T), where T is
	/// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO. They grow from 0 to 1 at T/2 and shrink back toward 0
	/// at T. For example, with T = 0.5, t = 0.125 gives about 0.71 and t = 0.25 gives 1, full size
	/// and opaque white.
	/// </summary>
	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			float currentIntensity = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (currentIntensity < 0.0f)
			{
				currentIntensity = 0.0f;
			}
			float currentIntensityPozadina = currentIntensity;
			float currentScale = Mathf.Sin((3.14159f * timeOfAnimationKlikUPrazno) / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (currentScale < 0.0f)
			{
				currentScale = 0.0f;
			}
			
			// On the first frame past T, the ripple ends: the flag and timer are cleared and both
			// objects are hidden instead of being drawn once more.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0.0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
				klikUPrazno.transform.localScale = new Vector3(currentScale, currentScale, 1.0f);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(currentScale, currentScale, 1.0f);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(currentIntensityPozadina, currentIntensityPozadina, currentIntensityPozadina, currentIntensity);
			}
		}
	}
	
	/// <summary>
	/// Stops the ripple at once and hides both objects. The timer is left as it is, because
	/// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{	
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}
	
	/// <summary>
	/// Counts items in the main picture, indices 0 up to
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, that are sought (flag 1) and not yet
	/// found (flag 0). For example, sought flags [1,1,0] with found flags [0,1,0] give 1. Values
	/// other than 1 and 0 are not counted.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		int brS2 = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				brS2 += 1;
			}
		}
		return brS2;
	}

	/// <summary>
	/// Same count over the remaining indices, up to UKUPAN_BROJ_PREDMETA, which belong to the
	/// hidden background.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		int brS3 = 0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				brS3 += 1;
			}
		}
		return brS3;
	}

	/// <summary>
	/// Returns true when the hidden-background count would be above zero. The loop runs to the end
	/// even after a match.
	/// </summary>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool boolS = false;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				boolS = true;
			}
		}
		return boolS;
	}

	/// <summary>
	/// Resets the hidden-background fade timer and records the portal's current position as the
	/// point the view opens from. SkrivenaPozadinaScaleToZero reads these start coordinates, so
	/// this method should run first.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}

	/// <summary>
	/// Collapses the hidden-background camera to a zero-size viewport at the portal position. Unity
	/// viewport rects are normalised to 0..1. X is shifted by half of SIRINA_EKRANA and divided by
	/// it, so X = 0 maps to 0.5. Y is shifted by the literal 576 and divided by VISINA_EKRANA, so Y
	/// = -576 maps to 0.
	/// </summary>
	public void SkrivenaPozadinaScaleToZero()
	{
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
		float originX = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;  // sa 0 se pocinje u dnu ka gore, levo
		float originY = (pocetnaPozicijaYSkrivenePozadine + 1152.0f / 2.0f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(originX, originY, 0.0f, 0.0f);
	}

	/// <summary>
	/// Shows the hidden background and its frame and sets each of its items' visibility from the
	/// player's flags.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(true);	
		okvirSkrivenePozadine.SetActive(true);
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{			
			// Sought items still unfound are shown, and every other item is hidden by the else
			// branch.
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				predmeti[i].SetActive(true);	
			}
			else
			{
				predmeti[i].SetActive(false);	
			}
			
			// This runs after the check above, so unsought items are re-shown. In the end only
			// items that are sought and already found stay hidden.
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			
			
			// With cheatOn, a highlight circle marks each sought, unfound item and all other
			// circles are cleared. Without it, the circles keep their previous state.
			if (cheatOn)
			{
				if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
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
	/// Hides the background, its frame, and every hidden-background item and circle, whatever the
	/// flags hold.
	/// </summary>
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(false);	
		okvirSkrivenePozadine.SetActive(false);
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{			
			predmeti[i].SetActive(false);
			krugZaVaranje[i].SetActive(false);
		}		
	}
}
