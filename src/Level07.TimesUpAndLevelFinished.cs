/*
 * Drives the two end-of-level overlays of the Level07 component: the time's-up panel and the
 * level-finished panel. Each panel has several methods. An activate method switches its objects on
 * and writes titles, font sizes and positions into ten text slots. A darken method makes
 * everything transparent. A deactivate method hides it again. Per-frame fade-in and fade-out
 * methods advance a timer by Time.deltaTime, map it to an alpha over 0.25 seconds, and return true
 * once that span has passed. The fades only ever add to their timer, so it must be back at zero
 * before each fade starts. Every text slot has a twin in a second array placed at the hidden
 * location.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour 
{
	/// <summary>
	/// Meant to be called once per frame. Alpha is elapsed time divided by 0.25 and clamped to 1,
	/// so 0.1 s gives 0.4 and 0.3 s gives 1. Sprites get the grey color (alpha, alpha, alpha,
	/// alpha), so they rise from transparent black to full brightness. Text colors are the target
	/// colors with every channel, alpha included, scaled by the same factor.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelFadeIn = false;
		
		// The timer is a field shared with LevelFadeOutTimesUp and is never reset here, so the
		// caller zeroes it before each fade.
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float alpha = (timeOfAnimationTimesUp / 0.25f);
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}
		float alphaText = alpha;
		// The check is strictly greater than 0.25. On a frame landing exactly on 0.25 the alpha is
		// already 1, but the method still returns false until the next frame.
		if(timeOfAnimationTimesUp > 0.25f)
		{
			levelFadeIn = true;
		}
		
		// Reading Renderer.material gives this renderer its own material instance, so only this
		// object's tint changes, not other users of the shared material.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		
		float r;
		float g;
		float b;
		float a;
		
		r = zavrsniColorNaslov.r * alpha;
		g = zavrsniColorNaslov.g * alpha;
		b = zavrsniColorNaslov.b * alpha;
		a = zavrsniColorNaslov.a * alpha;
		// Slot 0 is the title and takes the title color. The twin slot in the hidden-location
		// array gets the identical color so both copies fade together.
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		
		// Slots 1 to 9 take the body text color. Both text arrays must hold at least ten entries,
		// because this loop and every other loop here use the fixed count.
		for(int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}
		
		return levelFadeIn; //ovatakva kao da cekamo da se izdogadja na nivou levelFadeOaut
	}
	
	/// <summary>
	/// Mirror of the fade-in. Alpha is 1 minus elapsed/0.25, clamped at 0, so 0.05 s gives 0.8 and
	/// 0.3 s gives 0 and returns true. If the timer still holds a value above 0.25 from the
	/// fade-in, the first call goes straight to transparent and reports completion.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelFadeOut = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		
		float alpha = 1 - (timeOfAnimationTimesUp / 0.25f);
		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		}
		float alphaText = alpha;
		if(timeOfAnimationTimesUp > 0.25f)
		{
			levelFadeOut = true;
		}
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		
		float r;
		float g;
		float b;
		float a;
		
		r = zavrsniColorNaslov.r * alpha;
		g = zavrsniColorNaslov.g * alpha;
		b = zavrsniColorNaslov.b * alpha;
		a = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		
		for(int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}
		
		return levelFadeOut;
	}
	
	/// <summary>
	/// stringoviZaTimesUp needs at least ten entries: index 0 is the title with the title font
	/// size, and indexes 1 to 9 use the text font size. Rows 0 to 4 get fixed heights from 200 down
	/// to -80, with row 1 taken from a constant. Rows 5 to 9 are parked at the local origin.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);
		// The menu background image and its hidden-location twin are enabled with the panel.
		// DeaktivirajTimesUp disables them again.
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		for(int i=0; i<10; i++)
		{
			textUMeniju[i].text = stringoviZaTimesUp[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];
			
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
		
		// Every row keeps z = 1 and x = 0, so the lines are centred horizontally and only their
		// heights differ.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1); //koordinata y = 55 je bila na 4 rezoluciji nivoa 1-5
		textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1); //bilo je -45 ali na 6 rezolucije nije bilo dobro
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		
		
		//skrivene lokacije
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// Each hidden copy sits at the same layout moved to x =
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. For example, row 2 goes to y = 60 minus that
		// constant.
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		//koordinata y = 55 je bila na 4 rezoluciji nivoa 1-5
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		//bilo je -45 ali na 6 rezolucije nije bilo dobro
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		// As in the visible set, the unused hidden rows 5 to 9 are parked at the local origin
		// rather than offset.
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
		
	}
	
	/// <summary>
	/// Only deactivates the objects. Texts, font sizes and colors are left as they were, so the
	/// next activation overwrites them.
	/// </summary>
	public void DeaktivirajTimesUp()
	{
		timesUpPozadina.SetActive(false);
		timesUpPozadinaSkrivenaLokacija.SetActive(false);
		timesUpTryAgain.SetActive(false);
		timesUpTryAgainSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	/// <summary>
	/// Leaves every sprite and all twenty text slots as fully transparent black. This is the same
	/// state a fade-in produces at time zero, so starting one afterwards shows no sudden flash.
	/// </summary>
	public void ZatamniTimesUp()
	{
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f); 
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f); 
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f); 
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f); 

		for(int i=0; i<10; i++)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}
	
	/// <summary>
	/// Only the continue button reacts. Its sprite is swapped for the one on
	/// mustraLevelFinishedContinue[1], and the method returns true. Any other object returns false
	/// and no sprite changes.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject prosledjenoDugme)
	{
		bool mouseOver = false;
		
		if(levelFinishedContinue == prosledjenoDugme) //dugme continue
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}
		//ostala dugmad su iskljucena
		return mouseOver;
	}
	/// <summary>
	/// Restores the continue button to the sprite on mustraLevelFinishedContinue[0], undoing
	/// MouseOverLevelFinished.
	/// </summary>
	public void MouseNotOverLevelFinished()
	{
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Maps the clicked object to a code: 1 for the continue button and 0 for anything else, null
	/// included.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject prosledjenoDugme)
	{
		int prosledjenoDugmeKod = 0; //nista
		
		if(levelFinishedContinue == prosledjenoDugme) //dugme continue
		{
			prosledjenoDugmeKod = 1; //Continue
		}
		//ostala dugmad su iskljucena
		return prosledjenoDugmeKod;

	}
	
	/// <summary>
	/// The three level-finished fade methods all add to this one timer, so this runs before each of
	/// them to start its ramp from alpha 0.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		timeOfAnimationLevelFinished = 0;
	}
	
	/// <summary>
	/// Same 0.25 second ramp as the time's-up fade-in. It covers the background, the three ghost
	/// stars and the score text. The solid big stars and the continue button are not touched here.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelFadeIn = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alpha = (timeOfAnimationLevelFinished / 0.25f);
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}
		float alphaText = alpha;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			levelFadeIn = true;
		}
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		
		// The level-completed counter uses the plain grey ramp, not a passed-in target color, so
		// it ends fully white.
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaText);
		
		float r;
		float g;
		float b;
		float a;
		
		r = zavrsniColorNaslov.r * alpha;
		g = zavrsniColorNaslov.g * alpha;
		b = zavrsniColorNaslov.b * alpha;
		// The alpha channel uses alphaText, which always equals alpha here, so the result is the
		// same as scaling every channel by alpha.
		a = zavrsniColorNaslov.a * alphaText;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		
		for(int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alphaText;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}
		
		return levelFadeIn; //ovatakva kao da cekamo da se izdogadja na nivou levelFadeOaut
	}
	
	/// <summary>
	/// Ramps only the continue button, on the same 0.25 second curve. It advances the shared
	/// level-finished timer, so its ramp starts from whatever that timer holds when it is first
	/// called.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton() //ne postoji funckija za fade out
	{
		bool levelFadeIn = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alpha = (timeOfAnimationLevelFinished / 0.25f);
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}
		float alphaText = alpha;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			levelFadeIn = true;
		}
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		
		return levelFadeIn; //ovatakva kao da cekamo da se izdogadja na nivou levelFadeOaut
	}
	
	/// <summary>
	/// Fades out more than the fade-in showed. The solid big stars and the continue button ramp to
	/// transparent together with the background, the ghost stars and the texts.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelFadeOut = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		
		float alpha = 1 - (timeOfAnimationLevelFinished / 0.25f);
		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		}
		float alphaText = alpha;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			levelFadeOut = true;
		}
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaText);
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaText);
		
		float r;
		float g;
		float b;
		float a;
		
		r = zavrsniColorNaslov.r * alpha;
		g = zavrsniColorNaslov.g * alpha;
		b = zavrsniColorNaslov.b * alpha;
		a = zavrsniColorNaslov.a * alphaText;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		
		for(int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * alpha;
			g = zavrsniKolorText.g * alpha;
			b = zavrsniKolorText.b * alpha;
			a = zavrsniKolorText.a * alphaText;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}
		
		return levelFadeOut;
	}
	
	/// <summary>
	/// Shows the background, the continue button, the three ghost stars, the counter image and both
	/// menu images. It fills the ten text slots the same way as AktivirajTimesUp, so
	/// stringoviZaLevelFinished also needs at least ten entries.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		
		// The counter text starts at "0" before any score animation updates it.
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true); //koordinate odredjujemo u tektstovi u meniju
		
		
		for(int i=0; i<10; i++)
		{
			textUMeniju[i].text = stringoviZaLevelFinished[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished[i];
			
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
		
		// Only two rows are laid out: the title at (0, 200) and row 1 at (-160, 115). Rows 2 to 9
		// are parked at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);
		//izmenjena poz prvog reda
		textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// The hidden copy of row 1 keeps its -160 horizontal shift relative to the hidden camera x
		// and is lowered by the same vertical offset as the title.
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160, 115 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0, 1);;
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	
	/// <summary>
	/// Hides more than activation enables. The solid big stars and every score and time star up to
	/// their maximum counts are also switched off, whether or not they were shown.
	/// </summary>
	public void DeaktivirajLevelFinished()
	{
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		// zvezdicaScore must hold at least MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED entries, and
		// zvezdicaTime must likewise cover its own maximum.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime[i].SetActive(false);
		}
		
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
		
	}
	
	/// <summary>
	/// Makes every level-finished sprite, the counter and all twenty menu text slots transparent
	/// black, including objects that only the fade-out handles.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
		
		textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);
		
		for(int i=0; i<10; i++)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f); 
		}
	}
	
	/// <summary>
	/// Seeds the state for the score and time star animations. The score phase starts active and
	/// the time phase inactive. The displayed counters start from the player's points and remaining
	/// time, and the level-completed total starts at 0. Relaxed-mode points equal the current
	/// points.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		
		//ukupno levelCompletedpoena
		brojPoenaIgracaLevelCompleted = 0;
		
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		// The timed-mode bonus is counted only when the mode value is 0. It is the remaining time
		// cast to int times 15, so 12 gives 180. Any other mode leaves the bonus at 0.
		if(currentPlayerTimedRelaxedMode == 0)
		{
			brojPoenaIgracaLevelCompletedIzTimedMode = (int)currentPlayerPreostaloVreme * 15;
		}
		
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// Clears every slot of the per-frame waiting buffers: wait time, in-progress flag and
		// points to move. This stops values from an earlier run from leaking in.
		for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena[i] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}		

		
		//priprema za animacije iz score zvezdica
		
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Each score star begins idle and fully opaque, with its own animation clock at zero.
			animacijaUTokuScoreLevelCompleted[i] = false;
			
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0.0f;
			
			//u prazni ekran
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			// The start position is the constant x with y = 544.
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
		}
		
		//mora da se pusti prva zvezdica iz score jer u frejmu ispod u Score se ostvare dve threshold-ne tacke da se puste dve zvezde
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		// The countdown before the next time star is released starts at 0.1.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		
		// Only star 0 gets its target here: x from the first-star constant and y = -40.
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;
		
		
		
		//priprema za animacije iz Time zvezdica
		
		for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// The loop is bounded by the score-star maximum, so the time-star arrays must hold at
			// least that many entries.
			animacijaUTokuTimeLevelCompleted[i] = false;
			
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0.0f;
			
			// Time stars start at x = 697, y = 544. Their animation clock is zero and alpha is 1.
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
		}
	}
	
}
