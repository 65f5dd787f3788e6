/*
 * Drives two in-level message panels (Watch Out and relaxed mode), a pulse shown on clicks into
 * empty space, and the opening and closing of a hidden background with its items. Each visible
 * element has a twin object, shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on x and by minus
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE on y, and the methods update both copies together. A panel
 * is activated and filled with ten text lines, then darkened to transparent black, then faded by
 * per-frame calls. The relaxed-mode fades share timeOfAnimationRelaxedMode, which must be zeroed
 * before each fade. The relaxed-mode choice read from a toggle is written as one character into
 * the player's save file, and item visibility in the hidden background follows the per-player
 * sought and found arrays.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security;

public partial class Level04 : MonoBehaviour
{
	#region Watch Out i Relaxed Mode
	/// <summary>
	/// Shows the Watch Out objects in both locations and fills the ten text slots from
	/// stringoviZaWatchOut. The array and both text arrays need at least ten entries, or the loop
	/// throws. Slot 0 is the title and gets fontSizeNaslov; slots 1 to 9 get fontSizeText.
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

		for (int i=0; i<10; i++)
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

		// Rows 0 to 4 stack at x 687, with row 4 at a fixed y of -20. Rows 5 to 9 are parked at
		// the centre of the background.
		textUMeniju [0].transform.localPosition = new Vector3 (687, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3 (687, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3 (687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3 (687, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);
		textUMeniju[4].transform.localPosition = new Vector3 (687, -20, 1);
		textUMeniju[5].transform.localPosition = new Vector3 (0f, 0f, 1f);	//ako je transform.localPosition 0,0,1 to znaci da se tekst nalazi u centru pozadine
		textUMeniju[6].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3 (0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3 (0f, 0f, 1f);

		// Each twin row uses the same coordinates moved right by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(687 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_NASLOV_KOORDINATA_Y -
		    KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(687 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_PRVI_RED_KOORDINATA_Y -
		    KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(687 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_DRUGI_RED_KOORDINATA_Y -
		    KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(687 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_TRECI_RED_KOORDINATA_Y - 
		    KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(687 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - 
		    KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);	//ako je transform.localPosition 0,0,1 to znaci da se tekst nalazi u centru pozadine
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}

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
	/// Sets the Watch Out sprites and all twenty text slots to transparent black, the state a fade
	/// starts from.
	/// </summary>
	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0, 0, 0);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0, 0, 0);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		for (int i=0; i<10; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}

	/// <summary>
	/// Called per frame: the accumulated time gives y = WATCH_OUT_STRELICA_KOORDINATA_Y +
	/// 20·sin(10t), so the arrow bobs 20 units either way with a period of about 0.63 seconds,
	/// while x stays at 697. The timer is not reset here, so the phase carries over between
	/// displays.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
			trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
	}

	/// <summary>
	/// When the hovered object is either OK copy, this swaps both copies to the highlighted sprite
	/// mustraRelaxedModeOK[1] and returns true. Otherwise it changes nothing and returns false, so
	/// MouseNotOverRelaxedMode must be called to restore the normal sprite.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
	{
		bool xyz = false;

		if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
		{
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			xyz = true;
		}

		return xyz;
	}

	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer> ().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer> ().sprite;
	}

	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
	{
		int yyy = 0;

		if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
		{
			yyy = 1;
		}

		return yyy;
	}

	/// <summary>
	/// Both fades below read and advance timeOfAnimationRelaxedMode. If it is not zeroed, a
	/// fade-out started after a finished fade-in is fully transparent on its first frame.
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0f;
	}

	/// <summary>
	/// Per-frame fade-in over 0.25 seconds. Progress is elapsed time divided by 0.25, capped at 1,
	/// and is used as both grey level and alpha. With 0.1 s frames, progress runs 0.4, 0.8, then 1
	/// at 0.3 s, which is also the first call to return true. At exactly 0.25 s progress is already
	/// 1 but the method still returns false.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool xyz = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		float procenatVremenaAnimacije = timeOfAnimationRelaxedMode / 0.25f;

		if (procenatVremenaAnimacije > 1)
		{
			procenatVremenaAnimacije = 1;
		}

		float z = procenatVremenaAnimacije;

		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			xyz = true;
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);

		// Child images are looked up on every call. GetComponentsInChildren skips inactive
		// children by default, so slikaZaLevelTimedRelaxedMode must be active for them to fade.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

		foreach (Image image in images)
		{
			image.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		}

		// The title scales its target color by progress: a target of (1, 0.5, 0, 1) at progress
		// 0.4 gives (0.4, 0.2, 0, 0.4). Slots 1 to 9 all get the same value, computed from
		// zavrsniKolorText.
		float redTextOva = zavrsniColorNaslov.r * procenatVremenaAnimacije;
		float greenTextOva = zavrsniColorNaslov.g * procenatVremenaAnimacije;
		float blueTextOva = zavrsniColorNaslov.b * procenatVremenaAnimacije;
		float alphaTextOva = zavrsniColorNaslov.a * z;
		textUMeniju[0].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);
		textUMenijuSkrivenaLokacija[0].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);

		for (int i=1; i<10; i++)
		{			
			redTextOva = zavrsniKolorText.r * procenatVremenaAnimacije;
			greenTextOva = zavrsniKolorText.g * procenatVremenaAnimacije;
			blueTextOva = zavrsniKolorText.b * procenatVremenaAnimacije;
			alphaTextOva = zavrsniKolorText.a * z;
			textUMeniju[i].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);
			textUMenijuSkrivenaLokacija[i].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);
		}

		return xyz;
	}

	/// <summary>
	/// Mirror of the fade-in: progress is 1 minus elapsed time over 0.25, floored at 0, so at 0.1 s
	/// everything is at 0.6 of its target. It returns true once more than 0.25 s have passed.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool xyz = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		float procenatVremenaAnimacije = 1 - timeOfAnimationRelaxedMode / 0.25f;

		if (procenatVremenaAnimacije < 0)
		{
			procenatVremenaAnimacije = 0;
		}

		float z = procenatVremenaAnimacije;

		if (timeOfAnimationRelaxedMode > 0.25f)
		{
			xyz = true;
		}

		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

		foreach (Image image in images)
		{
			image.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, z);
		}

		float redTextOva = zavrsniColorNaslov.r * procenatVremenaAnimacije;
		float greenTextOva = zavrsniColorNaslov.g * procenatVremenaAnimacije;
		float blueTextOva = zavrsniColorNaslov.b * procenatVremenaAnimacije;
		float alphaTextOva = zavrsniColorNaslov.a * z;
		textUMeniju[0].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);
		textUMenijuSkrivenaLokacija[0].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);

		for (int i=1; i<10; i++)
		{			
			redTextOva = zavrsniKolorText.r * procenatVremenaAnimacije;
			greenTextOva = zavrsniKolorText.g * procenatVremenaAnimacije;
			blueTextOva = zavrsniKolorText.b * procenatVremenaAnimacije;
			alphaTextOva = zavrsniKolorText.a * z;
			textUMeniju[i].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);
			textUMenijuSkrivenaLokacija[i].color = new Color(redTextOva, greenTextOva, blueTextOva, alphaTextOva);
		}

		return xyz;
	}

	/// <summary>
	/// Shows the relaxed-mode objects, including the image group the fades look through, and fills
	/// ten text slots as for Watch Out; stringoviRelaxedMode needs at least ten entries.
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

		for (int i=0; i<10; i++)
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

		// Rows 0 to 4 sit at x 597, with rows 1, 3 and 4 at fixed y values of 200, 60 and 0. Row 5
		// has its own x at y -80, and rows 6 to 9 are centred.
		textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
		textUMeniju[2].transform.localPosition = new Vector3(597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
		textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);	//ako je transform.localPosition 0,0,1 to znaci da se tekst nalazi u centru pozadine
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);

		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(597 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_NASLOV_KOORDINATA_Y - 
			KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(597 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - 
			KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(597 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
			RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(597 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 -
			KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(597 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - 
			KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 -
			KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);	//ako je transform.localPosition 0,0,1 to znaci da se tekst nalazi u centru pozadine
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}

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
	/// Puts every relaxed-mode sprite, child image and text slot at transparent black, so
	/// LevelFadeInRelaxedMode starts from nothing visible.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

		foreach (Image image in images)
		{
			image.color = new Color(0, 0, 0, 0);
		}

		for (int i=0; i<10; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}

	/// <summary>
	/// Acts only once levelTimedRelaxedModeScript reports submitted. The toggle then sets
	/// currentPlayerTimedRelaxedMode to 1 when on or 0 when off, and the twin toggle sprite is
	/// switched to match.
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
	/// Rewrites one character of Player{index+1}.text in Application.persistentDataPath, so index 0
	/// edits Player1.text; it also sets activePlayerIndex. Character 37 becomes '0' or '1', and the
	/// rest is copied. The file must exist, and a file shorter than 37 characters makes the first
	/// loop throw.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;

		docpath = Application.persistentDataPath;
		string allTextFile = File.ReadAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

		string charInFile = string.Empty;
		for (int i = 0; i < 37; i++)	//karakteri pre indexa 37 ostaju kakvi su bili
		{
			charInFile = charInFile + allTextFile[i];
		}

		// Any nonzero mode is written as '1'.
		if (currentPlayerTimedRelaxedMode == 0)
		{
			charInFile = charInFile + '0';
		}
		else
		{
			charInFile = charInFile + '1';
		}

		// Starting at 38 drops the old character at 37, so a file longer than 37 characters keeps
		// its length.
		for (int i = 38; i < allTextFile.Length; i++)	//svi karakteri posle indexa 37 se dodaju na kraj
		{
			charInFile = charInFile + allTextFile[i];
		}
		File.WriteAllText(docpath + "/" + "Player" + Convert.ToString(activePlayerIndex + 1) + ".text", charInFile);
	}
	#endregion
	
	#region Animacija klika u prazno
	/// <summary>
	/// Zeroes the timer and sets the flag that lets AnimirajKlikUPrazno run. The pointer's screen
	/// position is converted through the main camera into world x and y, which are stored for the
	/// per-frame updates. The sprite starts transparent.
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0f;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);
		Vector3 worldCoordinates = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = worldCoordinates.x;
		klikUPraznoKoordinataY = worldCoordinates.y;
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);

		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
						
		// The twin pulse is placed only while the hidden background is shown. It uses that view's
		// camera, so it lands under the same screen point.
		if (skrivenaPozadinaAktivna)
		{
			klikUPraznoSkriveneLokacije.SetActive(true);
			Vector3 worldCoordinates2 = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = worldCoordinates2.x;
			klikUPraznoSkriveneLokacijeKoordinataY = worldCoordinates2.y;
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);

			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		}
	}

	/// <summary>
	/// With T as UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO, s = sin(π·t/T) rises from 0 to 1 at T/2 and
	/// falls back to 0 at T; at T/4 it is about 0.71. It is used as scale, grey level and alpha for
	/// both copies, and negative values are clamped to 0.
	/// </summary>
	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno = timeOfAnimationKlikUPrazno + Time.deltaTime;
			float alphaOverbright = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (alphaOverbright < 0)
			{
				alphaOverbright = 0;
			}

			float procenatVremenaAnimacije = alphaOverbright;

			float skalaOverbright = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (skalaOverbright < 0)
			{
				skalaOverbright = 0;
			}

			// Past T both objects are hidden and the timer reset. Later calls then do nothing
			// until the start method runs again.
			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else
			{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3(skalaOverbright, skalaOverbright, 1);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, alphaOverbright);
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(skalaOverbright, skalaOverbright, 1);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(procenatVremenaAnimacije, procenatVremenaAnimacije, procenatVremenaAnimacije, alphaOverbright);
			}
		}
	}

	/// <summary>
	/// Stops the pulse at once and hides both copies. The timer is left as it is; the start method
	/// zeroes it.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}
	#endregion
	
	#region Metoda smestanja predmeta u odredjeni objekat 1
	/// <summary>
	/// Counts main-background items, indices below
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, that are sought (1) and not found (0).
	/// Any other value in either array is not counted.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		int brojacSkrivenihPredmetaUGlavnojPozadini = 0;

		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				brojacSkrivenihPredmetaUGlavnojPozadini++;
			}
		}

		return brojacSkrivenihPredmetaUGlavnojPozadini;
	}

	/// <summary>
	/// The same count over the hidden-background range, from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		int brojacSkrivenihPredmetaUSkrivenojPozadini = 0;

		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				brojacSkrivenihPredmetaUSkrivenojPozadini++;
			}
		}

		return brojacSkrivenihPredmetaUSkrivenojPozadini;
	}

	/// <summary>
	/// True exactly when the hidden-background count would be above zero.
	/// </summary>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool postojiNeki = false;

		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
			{
				postojiNeki = true;
			}
		}

		return postojiNeki;
	}
	#endregion

	#region Skrivena pozadina
	/// <summary>
	/// Resets the opening timer and records where the portal to the hidden background currently is,
	/// as the opening's start point.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeInSkrivenaPozadina = 0f;
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}

	/// <summary>
	/// Places the hidden camera and shrinks its viewport to a zero-size rect at the portal point in
	/// normalized screen coordinates. x maps a centre-origin position to 0..1, so a portal at x 0
	/// gives 0.5. y adds a fixed 576 before dividing, so y -576 gives 0.
	/// </summary>
	public void SkrivenaPozadinaScaleToZero()
	{
		kameraZaSkrivenuPozadinu.gameObject.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		float x = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y = (pocetnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0, 0);
	}

	/// <summary>
	/// Hidden-range items that are sought and not found are shown, and sought, found items are
	/// hidden. Items not sought are always shown, because the second check overrides the first.
	/// With cheatOn, hint circles appear only for items still to find; without it the circles keep
	/// their state.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);

		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			else
			{
				predmeti[i].SetActive (false);
			}

			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}

			if (cheatOn)
			{
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					krugZaVaranje [i].SetActive (true);
				}
				else
				{
					krugZaVaranje[i].SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Hides the background, its frame, and every hidden-range item and hint circle, whatever
	/// cheatOn is.
	/// </summary>
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
	{
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);

		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].SetActive(false);
			krugZaVaranje[i].SetActive(false);
		}
	}
	#endregion
}
