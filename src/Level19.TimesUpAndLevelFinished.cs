/*
 * Runs the two end-of-level panels, the times-up screen and the level-finished screen. It turns
 * their objects on and off, fills ten text rows and fades every piece in or out over a quarter
 * second. Each visible object and text row has a twin named with SkrivenaLokacija that is
 * activated, colored and written together with it, placed at a fixed X and shifted down by a
 * constant Y. The usual order is activate, darken to transparent black, then call a fade-in once
 * per frame until it returns true; later fade out and deactivate. The fades only add to their
 * shared timers: timeOfAnimationTimesUp for times-up, and timeOfAnimationLevelFinished (zeroed by
 * SetTimeOfAnimationLevelFinishedToZero) for level-finished, so a timer must be zero when a fade
 * starts or the fade runs short.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour 
{
//--- TIMES UP ---------------------------------------------------------------------------------------------------------------------
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Meant to be called once per frame; it returns false while the fade runs and true from
		// the first call whose accumulated time passes 0.25 seconds.
		bool animacijaJeZavrsena = false;

		// Time adds up across calls, so the fade lasts a quarter second of real time whatever the
		// frame rate.
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		// Linear ramp with a clamp. With deltaTime 0.1 the calls give alpha 0.4, then 0.8, then
		// 1.2 clamped to 1.
		float alpha = timeOfAnimationTimesUp / 0.25f;
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		}
		float alphaPozadine = alpha;
		// Completion is checked on the raw time, not on alpha, so the frame that first clamps
		// alpha to 1 (time 0.3 in the example above) already reports the fade as done.
		if(timeOfAnimationTimesUp > 0.25f)
		{
			animacijaJeZavrsena = true;
		}
		
		// Each sprite gets equal RGB and alpha, so its material goes from transparent black to
		// full brightness. The twin object gets the identical color in the same frame.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		// The title row scales all four channels of its target color by alpha; for example, target
		// (1, 0.5, 0, 1) at alpha 0.4 becomes (0.4, 0.2, 0, 0.4).
		float R = zavrsniColorNaslov.r * alpha;
		float G = zavrsniColorNaslov.g * alpha;
		float B = zavrsniColorNaslov.b * alpha;
		float A = zavrsniColorNaslov.a  * alpha;
		textUMeniju[0].color = new Color(R, G, B, A);
		textUMenijuSkrivenaLokacija[0].color = new Color(R, G, B, A);

		// Rows 1 through 9 share the body-text color, so both text arrays must hold at least ten
		// entries.
		for (int i = 1; i < 10; i++)
		{
			R = zavrsniKolorText.r * alpha;
			G = zavrsniKolorText.g * alpha;
			B = zavrsniKolorText.b * alpha;
			A = zavrsniKolorText.a  * alpha;
			textUMeniju[i].color = new Color(R, G, B, A);
			textUMenijuSkrivenaLokacija[i].color = new Color(R, G, B, A);
		}

		return animacijaJeZavrsena;
	}


	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaJeZavrsena = false;
		
		// Shares the timer with the fade-in. If it is not zero when fading out starts, alpha
		// begins below 1 or the fade ends at once.
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		// Mirror of the fade-in ramp. With deltaTime 0.1 alpha goes 0.6, then 0.2, then -0.2
		// clamped to 0, and that third call returns true.
		float alpha = 1 - timeOfAnimationTimesUp / 0.25f;
		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		} 
		float alphaPozadine = alpha;
		if(timeOfAnimationTimesUp > 0.25f)
		{
			animacijaJeZavrsena = true;
		}

		// Same four sprites and their twins as the fade-in, brightness and alpha falling together.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		float R = zavrsniColorNaslov.r * alpha;
		float G = zavrsniColorNaslov.g * alpha;
		float B = zavrsniColorNaslov.b * alpha;
		float A = zavrsniColorNaslov.a  * alpha;
		textUMeniju[0].color = new Color(R, G, B, A);
		textUMenijuSkrivenaLokacija[0].color = new Color(R, G, B, A);
		for (int i = 1; i < 10; i++)
		{
			R = zavrsniKolorText.r * alpha;
			G = zavrsniKolorText.g * alpha;
			B = zavrsniKolorText.b * alpha;
			A = zavrsniKolorText.a  * alpha;
			textUMeniju[i].color = new Color(R, G, B, A);
			textUMenijuSkrivenaLokacija[i].color = new Color(R, G, B, A);
		}
		
		return animacijaJeZavrsena;
	}


	/// <summary>
	/// Needs at least ten strings in stringoviZaTimesUp, or the loop throws
	/// IndexOutOfRangeException. Each string is written to the row and to its twin.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);
		// The menu background image and its twin are shared with the level-finished panel; both
		// deactivate methods hide them.
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);


		for(int i = 0; i < 10; i++)
		{	
			textUMeniju[i].text = stringoviZaTimesUp[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];

			// Row 0 is the title and gets fontSizeNaslov; every other row gets fontSizeText.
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
		
		// Only rows 0 to 4 get distinct heights, with row 1's height from
		// TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y. Rows 5 to 9 are all placed at the origin, so any
		// text in them lands on the same spot.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0, 60.0f, 1.0f);			
		textUMeniju[3].transform.localPosition = new Vector3(0, -20.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0, -80.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
		
		// Twin rows keep the main rows' Y values minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and
		// take X from POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Twin rows 5 to 9 sit at the plain
		// origin with no shift.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);			
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1.0f);
	}
	
	/// <summary>
	/// Hides the times-up objects and the shared menu image; text content and colors are left as
	/// they are.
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
	/// Sets every times-up sprite and all twenty text rows to fully transparent black, so a
	/// following fade-in starts from invisible. The timer is not touched.
	/// </summary>
	public void ZatamniTimesUp()
	{
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}
//-------------------------------------------------------------------------------------------------------------------------------



//--- LEVEL FINISHED ---------------------------------------------------------------------------------------------------------------
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
	{
		// Returns true only when the hit object is the continue button, and then swaps in the
		// sprite from mustraLevelFinishedContinue index 1. On any other hit the sprite stays as it
		// is, so the caller restores it with MouseNotOverLevelFinished.
		bool rezultat = false;
		if(pogodjeniObjekat == levelFinishedContinue)
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			rezultat = true;
		}

		return rezultat;
	}


	public void MouseNotOverLevelFinished()
	{
		// Puts back the sprite taken from mustraLevelFinishedContinue index 0.
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}


	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
	{
		// Returns 1 for a click on the continue button and 0 for anything else.
		int rezultat = 0;
		if(pogodjeniObjekat == levelFinishedContinue)
		{
			rezultat = 1;
		}

		return rezultat;
	}


	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		// Call this before each level-finished fade; the panel fade-in, the button fade-in and the
		// fade-out all add to this one timer.
		timeOfAnimationLevelFinished = 0;
	}


	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaJeZavrsena = false;
		
		// Same quarter-second ramp and completion test as the times-up fade-in.
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float alpha = timeOfAnimationLevelFinished / 0.25f;
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		} 
		float alphaPozadine = alpha;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaJeZavrsena = true;
		}
		
		// Only the ghost stars fade in here and the solid big stars are left alone, while the
		// fade-out darkens both sets.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		// The completed-level counter text is tinted white scaled by alpha, not by either color
		// parameter.
		textLevelCompleted.color = new Color (alpha, alpha, alpha, alphaPozadine);
		float R = zavrsniColorNaslov.r * alpha;
		float G = zavrsniColorNaslov.g * alpha;
		float B = zavrsniColorNaslov.b * alpha;
		float A = zavrsniColorNaslov.a  * alpha;
		textUMeniju[0].color = new Color(R, G, B, A);
		textUMenijuSkrivenaLokacija[0].color = new Color(R, G, B, A);
		
		for (int i = 1; i < 10; i++)
		{
			R = zavrsniKolorText.r * alpha;
			G = zavrsniKolorText.g * alpha;
			B = zavrsniKolorText.b * alpha;
			A = zavrsniKolorText.a  * alpha;
			textUMeniju[i].color = new Color(R, G, B, A);
			textUMenijuSkrivenaLokacija[i].color = new Color(R, G, B, A);
		}
		
		return animacijaJeZavrsena;
	}


	public bool LevelFadeInLevelFinishedContinueButton()
	{
		bool animacijaJeZavrsena = false;
		
		// Fades the continue button on its own, on the shared timer, so the timer needs a reset
		// between the panel fade-in and this call.
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float alpha = timeOfAnimationLevelFinished / 0.25f;
		if(alpha > 1.0f)
		{
			alpha = 1.0f;
		} 
		float alphaPozadine = alpha;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaJeZavrsena = true;
		}
		
		// Only the button's material changes; the text rows and the other sprites keep their
		// current colors.
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);

		return animacijaJeZavrsena;
	}


	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaJeZavrsena = false;
		
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		// Same falling ramp as the times-up fade-out, here clamped at 0 after 0.25 seconds.
		float alpha = 1 - timeOfAnimationLevelFinished / 0.25f;
		if(alpha < 0.0f)
		{
			alpha = 0.0f;
		} 
		float alphaPozadine = alpha;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaJeZavrsena = true;
		}
		
		// Darkens more than the fade-in brightened: the solid stars and the continue button fade
		// out along with the ghost stars and the counter text.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (alpha, alpha, alpha, alphaPozadine);
		textLevelCompleted.color = new Color (alpha, alpha, alpha, alphaPozadine);
		float R = zavrsniColorNaslov.r * alpha;
		float G = zavrsniColorNaslov.g * alpha;
		float B = zavrsniColorNaslov.b * alpha;
		float A = zavrsniColorNaslov.a  * alpha;
		textUMeniju[0].color = new Color(R, G, B, A);
		textUMenijuSkrivenaLokacija[0].color = new Color(R, G, B, A);
		
		for (int i = 1; i < 10; i++)
		{
			R = zavrsniKolorText.r * alpha;
			G = zavrsniKolorText.g * alpha;
			B = zavrsniKolorText.b * alpha;
			A = zavrsniKolorText.a  * alpha;
			textUMeniju[i].color = new Color(R, G, B, A);
			textUMenijuSkrivenaLokacija[i].color = new Color(R, G, B, A);
		}
		
		return animacijaJeZavrsena;
	}


	/// <summary>
	/// Needs at least ten strings in stringoviZaLevelFinished. Only the ghost stars are activated
	/// here; the solid stars are not.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		// The counter text starts at the literal "0".
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		

		for(int i = 0; i < 10; i++)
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


		// Only the title and row 1 get a layout; row 1 is moved left to x -160 at y 115. Rows 2 to
		// 9 stay at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200.0f, 1.0f);	
		textUMeniju[1].transform.localPosition = new Vector3(-160.0f, 115.0f, 1.0f);		
		textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1.0f);			
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
		
		// Twin title uses the camera X constant. Twin row 1 takes x 9840 directly and the same 115
		// minus the Y constant.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);	
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(9840.0f, 115.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);		
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0, 1.0f);			
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1.0f);
	}


	/// <summary>
	/// Hides every star object, including the score and time star arrays up to their MAX constants,
	/// plus the counter image and the shared menu image. Text rows are not changed.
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
	/// Zeroes the panel, button, all six big stars, the counter text and all twenty rows. The score
	/// and time star arrays are not included.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}


	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		// Marks the score phase of the tally as running and the time phase as stopped.
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		// The displayed score and time start from the player's current points and remaining time.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

		// The completed-level total starts at 0. The relaxed-mode share is copied straight from
		// the current points.
		brojPoenaIgracaLevelCompleted = 0;
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		// Only when currentPlayerTimedRelaxedMode is 0 is remaining time turned into points, at 15
		// per unit; 20 units left gives 300. In any other mode this share stays 0.
		if(currentPlayerTimedRelaxedMode == 0)
		{
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
		}

		ukupanPrebaceniBrojPoena = 0;

		indexZaCekanje = 0;

		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;

		// Clears every wait slot's timer, busy flag and per-frame point count.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena[i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}

		// Every score star starts idle at alpha 1 with zero elapsed time, at the start X constant
		// and Y 544.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		}

		// Only the first score star is shown and started; its target is
		// ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X at Y -40. Targets for the other stars are not set
		// here.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		// The delay before the next time star is dropped starts at 0.10.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.10f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;

		// The time stars are reset the same way, starting idle at alpha 1 from (697, 544).
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		}
	}
//--------------------------------------------------------------------------------------------------------
}
