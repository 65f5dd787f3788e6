/*
 * Drives two in-level overlay panels of Level18 and the hidden background that sits beside the
 * main scene. A watch-out notice with a bobbing arrow and a relaxed-mode choice are each filled
 * from a string array into ten shared text rows, then shown, hidden, blacked out or faded. Each
 * panel element has a twin under a "SkrivenaLokacija" name, placed at the offset position of the
 * hidden background so both views show the same panel. Per-frame methods advance their own timer
 * fields by Time.deltaTime, so the matching reset or setup method must run first; the remaining
 * code stores the relaxed-mode toggle in the player's options file, animates a glow at empty
 * clicks and tracks which sought items remain in each background.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level18 : MonoBehaviour
{
	/// <summary>
	/// Shows the watch-out panel and its hidden twin and lays out text rows 0 to 4; the input array
	/// and both text arrays must hold at least ten entries or indexing throws. Row 0 gets
	/// fontSizeNaslov, rows 1 to 9 get fontSizeText.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut,int fontSizeNaslov,int fontSizeText)
	{
		watchOutPozadina.SetActive(true);
		watchOutPozadinaSkrivenaLokacija.SetActive(true);
		
		watchOutOK.SetActive(true);
		watchOutOKSkrivenaLokacija.SetActive(true);
		
		watchOutStrelica.SetActive(true);
		watchOutStrelicaSkrivenaLokacija.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviZaWatchOut[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
			

			if(i == 0)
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
		
		
		// Rows 0 to 4 share X 687; rows 5 to 9 are parked at the local origin, because this panel
		// uses five rows.
		textUMeniju[0].transform.localPosition = new Vector3(687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y,1);
		
		textUMeniju[1].transform.localPosition = new Vector3(687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y,1);
		textUMeniju[2].transform.localPosition = new Vector3(687.0f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y,1);
		textUMeniju[3].transform.localPosition = new Vector3(687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y,1);
		
		textUMeniju[4].transform.localPosition = new Vector3(687.0f,-20.0f,1);
		
		textUMeniju[5].transform.localPosition = new Vector3(0f,0.0f,1);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1);
		
		
		// Each twin row is the main row moved 10000 to the right and down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so X 687 becomes 10687.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687.0f,-20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);

		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f,0.0f,1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f,0.0f,1);
		
	}
	
	/// <summary>
	/// Turns off the same eight objects that AktivirajWatchOut turns on; the text rows are not
	/// touched, so their content and positions remain until the next activation.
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
	/// Sets every watch-out renderer and all ten text rows in both views to fully transparent black
	/// (0,0,0,0); slikaZaMenijeULevelu is left as it is.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}
	
	/// <summary>
	/// Called once per frame. The arrow bobs around WATCH_OUT_STRELICA_KOORDINATA_Y by up to 20
	/// units on the sine of 10 times the elapsed time, so one full cycle lasts about 0.63 seconds.
	/// At timeOfAnimationStrelica 0.157 the sine is near 1 and the arrow sits 20 units above its
	/// base.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
		
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1);
		// The twin follows with X shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and Y lowered
		// by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, the same Y offset the text twins use.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		
	}
	
	/// <summary>
	/// Returns true when the hit object is either OK button or its twin, and switches both to the
	/// sprite taken from mustraRelaxedModeOK[1]. On false nothing changes; MouseNotOverRelaxedMode
	/// is what restores sprite 0.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)	
	{
		bool r = false;
		if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			r = true;
		}
		
		
		return r;
	}
	
	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;	
	}
	
	/// <summary>
	/// Returns 1 when the pressed object is either OK button or its twin, and 0 for any other
	/// object.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)	
	{
		int r = 0;
		
		if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
		{
			r = 1;			
		}
		
		return r;
	}
	
	/// <summary>
	/// Both relaxed-mode fades advance this shared timer, so it must be zeroed before each fade in
	/// and each fade out. Otherwise the second fade starts past 0.25 seconds and finishes on its
	/// first frame.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0.0f;	
	}
	
	/// <summary>
	/// Per-frame fade in over 0.25 seconds. al is elapsed / 0.25, capped at 1, and scales RGB and
	/// alpha together, so elements rise from transparent black. At 0.1 s al is 0.4: the background
	/// becomes (0.4, 0.4, 0.4, 0.4), the title zavrsniColorNaslov times 0.4 and rows 1 to 9
	/// zavrsniKolorText times 0.4. True is returned only once elapsed exceeds 0.25, so at exactly
	/// 0.25 al is already 1 but false is returned.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov,Color zavrsniKolorText)
	{
		bool r = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float al = timeOfAnimationRelaxedMode/0.25f;
		if(al > 1.0f)
		{
			al = 1.0f;	
		}
		float al2 = al;
		if(timeOfAnimationRelaxedMode > 0.25f)
		{
			r = true;	
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		
		// The Image list is fetched again every frame into the shared images field.
		// GetComponentsInChildren without arguments skips inactive children, so only active Images
		// are faded.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image i in images)
		{
			i.color = new Color(al,al,al,al2);	
		}
		
		
		
		float al3 = zavrsniColorNaslov.r*al;
		float al4 = zavrsniColorNaslov.g*al;
		float al5 = zavrsniColorNaslov.b*al;
		float al6 = zavrsniColorNaslov.a*al2;
		textUMeniju[0].color = new Color(al3,al4,al5,al6);
		textUMenijuSkrivenaLokacija[0].color = new Color(al3,al4,al5,al6);
		
		
		for(int i = 1; i < 10; i++)
		{
			
			al3 = zavrsniKolorText.r*al;
			al4 = zavrsniKolorText.g*al;
			al5 = zavrsniKolorText.b*al;
			al6 = zavrsniKolorText.a*al2;
			
			textUMeniju[i].color = new Color(al3,al4,al5,al6);
			textUMenijuSkrivenaLokacija[i].color = new Color(al3,al4,al5,al6);
		}
		return r;
	}
	
	/// <summary>
	/// Mirrors LevelFadeInRelaxedMode with al = 1 - elapsed / 0.25, floored at 0. At 0.1 s al is
	/// 0.6; at 0.3 s it is 0 and true is returned.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov,Color zavrsniKolorText)
	{
		bool r = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float al = 1.0f - timeOfAnimationRelaxedMode/0.25f;
		if(al < 0.0f)
		{
			al = 0.0f;	
		}
		float al2 = al;
		if(timeOfAnimationRelaxedMode > 0.25f)
		{
			r = true;	
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(al,al,al,al2);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image i in images)
		{
			i.color = new Color(al,al,al,al2);	
		}
		
		float al3 = zavrsniColorNaslov.r*al;
		float al4 = zavrsniColorNaslov.g*al;
		float al5 = zavrsniColorNaslov.b*al;
		float al6 = zavrsniColorNaslov.a*al2;
		textUMeniju[0].color = new Color(al3,al4,al5,al6);
		textUMenijuSkrivenaLokacija[0].color = new Color(al3,al4,al5,al6);
		
		for(int i = 1; i < 10; i++)
		{
			al3 = zavrsniKolorText.r*al;
			al4 = zavrsniKolorText.g*al;
			al5 = zavrsniKolorText.b*al;
			al6 = zavrsniKolorText.a*al2;
			
			textUMeniju[i].color = new Color(al3,al4,al5,al6);
			textUMenijuSkrivenaLokacija[i].color = new Color(al3,al4,al5,al6);
		}
		return r;
	}
	
	/// <summary>
	/// Shows the relaxed-mode panel and fills its rows from stringoviRelaxedMode, using the same
	/// font rule as the watch-out panel. Six rows are laid out and rows 6 to 9 are parked at the
	/// origin. slikaZaLevelTimedRelaxedMode has no twin, and of the toggle only the hidden copy is
	/// switched here.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode,int fontSizeNaslov,int fontSizeText)
	{
		relaxedModePozadina.SetActive(true);
		relaxedModePozadinaSkrivenaLokacija.SetActive(true);

		relaxedModeOK.SetActive(true);
		relaxedModeOKSkrivenaLokacija.SetActive(true);
		
		relaxedModeToggleSkrivenaLokacija.SetActive(true);
		
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviRelaxedMode[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
			
			if(i == 0)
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
		
		textUMeniju[0].transform.localPosition = new Vector3(597.0f,RELAXED_MODE_NASLOV_KOORDINATA_Y,1);
		
		textUMeniju[1].transform.localPosition = new Vector3(597.0f,200.0f,1);
		textUMeniju[2].transform.localPosition = new Vector3(597.0f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y,1);
		textUMeniju[3].transform.localPosition = new Vector3(597.0f,60.0f,1);
		textUMeniju[4].transform.localPosition = new Vector3(597.0f,0.0f,1);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X,-80.0f,1);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1);
		
		//skrivena pozadina
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597.0f,RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597.0f,200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597.0f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597.0f,60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597.0f,0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		// The twin of row 5 uses the fixed X 10657 rather than one derived from
		// RELAXED_MODE_PETI_RED_KOORDINATA_X, so changing that constant does not move this twin.
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657.0f,-80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f,0.0f,1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f,0.0f,1);
		
		

	}
	
	/// <summary>
	/// Turns off every object that AktivirajRelaxedMode turns on.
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
	/// Blacks out the relaxed-mode panel like ZatamniWatchOut and also clears the active child
	/// Images of slikaZaLevelTimedRelaxedMode. LevelFadeInRelaxedMode at elapsed 0 starts from this
	/// same transparent black.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image i in images)
		{
			i.color = new Color(0,0,0,0);	
		}
		
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}
	
	/// <summary>
	/// Acts only when levelTimedRelaxedModeScript.submitted is true. The toggle state is stored in
	/// currentPlayerTimedRelaxedMode (1 when on, 0 when off) and the hidden toggle sprite switches
	/// to the matching pattern. While submitted is false, the stored value and sprite stay
	/// unchanged; submitted is not cleared here.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		
		if(levelTimedRelaxedModeScript.submitted)
		{
			if(levelTimedRelaxedModeToggle.isOn)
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
	/// Rewrites one character of the options file "Player" + (index + 1) + ".text" in
	/// persistentDataPath, so index 0 gives Player1.text. The file is read and written back whole.
	/// As side effects, activePlayerIndex and docpath are overwritten.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		
		string activePlayerOpcijeString ="";
		activePlayerOpcijeString = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");

		string activePlayerOpcijeStringPromenjeno="";
		
		// Characters 0 to 36 are copied unchanged, index 37 is replaced and index 38 onward is
		// copied. A file shorter than 37 characters makes this loop throw before anything is
		// written.
		for(int j = 0; j < 37; j++)
		{
			activePlayerOpcijeStringPromenjeno += activePlayerOpcijeString[j];
		}
		
		// Any nonzero value of currentPlayerTimedRelaxedMode is stored as '1'.
		if(currentPlayerTimedRelaxedMode == 0)
		{
			activePlayerOpcijeStringPromenjeno += '0';
		}
		else
		{
			activePlayerOpcijeStringPromenjeno += '1';	
		}
		
		for(int j = 38; j < activePlayerOpcijeString.Length; j++)
		{
			activePlayerOpcijeStringPromenjeno += activePlayerOpcijeString[j];
		}
		
		System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text",activePlayerOpcijeStringPromenjeno);
		
	}
	
	/// <summary>
	/// Starts the empty-click glow at the cursor. It resets the timer, marks the glow running and
	/// places it where the main camera maps the mouse position. The glow starts fully transparent,
	/// so nothing shows until the first AnimirajKlikUPrazno frame sets its colour.
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		
		timeOfAnimationKlikUPrazno = 0.0f;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);
		
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = mousePos.x;
		klikUPraznoKoordinataY = mousePos.y;

		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0.0f);
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		
		// The twin is shown and placed through kameraZaSkrivenuPozadinu only while the hidden
		// background is active. Otherwise it stays inactive at the coordinates of its last
		// placement, which AnimirajKlikUPrazno still writes each frame.
		if(skrivenaPozadinaAktivna)
		{
			klikUPraznoSkriveneLokacije.SetActive(true);
			
			Vector3 mousePosSkriveneLokacije = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			
			klikUPraznoSkriveneLokacijeKoordinataX = mousePosSkriveneLokacije.x;
			klikUPraznoSkriveneLokacijeKoordinataY = mousePosSkriveneLokacije.y;
	
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0.0f);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		}

	}
	
	/// <summary>
	/// Per-frame. Brightness and scale both follow sin(pi * t /
	/// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO), floored at 0, so the orb reaches 1 at half the
	/// duration and returns toward 0 at the end. With a duration of 0.5 s, t = 0.125 gives about
	/// 0.71 and t = 0.25 gives 1.
	/// </summary>
	public void AnimirajKlikUPrazno()
	{
		if(animacijaUTokuKlikUPrazno == true)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			float al = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(al < 0.0f)
			{
				al = 0.0f;
			}
			float scale = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(scale < 0.0f)
			{
				scale = 0.0f;
			}
			//give value of alpha to color of the glowing orb
			if(timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				// Past the full duration the animation stops, the timer resets and both orbs are
				// hidden; a new glow needs PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno again.
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0.0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0.0f);
				klikUPrazno.transform.localScale = new Vector3(scale,scale,1.0f);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(al,al,al,al);
				
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0.0f);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(scale,scale,1.0f);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(al,al,al,al);
	
				//animate glow orb by changing scale according to time
			}
		}
	}
	
	/// <summary>
	/// Stops the glow at once and hides both orbs; the timer is left as it is and is zeroed by the
	/// next start.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}
	
	/// <summary>
	/// Counts items in the main background, indices 0 up to
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, that are sought (flag 1) and not yet
	/// found (flag 0). With sought flags 1,1,0 and found flags 0,1,0 the result is 1.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		int r = 0;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					
					r += 1;
				}
			}
		}
		return r;
	}
	/// <summary>
	/// Same count over the remaining indices up to UKUPAN_BROJ_PREDMETA, which belong to the hidden
	/// background; both flag arrays must span that full range.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		int r = 0;
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					
					r += 1;
				}
			}
		}
		return r;
	}
	
	/// <summary>
	/// Returns true exactly when TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini would be above
	/// zero; the loop does not break early, which does not change the result.
	/// </summary>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool r = false;
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				r = true;
			}
		}
		return r;
	}
	
	/// <summary>
	/// Stores the current portal position as the start point that SkrivenaPozadinaScaleToZero turns
	/// into the viewport origin. It must run first, or the viewport opens at the previous portal
	/// position.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}
	
	public void SkrivenaPozadinaScaleToZero()
	{
		// The hidden-background camera is returned to its fixed X at Z -10 before its viewport is
		// collapsed.
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0,-10.0f);
			
		// A zero-sized viewport is placed at the normalised point given by the start position plus
		// SIRINA_EKRANA / 2 and 576, divided by the screen size. Camera rect values are
		// fractions of the screen.
		float x = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float y = (pocetnaPozicijaYSkrivenePozadine + 576.0f)/VISINA_EKRANA;
			
		kameraZaSkrivenuPozadinu.rect = new Rect(x,y,0.0f,0.0f);
	}
	
	/// <summary>
	/// Shows the hidden background and its frame, then sets each of its items. An item is shown
	/// when it is sought and not found, or not sought at all; it is hidden only when sought and
	/// found, or when its sought flag holds another value. Cheat circles change only when cheatOn
	/// is true, showing those of sought, unfound items; with cheatOn false they keep their previous
	/// state.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);

		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
				
			}
			else
			{
				predmeti[i].SetActive(false);
			}
			// This check runs after the if/else above, so an unsought item is turned back on even
			// after the else branch turned it off.
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			
			if(cheatOn)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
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
	/// Hides the hidden background, its frame, and every item and cheat circle in the
	/// hidden-background index range.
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
