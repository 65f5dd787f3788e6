/*
 * Runs level 13's in-level popups (a warning panel and a relaxed-mode panel), a click ripple, the
 * relaxed-mode setting in the player save file, and the hidden-background view. Almost every
 * visible object has a twin suffixed SkrivenaLokacija that is shown, hidden, recoloured and
 * repositioned in the same call, so the same content also appears in the hidden-background view.
 * The panels share the ten textUMeniju slots: an Aktiviraj method fills and places them, the fade
 * methods recolour them each frame from timeOfAnimationRelaxedMode, and a Deaktiviraj method hides
 * the panel objects. The item counters and SkrivenaPozadinaAktiviraj read the per-item flag arrays
 * split at UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI into main-picture and
 * hidden-picture ranges.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level13 : MonoBehaviour
{
	/// <summary>
	/// Shows the warning panel and its twins, then copies the first ten strings into both text
	/// sets, so stringoviZaWatchOut needs at least ten entries or indexing throws. Slot 0 gets the
	/// title font size and slots 1–9 the body size.
	/// </summary>
	public void	AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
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
		
		// Koordinate watch out teksta.
		
		textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);
		// Only slots 0–4 go into the panel column at x 687. Slots 5–9 are parked at the local
		// origin, so strings given for them still show there unless they are empty.
		textUMeniju[4].transform.localPosition = new Vector3(687f, -20f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
		
		// Twin x 10687 is the panel x 687 plus 10000. Each twin y is the main y minus
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so the copy keeps the same layout in the shifted
		// hidden view.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687f, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687f, -20f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}
	
	
	/// <summary>
	/// Hides the same eight objects AktivirajWatchOut showed. Text contents and colours are left as
	/// they are until the next Aktiviraj call overwrites them.
	/// </summary>
	public void	DeaktivirajWatchOut()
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
	/// Sets the panel sprites and all twenty texts to fully transparent black. slikaZaMenijeULevelu
	/// is not recoloured.
	/// </summary>
	public void	ZatamniWatchOut()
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
	/// Call once per frame. The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y
	/// at 10 rad/s, about 0.63 s per cycle. For example, when the accumulated time is 0.157 s,
	/// sin(1.57) is about 1, so y is the base plus 20. The timer is not reset here, so the bob
	/// resumes from its last phase.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		// Animiranje strelice.
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10 * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
		// The twin uses the same offset rule as the texts: x shifted by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and y lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);		
	}


	/// <summary>
	/// A hit on either the OK button or its twin swaps both to the hover sprite from
	/// mustraRelaxedModeOK[1] and returns true. Nothing is reverted on a miss; the caller must call
	/// MouseNotOverRelaxedMode for that.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
	{
		bool dodirnutoDugmeOK = false;
		if ((relaxedModeOK == pogodjeniObjekat) || (relaxedModeOKSkrivenaLokacija == pogodjeniObjekat))
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			dodirnutoDugmeOK = true;
		}
		return dodirnutoDugmeOK;
	}
	
	
	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	
	/// <summary>
	/// Returns 1 when the click object is the OK button or its twin, else 0, so the caller can
	/// treat the result as a button code.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
	{
		int rezultat = 0;
		if ((relaxedModeOK == pogodjeniObjekat) || (relaxedModeOKSkrivenaLokacija == pogodjeniObjekat))
		{
			rezultat = 1;
		}
		return rezultat;
	}
	
	
	/// <summary>
	/// Both relaxed-mode fades add to this one timer, so it must be zeroed before each fade in or
	/// fade out starts.
	/// </summary>
	public void	SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0;
	}
	

	/// <summary>
	/// Call once per frame. brightness = elapsed / 0.25, capped at 1, and is used for RGB and alpha
	/// alike. For example, at 0.1 s the value is 0.4, and at 0.3 s it is 1 and the method returns
	/// true. It returns true only once elapsed time passes 0.25 s, one frame after full brightness
	/// is first reached.
	/// </summary>
	public bool	LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool rezultat = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float boja = timeOfAnimationRelaxedMode / 0.25f;
		if (boja > 1f)
		{
			boja = 1f;
		}
		float alfa = boja;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			rezultat = true;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);

		// Ovde moram da pronadjem sve UI komponente koje treba da budu prikazane i da im odredim alfa.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		
		// The Image children are fetched again every frame into the images field, so UI elements
		// added under slikaZaLevelTimedRelaxedMode are faded too.
		foreach (Image rendererZaTimer in images)
		{
			rendererZaTimer.color = new Color(boja, boja, boja, alfa);
		}
		
		float r;
		float g;
		float b;
		float a;
		// Texts fade toward the given target colours rather than to white. Slot 0 uses the title
		// colour and slots 1–9 the body colour, each channel scaled by brightness. For example, a
		// target red of 0.8 at brightness 0.5 gives 0.4.
		r = zavrsniColorNaslov.r * boja;
		g = zavrsniColorNaslov.g * boja;
		b = zavrsniColorNaslov.b * boja;
		a = zavrsniColorNaslov.a * alfa;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		for (int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * boja;
			g = zavrsniKolorText.g * boja;
			b = zavrsniKolorText.b * boja;
			a = zavrsniKolorText.a * alfa;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}
		return rezultat;
	}
	

	/// <summary>
	/// Mirror of the fade in: brightness = 1 − elapsed / 0.25, floored at 0. For example, at 0.1 s
	/// the value is 0.6, and it returns true after 0.25 s. The timer must be zeroed first or the
	/// panel starts part-faded.
	/// </summary>
	public bool	LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool rezultat = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		float boja = 1f - timeOfAnimationRelaxedMode / 0.25f;
		if (boja < 0f)
		{
			boja = 0f;
		}
		float alfa = boja;
		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			rezultat = true;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfa);

		// Ovde moram da pronadjem sve UI komponente koje treba da budu prikazane i da im odredim alfa.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		
		foreach (Image rendererZaTimer in images)
		{
			rendererZaTimer.color = new Color(boja, boja, boja, alfa);
		}
		
		float r;
		float g;
		float b;
		float a;
		r = zavrsniColorNaslov.r * boja;
		g = zavrsniColorNaslov.g * boja;
		b = zavrsniColorNaslov.b * boja;
		a = zavrsniColorNaslov.a * alfa;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		for (int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * boja;
			g = zavrsniKolorText.g * boja;
			b = zavrsniKolorText.b * boja;
			a = zavrsniKolorText.a * alfa;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}
		return rezultat;
	}

	
	/// <summary>
	/// Shows the relaxed-mode panel, the UI canvas slikaZaLevelTimedRelaxedMode, and only the twin
	/// of the toggle. Like the warning panel, it needs at least ten strings and gives slot 0 the
	/// title font size.
	/// </summary>
	public void	AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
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
		// Koordinate Relaxed Mode teksta.
		textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(597f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(597f, 0f, 1f);
		// Slot 5 is offset from the x 597 column by RELAXED_MODE_PETI_RED_KOORDINATA_X. Slots 6–9
		// are parked at the origin.
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
		
		// Twins sit at x 10597, which is 597 plus 10000, with y lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Slot 5's twin uses the literal 10657 instead of
		// the constant its main copy uses.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597f, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597f, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597f, 60f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597f, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657f, -80f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}
	
	
	/// <summary>
	/// Hides every object AktivirajRelaxedMode showed, including the UI canvas, but leaves texts
	/// and colours untouched.
	/// </summary>
	public void	DeaktivirajRelaxedMode()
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
	/// Sets the panel sprites, the toggle twin, every Image under the UI canvas and all twenty
	/// texts to transparent. Calling this before a fade in avoids a one-frame flash at the old
	/// colours.
	/// </summary>
	public void	ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		// Ovde moram da pronadjem sve UI komponente koje treba da budu prikazane i da im odredim alfa.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		
		foreach (Image rendererZaTimer in images)
		{
			rendererZaTimer.color = new Color(0, 0, 0, 0);
		}
		
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}


	/// <summary>
	/// The toggle is read only once levelTimedRelaxedModeScript reports submitted. Until then
	/// currentPlayerTimedRelaxedMode and the toggle twin's sprite keep their previous values. On is
	/// stored as 1 and off as 0.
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
	/// Rewrites one flag in the save file Player{index+1}.text under
	/// Application.persistentDataPath; for example, index 0 gives Player1.text. Characters 0–36 are
	/// copied, the character at index 37 is replaced by '0' or '1' from
	/// currentPlayerTimedRelaxedMode, and the rest is copied unchanged. A file shorter than 37
	/// characters makes the first loop throw. This method also sets activePlayerIndex as a side
	/// effect.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		
		docpath = Application.persistentDataPath;
		string fajlText = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + (".text"));
		string novText = string.Empty;
		
		for (int i = 0; i < 37; i++)
		{
			novText += fajlText[i];
		}
		if (currentPlayerTimedRelaxedMode == 0)
		{
			novText += '0';
		}
		else
		{
			novText += '1';
		}
		for (int i = 38; i < fajlText.Length; i++)
		{
			novText += fajlText[i];
		}
		System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", novText);
	}
	
	
	/// <summary>
	/// Starts the ripple: the mouse position is converted through the main camera and the ripple is
	/// placed there, transparent so nothing shows until AnimirajKlikUPrazno runs. The twin is
	/// activated and placed through kameraZaSkrivenuPozadinu only while the hidden background is
	/// active. Otherwise its stored coordinates keep their previous values.
	/// </summary>
	public void	PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);
		Vector3 pozicijaKlikaUWorldKoordinataMain = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = pozicijaKlikaUWorldKoordinataMain.x;
		klikUPraznoKoordinataY = pozicijaKlikaUWorldKoordinataMain.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
		klikUPrazno.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		if (skrivenaPozadinaAktivna == true)
		{
			klikUPraznoSkriveneLokacije.SetActive(true);
			Vector3 pozicijaKlikaUWorldKoordinataSkrivene = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = pozicijaKlikaUWorldKoordinataSkrivene.x;
			klikUPraznoSkriveneLokacijeKoordinataY = pozicijaKlikaUWorldKoordinataSkrivene.y;
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
	}
	
	
	/// <summary>
	/// Call once per frame. Scale, RGB and alpha all follow sin(π·t/T), where T is
	/// UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO, rising from 0 to 1 at T/2 and back toward 0. For
	/// example, with T = 0.5, t = 0.25 gives scale 1 and opaque white. Once t passes T, both
	/// ripples are hidden and the timer is reset.
	/// </summary>
	public void	AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno == true)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			float slaz = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (slaz < 0)
			{
				slaz = 0;
			}
			float alfaPromenaKlikUPrazno = slaz;
			float trenutniScaleKlikUPrazno = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (trenutniScaleKlikUPrazno < 0)
			{
				trenutniScaleKlikUPrazno = 0;
			}
			
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);

			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
				klikUPrazno.transform.localScale = new Vector3(trenutniScaleKlikUPrazno, trenutniScaleKlikUPrazno, 1);
				klikUPrazno.GetComponent<Renderer> ().material.color = new Color (slaz, slaz, slaz, alfaPromenaKlikUPrazno);				

				// The twin's transform and colour are written even when it was not activated,
				// which has no visible effect while it stays inactive.
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(trenutniScaleKlikUPrazno, trenutniScaleKlikUPrazno, 1);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer> ().material.color = new Color (slaz, slaz, slaz, alfaPromenaKlikUPrazno);				
			}
		}
	}
	

	/// <summary>
	/// Stops the ripple at once without resetting its timer.
	/// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets the timer on the next start.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}
	

	/// <summary>
	/// Counts main-picture items, indices below the split, that are sought (flag 1) and not yet
	/// found (flag 0).
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		int brojac = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				brojac++;
			}
		}
		return brojac;
	}
	

	/// <summary>
	/// Same count over the hidden-picture range, from the split up to UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		int brojac = 0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				brojac++;
			}
		}
		return brojac;
	}


	/// <summary>
	/// Same condition as the hidden-picture count, so the result equals count &gt; 0. The loop does
	/// not stop at the first match.
	/// </summary>
	public bool	PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool rezultat = false;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				rezultat = true;
			}
		}
		return rezultat;
	}

		
	/// <summary>
	/// Resets the reveal timer and stores the portal's current position as the point the hidden
	/// view grows from. Call this before SkrivenaPozadinaScaleToZero, which reads these start
	/// coordinates.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeInSkrivenaPozadina = 0;
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}


	/// <summary>
	/// Collapses the hidden camera's viewport to zero size at the portal. x is mapped from
	/// screen-centred units to 0..1 by (x + SIRINA_EKRANA/2) / SIRINA_EKRANA, so x = 0 gives 0.5. y
	/// is shifted by 576 before dividing by VISINA_EKRANA.
	/// </summary>
	public void	SkrivenaPozadinaScaleToZero()
	{
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f);
		float startX = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float startY = (pocetnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(startX, startY, 0, 0);
	}
		

	/// <summary>
	/// Hidden-picture items that are sought and not found are shown. Items with seek flag 0 are
	/// also shown by the later check, so only sought-and-found items end up hidden. Cheat circles
	/// are updated only when cheatOn is true and mark just the sought, unfound items. Otherwise the
	/// circles keep their current state.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				predmeti[i].SetActive(true);	
			}
			else
			{
				predmeti[i].SetActive(false);
			}
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			if (cheatOn == true)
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
	/// Hides the hidden background, its frame, and every hidden-picture item and cheat circle in
	/// that range, whatever their flags.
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
