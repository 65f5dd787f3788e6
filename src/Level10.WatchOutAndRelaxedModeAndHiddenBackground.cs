/*
 * Runs in-level overlays: a warning popup, a relaxed-mode popup, a pulse drawn where the player
 * clicks empty space, and the hidden background view with its items. Most visuals exist as a main
 * object plus a "SkrivenaLokacija" twin placed for the hidden background, and each method updates
 * both so the two views stay in step. Both popups share the ten textUMeniju rows: an activate
 * method fills text, font sizes and positions, Zatamni sets everything transparent, and the
 * relaxed-mode fades, called once per frame after their timer is reset, move alpha to 1 or 0 over
 * 0.25 s. The relaxed-mode toggle is copied into currentPlayerTimedRelaxedMode and then into one
 * character of the player's save file. Hidden-item counts and visibility come from the per-item
 * sought and found flag arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour 
{
	//Watch out
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		// Shows the panel, OK button and arrow together with their hidden-background twins, plus
		// the shared menu backdrop. stringoviZaWatchOut must hold at least ten entries, or the
		// loop below throws IndexOutOfRangeException.
		watchOutPozadina.SetActive (true);
		watchOutPozadinaSkrivenaLokacija.SetActive (true);
		watchOutOK.SetActive (true);
		watchOutOKSkrivenaLokacija.SetActive (true);
		watchOutStrelica.SetActive (true);
		watchOutStrelicaSkrivenaLokacija.SetActive (true);
		
		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);
		
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
			
			// Row 0 is the heading and takes fontSizeNaslov; rows 1 to 9 take fontSizeText.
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
		
		textUMeniju [0].transform.localPosition = new Vector3 (687  , WATCH_OUT_NASLOV_KOORDINATA_Y	, 1);
		textUMeniju [1].transform.localPosition = new Vector3 (687  , WATCH_OUT_PRVI_RED_KOORDINATA_Y	, 1);
		textUMeniju [2].transform.localPosition = new Vector3 (687  , WATCH_OUT_DRUGI_RED_KOORDINATA_Y	, 1);
		textUMeniju [3].transform.localPosition = new Vector3 (687  , WATCH_OUT_TRECI_RED_KOORDINATA_Y	, 1);
		
		// Rows 0 to 4 form the visible popup text. Rows 5 to 9 are parked at the local origin
		// because this popup uses only five lines, and their text is still whatever
		// stringoviZaWatchOut supplied.
		textUMeniju [4].transform.localPosition = new Vector3 (687	, -20, 1);
		
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1);
		
		// Each twin sits 10000 units further along x than its main row (687 becomes 10687) and
		// lower by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so the hidden background shows the same
		// layout.
		textUMenijuSkrivenaLokacija [0].transform.localPosition = new Vector3 (10687  , WATCH_OUT_NASLOV_KOORDINATA_Y		- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [1].transform.localPosition = new Vector3 (10687  , WATCH_OUT_PRVI_RED_KOORDINATA_Y	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [2].transform.localPosition = new Vector3 (10687  , WATCH_OUT_DRUGI_RED_KOORDINATA_Y	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [3].transform.localPosition = new Vector3 (10687  , WATCH_OUT_TRECI_RED_KOORDINATA_Y	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		textUMenijuSkrivenaLokacija [4].transform.localPosition = new Vector3 (10687, -20	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		textUMenijuSkrivenaLokacija [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [9].transform.localPosition = new Vector3 (0, 0, 1);
	}

	public void DeaktivirajWatchOut()
	{
		// Only deactivates the objects. Their text, colours and positions are left as they are
		// until the next Aktiviraj or Zatamni call.
		watchOutPozadina.SetActive (false);
		watchOutPozadinaSkrivenaLokacija.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutOKSkrivenaLokacija.SetActive (false);
		watchOutStrelica.SetActive (false);
		watchOutStrelicaSkrivenaLokacija.SetActive (false);
		
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
	}
	
	//Zatamni Watch out
	public void ZatamniWatchOut()
	{
		// Sets every part to fully transparent black. This is the starting state a fade-in
		// expects, so call it before showing the popup to avoid a one-frame flash at full colour.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0,0,0,0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0,0,0,0);
		}			
	}

	//Animiraj watch out strelicu
	public void AnimirajStrelicuWatchOut() 
	{
		// Meant to run once per frame. The timer keeps accumulating across calls, which keeps the
		// bob smooth from one frame to the next.
		timeOfAnimationStrelica += Time.deltaTime;

		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y. An angular rate
		// of 10 rad/s gives one full cycle about every 0.63 s (2π/10).
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);

		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		// The twin is shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so it follows the same motion in the hidden view.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
	}
	
	//Relaxed Mode
	public bool MouseOverRelaxedMode (GameObject pogodjeniObjekat)
	{
		bool retBool = false;
		
		// A hit on either the main OK button or its twin counts. Both get the highlighted sprite
		// from mustraRelaxedModeOK[1], so the two views match.
		if ((relaxedModeOK == pogodjeniObjekat) || (relaxedModeOKSkrivenaLokacija == pogodjeniObjekat))
		{
			relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer> ().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer> ().sprite;

			retBool = true;
		}
		
		return retBool;
	}
	
	public void MouseNotOverRelaxedMode ()
	{
        // Restores the normal sprite from mustraRelaxedModeOK[0] unconditionally, so it is safe to
        // call every frame the pointer is not over the button.
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	public int PritisnutoDugmeRelaxedMode (GameObject pogodjeniObjekat)
	{
		// Returns 1 when either OK copy was pressed and 0 otherwise, so the caller can tell
		// whether the popup should close.
		int retInt = 0;
		
		if ((relaxedModeOK == pogodjeniObjekat) || (relaxedModeOKSkrivenaLokacija == pogodjeniObjekat))
		{	
			retInt = 1;		
		}
		
		return retInt;
	}
	
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		// Must be called before each fade-in or fade-out, because both fades keep adding to this
		// same timer.
		timeOfAnimationRelaxedMode = 0.0f;
	}

	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool retBool = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;

		// Alpha rises linearly over 0.25 s. With frames of 0.1 s, t goes 0.1, 0.2, 0.3, giving
		// alpha 0.4, 0.8, then 1.0 after clamping.
		float newAlpha = timeOfAnimationRelaxedMode / 0.25f;
		
		if (newAlpha > 1.0f)
		{
			newAlpha = 1.0f;
		}

		float tempOpacity = newAlpha;

		// Completion is reported only on the first frame after 0.25 s has passed, which is the
		// frame where alpha has already been clamped to 1.
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			retBool = true;
		}

		// RGB is multiplied by alpha as well, so sprites fade up from black as well as from
		// transparent. The toggle exists here only as its hidden twin.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);

		// The Image list is fetched again every frame. By default GetComponentsInChildren skips
		// inactive children, so slikaZaLevelTimedRelaxedMode must already be active, which
		// AktivirajRelaxedMode ensures.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

		foreach (Image im in images)
		{
			im.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		}
		
		// The heading colour is scaled by the same alpha, so it reaches exactly zavrsniColorNaslov
		// at the end of the fade.
		float tempRed = zavrsniColorNaslov.r * newAlpha;
		float tempGreen = zavrsniColorNaslov.g * newAlpha;
		float tempBlue = zavrsniColorNaslov.b * newAlpha;
		float tempOpacityText = zavrsniColorNaslov.a * tempOpacity;
		
		textUMeniju[0].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);
		textUMenijuSkrivenaLokacija[0].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);

		// Rows 1 to 9 all receive the same scaled zavrsniKolorText.
		for(int i = 1; i < 10; i++)
		{
			tempRed = zavrsniKolorText.r * newAlpha;
			tempGreen = zavrsniKolorText.g * newAlpha;
			tempBlue = zavrsniKolorText.b * newAlpha;
			tempOpacityText = zavrsniKolorText.a * tempOpacity;
			
			textUMeniju[i].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);
			textUMenijuSkrivenaLokacija[i].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);
		}

		return retBool;
	}
	
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool retBool = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		// This mirrors the fade-in: with frames of 0.1 s, alpha goes 0.6, 0.2, then -0.2, which is
		// clamped to 0 and reported done on that third frame.
		float newAlpha = 1 - timeOfAnimationRelaxedMode / 0.25f;
		
		if (newAlpha < 0.0f)
		{
			newAlpha = 0.0f;
		}
		
		float tempOpacity = newAlpha;
		
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			retBool = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		
		foreach (Image im in images)
		{
			im.color = new Color(newAlpha, newAlpha, newAlpha, tempOpacity);
		}
		
		float tempRed = zavrsniColorNaslov.r * newAlpha;
		float tempGreen = zavrsniColorNaslov.g * newAlpha;
		float tempBlue = zavrsniColorNaslov.b * newAlpha;
		float tempOpacityText = zavrsniColorNaslov.a * tempOpacity;
		
		textUMeniju[0].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);
		textUMenijuSkrivenaLokacija[0].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);
		
		for(int i = 1; i < 10; i++)
		{
			tempRed = zavrsniKolorText.r * newAlpha;
			tempGreen = zavrsniKolorText.g * newAlpha;
			tempBlue = zavrsniKolorText.b * newAlpha;
			tempOpacityText = zavrsniKolorText.a * tempOpacity;
			
			textUMeniju[i].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);
			textUMenijuSkrivenaLokacija[i].color = new Color(tempRed, tempGreen, tempBlue, tempOpacityText);
		}
		
		return retBool;
	}

	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		relaxedModePozadina.SetActive (true);
		relaxedModePozadinaSkrivenaLokacija.SetActive (true);
		relaxedModeOK.SetActive (true);
		relaxedModeOKSkrivenaLokacija.SetActive (true);
		// The relaxed-mode popup also shows the UI object slikaZaLevelTimedRelaxedMode, whose
		// Image children the fades recolour.
		relaxedModeToggleSkrivenaLokacija.SetActive (true);
		slikaZaLevelTimedRelaxedMode.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);

		// As with the warning popup, the string array needs at least ten entries.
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
		
		textUMeniju [0].transform.localPosition = new Vector3 (597	, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
		textUMeniju [1].transform.localPosition = new Vector3 (597	, 200		, 1);
		textUMeniju [2].transform.localPosition = new Vector3 (597	, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y	, 1);
		textUMeniju [3].transform.localPosition = new Vector3 (597	, 60	, 1);
		textUMeniju [4].transform.localPosition = new Vector3 (597	, 0	, 1);
		
		// This popup uses six rows (0 to 5). Row 5 is placed at its own x, and rows 6 to 9 are
		// parked at the origin.
		textUMeniju [5].transform.localPosition = new Vector3 (RELAXED_MODE_PETI_RED_KOORDINATA_X	, -80, 1);
				
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1);
		
		textUMenijuSkrivenaLokacija [0].transform.localPosition = new Vector3 (10597	, RELAXED_MODE_NASLOV_KOORDINATA_Y		- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [1].transform.localPosition = new Vector3 (10597	, 200	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [2].transform.localPosition = new Vector3 (10597	, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [3].transform.localPosition = new Vector3 (10597	, 60	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [4].transform.localPosition = new Vector3 (10597	, 0	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		// The twin of row 5 has a fixed x of 10657 rather than one derived from
		// RELAXED_MODE_PETI_RED_KOORDINATA_X, so changing that constant does not move this twin.
		textUMenijuSkrivenaLokacija [5].transform.localPosition = new Vector3 (10657	, -80	- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		textUMenijuSkrivenaLokacija [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [9].transform.localPosition = new Vector3 (0, 0, 1);
	}

	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive (false);
		relaxedModePozadinaSkrivenaLokacija.SetActive (false);
		relaxedModeOK.SetActive (false);
		relaxedModeOKSkrivenaLokacija.SetActive (false);
		relaxedModeToggleSkrivenaLokacija.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive (false);
		
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
	}

	//Zatamni Relaxed mode
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		// The child Images are cleared too, so a later LevelFadeInRelaxedMode starts from fully
		// transparent.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		
		foreach (Image im in images)
		{
			im.color = new Color(0, 0, 0, 0);
		}
		
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0,0,0,0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0,0,0,0);
		}			
	}

	//timed & relaxed mode
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		// Nothing changes until levelTimedRelaxedModeScript reports submitted. After that, the
		// Toggle state is copied into currentPlayerTimedRelaxedMode (1 when on, 0 when off) and
		// the hidden twin's sprite is switched to match.
		if (levelTimedRelaxedModeScript.submitted == true)
		{
			if (levelTimedRelaxedModeToggle.isOn == true)
			{
				currentPlayerTimedRelaxedMode = 1;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer> ().sprite;
			}
			else
			{
				currentPlayerTimedRelaxedMode = 0;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer> ().sprite;
			}
		}
	}
	
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		// Also overwrites the shared activePlayerIndex and docpath fields. Index 0 maps to the
		// file "Player1.text" under persistentDataPath.
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string fullPath = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		string retStrTimedRelaxedModePromena = string.Empty;			
		
		// Characters 0 to 36 are copied as they are. The file must be at least 37 characters long,
		// or fullPath[m] throws.
		for  (int m = 0; m < 37; m++)
		{
			retStrTimedRelaxedModePromena += fullPath[m];
		}
		
		// Character 37 of the file holds the mode flag and is replaced by '0' or '1' from
		// currentPlayerTimedRelaxedMode. Every other character is kept.
		if (currentPlayerTimedRelaxedMode == 0)
		{
			retStrTimedRelaxedModePromena += '0';
		}
		else
		{
			retStrTimedRelaxedModePromena += '1';
		}
		
		// Copies the rest of the file after the flag. On a file exactly 37 characters long this
		// loop does nothing, and the flag is appended instead.
		for  (int m = 38; m < fullPath.Length; m++)
		{
			retStrTimedRelaxedModePromena += fullPath[m];
		}
		
		System.IO.File.WriteAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text", retStrTimedRelaxedModePromena);
	}

	//Klik u prazno
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno ()
	{
		timeOfAnimationKlikUPrazno = 0.0f;
		
		// The pulse starts invisible at the click point. AnimirajKlikUPrazno then runs it while
		// this flag stays true.
		animacijaUTokuKlikUPrazno = true;
		
		klikUPrazno.SetActive(true);
		
		// The mouse position is converted to world space with the main camera, and the result is
		// used as the pulse's local position.
		Vector3 klikUPraznoKoordinate = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		klikUPraznoKoordinataX = klikUPraznoKoordinate.x;
		klikUPraznoKoordinataY = klikUPraznoKoordinate.y;

		klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
		
		klikUPrazno.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		// The hidden twin is only set up while the hidden background is shown, and it uses that
		// view's own camera for the conversion.
		if (skrivenaPozadinaAktivna)
		{
			klikUPraznoSkriveneLokacije.SetActive (true);
			
			Vector3 klikUPraznoSkriveneLokacijeKoordinate = kameraZaSkrivenuPozadinu.ScreenToWorldPoint (Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = klikUPraznoSkriveneLokacijeKoordinate.x;
			klikUPraznoSkriveneLokacijeKoordinataY = klikUPraznoSkriveneLokacijeKoordinate.y;
			
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);
			
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			
			// Alpha follows half a sine wave: 0 at the start, 1 at T/2 and back to 0 at T. With
			// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.5 and t = 0.25, sin(π/2) = 1. The clamp
			// covers the tail just past T, where the sine turns negative.
			float newAlpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			
			if (newAlpha < 0.0f)
			{
				newAlpha = 0.0f;
			}
					
			float tempOpacity = newAlpha;

			// Scale follows the same curve, so the pulse grows and shrinks as it fades in and out.
			float tempScale = Mathf.Sin (3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			
			if (tempScale < 0.0f)
			{
				tempScale = 0.0f;
			}
			
			// Once t passes T, the animation stops, the timer resets, and both copies are hidden.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0.0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive (false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
				
				klikUPrazno.transform.localScale = new Vector3 (tempScale, tempScale, 1.0f);
				
				klikUPrazno.GetComponent<Renderer>().material.color = new Color (newAlpha, newAlpha, newAlpha, tempOpacity);

				// The twin is updated even if it was never activated for this click. Writing to
				// the transform of an inactive object is harmless.
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);
				
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3 (tempScale, tempScale, 1.0f);
				
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color (newAlpha, newAlpha, newAlpha, tempOpacity);
			}
		}
	}

	public void NasilnoOkoncajKlikUPrazno()
	{
		// Stops the pulse at once without resetting the timer.
		// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive (false);
	}

	//Skrivena pozadina
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		int retInt = 0;
		
		// Items in the main picture occupy indices 0 up to
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. An item counts when it is sought
		// (flag 1) and not yet found (flag 0).
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				retInt++;
			}
		}
		
		return retInt;
	}
	
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		int retInt = 0;
		
		// Items in the hidden background occupy the remaining indices, up to UKUPAN_BROJ_PREDMETA,
		// and are counted with the same rule.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				retInt++;
			}
		}
		return retInt;
	}
	
	public bool PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool retBool = false;
		
		// Gives the same answer as TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() > 0, checking
		// every index in the hidden range.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				retBool = true;
			}
		}
		
		return retBool;
	}
	
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero ()
	{
		timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
		
		// Records where the portal currently is, so the view opens from that spot. Call this
		// before SkrivenaPozadinaScaleToZero, which reads these start values.
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}
	
	public void SkrivenaPozadinaScaleToZero ()
	{
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		
		// Converts the start position to a normalised viewport point: a start x of 0 gives (0 +
		// W/2) / W = 0.5, the middle of the screen.
		float tempPoveznaX = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float tempPoveznaY = (pocetnaPozicijaYSkrivenePozadine + 576.0f) / VISINA_EKRANA;
		
		// With zero width and height, the hidden camera's viewport covers no area and is anchored
		// at the start point.
		kameraZaSkrivenuPozadinu.rect = new Rect (tempPoveznaX, tempPoveznaY, 0, 0);
	}
	
	
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// With flags of 0 and 1, these two checks together hide an item only when it is sought
			// and already found. Unsought items and sought, unfound items are shown.
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive (true);
			}
			else
			{
				predmeti[i].SetActive (false);
			}

            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
			
			// Cheat circles are shown only for sought, unfound items. When cheatOn is false, the
			// circles keep whatever state they had.
			if(cheatOn == true)
			{
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					krugZaVaranje[i].SetActive (true);
				}
				else
				{
					krugZaVaranje[i].SetActive (false);
				}
			}
		}
	}
	
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Every item and every cheat circle in the hidden range is hidden, whatever the value
			// of cheatOn.
			predmeti[i].SetActive(false);
			krugZaVaranje[i].SetActive(false);
		}
	}	
}
