/*
 * Drives two end-of-level overlays, the time-up panel and the level-finished panel, by switching
 * their objects on and off and fading their colours frame by frame. Every fade method adds
 * Time.deltaTime to a shared counter, turns it into an alpha over a 0.25 second window and returns
 * true once the window has passed, so the caller keeps calling it each frame until it reports
 * done. Each activate method fills and places the ten menu text lines, and the matching Zatamni
 * method forces everything to transparent black so that a later fade in starts from invisible.
 * Each text change is applied to both textUMeniju and its SkrivenaLokacija copy. The last method
 * resets the counters, slots and star positions used by the level-completed score and time
 * animation.
 */
using UnityEngine;
using UnityEngine.UI; 

public partial class Level03 : MonoBehaviour 
{
	//*********************************************************************************************************
	//*********************************************************************************************************
	//T I M E S   U P   M E T O D E
	//*********************************************************************************************************
	
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) //povratna vrednost fiksira Fade In za sve Fade In pozadine
	{
		// Stays false until the counter passes 0.25, so the caller can keep calling this once per
		// frame and move on when it turns true.
		bool returnTimeFixed = false;
		
		// The counter only grows here, so it must be zero when a fade begins; otherwise the fade
		// starts part way through or already finished.
		timeOfAnimationTimesUp += Time.deltaTime;
		// Alpha rises linearly over 0.25 seconds: at 60 frames per second (deltaTime about 0.0167)
		// it is about 0.33 after 5 frames and reaches 1 on the 15th.
		float alphaToUse = timeOfAnimationTimesUp / 0.25f;
		// Clamped so that frames after the window keep the panel fully opaque instead of pushing
		// the colour above 1.
		if( alphaToUse > 1 ) alphaToUse = 1;
		float alphaPozadinaToUse = alphaToUse;
		
		// The check is strictly greater, so at exactly 0.25 the alpha is already 1 but true is
		// only returned on the next frame.
		if( timeOfAnimationTimesUp > 0.25f ) returnTimeFixed = true;
		
		// The RGB channels and alpha share one value, so the sprite brightens from black and
		// becomes opaque together rather than just fading in its own colours.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		
		// The title colour is scaled channel by channel, including its alpha: a title colour of
		// (1, 0.5, 0, 1) at alpha 0.5 becomes (0.5, 0.25, 0, 0.5).
		float redVrednostZaSliku = zavrsniColorNaslov.r * alphaToUse;
		float greenVrednostZaSliku = zavrsniColorNaslov.g * alphaToUse;
		float blueVrednostZaSliku = zavrsniColorNaslov.b * alphaToUse;
		float alphaVrednostZaSliku = zavrsniColorNaslov.a * alphaToUse;
		textUMeniju[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		textUMenijuSkrivenaLokacija[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		
		// Rows 1 to 9 all take the body text colour; the arrays must hold at least 10 entries or
		// this loop throws IndexOutOfRangeException.
		for(int ii=1; ii<10; ii++)
		{
			redVrednostZaSliku = zavrsniKolorText.r * alphaToUse;
			greenVrednostZaSliku = zavrsniKolorText.g * alphaToUse;
			blueVrednostZaSliku = zavrsniKolorText.b * alphaToUse;
			alphaVrednostZaSliku = zavrsniKolorText.a * alphaToUse;
			textUMeniju[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
			textUMenijuSkrivenaLokacija[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		}
		
		return returnTimeFixed;
	}
	
	/// <summary>
	/// Mirror of LevelFadeInTimesUp that takes the same objects from full colour to transparent
	/// black, using the same counter and window.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool returnTimeFixed = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		// Alpha falls linearly from 1: after 0.1 seconds it is 1 - 0.1 / 0.25 = 0.6, and it
		// reaches 0 at 0.25 seconds.
		float alphaToUse = 1.0f - (timeOfAnimationTimesUp / 0.25f);
		// Clamped at 0 so that frames after the window cannot produce negative colour values.
		if( alphaToUse < 0 ) alphaToUse = 0;
		float alphaPozadinaToUse = alphaToUse;
		
		// This uses the same rule as the fade in, so a counter left over from the previous fade
		// makes this return true on its first call with everything already at 0.
		if( timeOfAnimationTimesUp > 0.25f ) returnTimeFixed = true;
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		
		float redVrednostZaSliku = zavrsniColorNaslov.r * alphaToUse;
		float greenVrednostZaSliku = zavrsniColorNaslov.g * alphaToUse;
		float blueVrednostZaSliku = zavrsniColorNaslov.b * alphaToUse;
		float alphaVrednostZaSliku = zavrsniColorNaslov.a * alphaToUse;
		textUMeniju[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		textUMenijuSkrivenaLokacija[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		
		for(int ii=1; ii<10; ii++)
		{
			redVrednostZaSliku = zavrsniKolorText.r * alphaToUse;
			greenVrednostZaSliku = zavrsniKolorText.g * alphaToUse;
			blueVrednostZaSliku = zavrsniKolorText.b * alphaToUse;
			alphaVrednostZaSliku = zavrsniKolorText.a * alphaToUse;
			textUMeniju[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
			textUMenijuSkrivenaLokacija[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		}
		
		return returnTimeFixed;
	}
	
	/// <summary>
	/// Shows the time-up panel and lays out its text. It sets neither colour nor alpha, so whatever
	/// colour the objects last had stays visible until a fade or ZatamniTimesUp changes it.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		// stringoviZaTimesUp must have at least 10 entries. Row 0 gets the title font size and
		// rows 1 to 9 the body size.
		for(int ii = 0; ii < 10; ii++)
		{
			textUMeniju[ii].text = stringoviZaTimesUp[ii];
			textUMenijuSkrivenaLokacija[ii].text = stringoviZaTimesUp[ii];
			if( ii == 0 ) 
			{
				textUMeniju[ii].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[ii].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[ii].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[ii].fontSize = fontSizeText;
			}
		}
		// Only rows 0 to 4 get real positions: row 0 at y 200, row 1 at the
		// TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y constant, and rows 2 to 4 at 60, -20 and -80.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1.0f); 
		textUMeniju[1].transform.localPosition  = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f); 
		textUMeniju[2].transform.localPosition  = new Vector3(0, 60, 1.0f);
		textUMeniju[3].transform.localPosition  = new Vector3(0, -20, 1.0f);
		textUMeniju[4].transform.localPosition  = new Vector3(0, -80, 1.0f);
		// Rows 5 to 9 are stacked at the local origin; their strings are still assigned above, so
		// they should be empty if nothing is meant to show there.
		textUMeniju[5].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[6].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[7].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[8].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[9].transform.localPosition  = new Vector3(0, 0, 1.0f);
		
		// Each copy row keeps the same vertical layout but moves to the
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU column and shifts down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE; row 2, for example, lands at 60 minus that
		// constant.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1.0f);
	}

	/// <summary>
	/// Hides the panel objects that AktivirajTimesUp switched on. The text elements stay active but
	/// are left with their current strings and colours.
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
	/// Sets every time-up sprite and all ten text rows on both copies to (0, 0, 0, 0), which
	/// matches where LevelFadeInTimesUp starts at a zero counter.
	/// </summary>
	public void ZatamniTimesUp()
	{
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		
		for(int ii = 0; ii < 10; ii++)
		{
			textUMeniju[ii].color = new Color( 0, 0, 0, 0 );
			textUMenijuSkrivenaLokacija[ii].color = new Color( 0, 0, 0, 0 );
		}
	}
	
	//*********************************************************************************************************
	//LEVEL FINISHED METODE
	//*********************************************************************************************************
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat) //vraca true ako je objekat pogodjeniObjekat upitan da li mu je mis iznad teksta za nastavak igranje
	{
		// Only a reference match with levelFinishedContinue counts, so any other hit object
		// returns false and the sprite is left unchanged.
		bool returnMouseOverZaLevelFinished = false;
		
		if( levelFinishedContinue == pogodjeniObjekat ) 
		{
			// The hover look is made by copying the sprite from the second template object, not by
			// changing a colour.
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			returnMouseOverZaLevelFinished = true;
		}
	
		return returnMouseOverZaLevelFinished;
	}
	
	/// <summary>
	/// Restores the sprite from the first template object with no check, so calling it when no
	/// hover happened is harmless and just sets the normal sprite again.
	/// </summary>
	public void MouseNotOverLevelFinished() //objekat xxx za koji je bio pozvan MouseOver ne vise nije iznad sebe
	{
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns a button code: 1 when the continue object was hit and 0 for anything else, including
	/// null.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
	{
		int returnPritisnutoDugmeZaLevelFinished = 0;
		
		if( levelFinishedContinue == pogodjeniObjekat )
		{
			returnPritisnutoDugmeZaLevelFinished = 1;
		}
		
		return returnPritisnutoDugmeZaLevelFinished;
	}
	
	//*********************************************************************************************************
	//*********************************************************************************************************
	//L E V E L   F I N I S H E D   M E T H O D S
	//*********************************************************************************************************
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		// The level-finished fade in, the continue-button fade in and the fade out all share this
		// counter, so it has to be zeroed before each of them, or the later fade begins where the
		// earlier one stopped.
		timeOfAnimationLevelFinished = 0;
	}
	
	/// <summary>
	/// Fades in the level-finished background, the three ghost stars, the completion text and the
	/// menu rows. The solid stars and the continue button are not touched here; the button has its
	/// own fade method.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) //povratna vrednost fiksira Fade In za sve Fade In pozadine
	{
		bool returnTimeFixed = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float alphaToUse = timeOfAnimationLevelFinished / 0.25f;
		if( alphaToUse > 1 ) alphaToUse = 1;
		float alphaPozadinaToUse = alphaToUse;
		
		if( timeOfAnimationLevelFinished > 0.25f ) returnTimeFixed = true;
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );

		textLevelCompleted.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		
		float redVrednostZaSliku = zavrsniColorNaslov.r * alphaToUse;
		float greenVrednostZaSliku = zavrsniColorNaslov.g * alphaToUse;
		float blueVrednostZaSliku = zavrsniColorNaslov.b * alphaToUse;
		// alphaPozadinaToUse always equals alphaToUse here, so the colour channels and alpha scale
		// by the same factor, as in the time-up fade.
		float alphaVrednostZaSliku = zavrsniColorNaslov.a * alphaPozadinaToUse;
		textUMeniju[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		textUMenijuSkrivenaLokacija[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		
		for(int ii=1; ii<10; ii++)
		{
			redVrednostZaSliku = zavrsniKolorText.r * alphaToUse;
			greenVrednostZaSliku = zavrsniKolorText.g * alphaToUse;
			blueVrednostZaSliku = zavrsniKolorText.b * alphaToUse;
			alphaVrednostZaSliku = zavrsniKolorText.a * alphaPozadinaToUse;
			textUMeniju[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
			textUMenijuSkrivenaLokacija[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		}
		
		return returnTimeFixed;
	}
	
	/// <summary>
	/// Fades in only the continue button on the shared counter. If it is called right after
	/// LevelFadeInLevelFinished without a reset, it returns true at once with full alpha.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton() //povratna vrednost fiksira Fade In za sve Fade In pozadine
	{
		bool returnTimeFixed = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float alphaToUse = timeOfAnimationLevelFinished / 0.25f;
		if( alphaToUse > 1 ) alphaToUse = 1;
		float alphaPozadinaToUse = alphaToUse;
		
		if( timeOfAnimationLevelFinished > 0.25f ) returnTimeFixed = true;
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		
		return returnTimeFixed;
	}
	
	/// <summary>
	/// Fades out every level-finished visual, including the solid stars and the continue button
	/// that the fade in leaves alone, so nothing stays on screen once the alpha reaches 0.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool returnTimeFixed = false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float alphaToUse = 1.0f - (timeOfAnimationLevelFinished / 0.25f);
		if( alphaToUse < 0 ) alphaToUse = 0;
		float alphaPozadinaToUse = alphaToUse;
		
		if( timeOfAnimationLevelFinished > 0.25f ) returnTimeFixed = true;
		
		// Solid and ghost stars get the same colour each frame, so both variants disappear
		// together whichever one is showing.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );

		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		textLevelCompleted.color = new Color( alphaToUse, alphaToUse, alphaToUse, alphaPozadinaToUse );
		
		float redVrednostZaSliku = zavrsniColorNaslov.r * alphaToUse;
		float greenVrednostZaSliku = zavrsniColorNaslov.g * alphaToUse;
		float blueVrednostZaSliku = zavrsniColorNaslov.b * alphaToUse;
		float alphaVrednostZaSliku = zavrsniColorNaslov.a * alphaPozadinaToUse;
		textUMeniju[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		textUMenijuSkrivenaLokacija[0].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		
		for(int ii=1; ii<10; ii++)
		{
			redVrednostZaSliku = zavrsniKolorText.r * alphaToUse;
			greenVrednostZaSliku = zavrsniKolorText.g * alphaToUse;
			blueVrednostZaSliku = zavrsniKolorText.b * alphaToUse;
			alphaVrednostZaSliku = zavrsniKolorText.a * alphaPozadinaToUse;
			textUMeniju[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
			textUMenijuSkrivenaLokacija[ii].color = new Color( redVrednostZaSliku, greenVrednostZaSliku, blueVrednostZaSliku, alphaVrednostZaSliku );
		}
		
		return returnTimeFixed;
	}
	
	/// <summary>
	/// Shows the level-finished panel with ghost stars only; the solid stars stay inactive here and
	/// are not switched on by this method.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		// The completion counter text starts from "0".
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		// As with time up, the string array must hold at least 10 entries; row 0 uses the title
		// font size.
		for(int ii = 0; ii < 10; ii++)
		{
			textUMeniju[ii].text = stringoviZaLevelFinished[ii];
			textUMenijuSkrivenaLokacija[ii].text = stringoviZaLevelFinished[ii];
			if( ii == 0 ) 
			{
				textUMeniju[ii].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[ii].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[ii].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[ii].fontSize = fontSizeText;
			}
		}
		// Only rows 0 and 1 are placed: the title at y 200 and row 1 offset to the left at y 115.
		// Rows 2 to 9 sit at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1.0f); 
		textUMeniju[1].transform.localPosition  = new Vector3(-160, 115, 1.0f); 
		textUMeniju[2].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[3].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[4].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[5].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[6].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[7].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[8].transform.localPosition  = new Vector3(0, 0, 1.0f);
		textUMeniju[9].transform.localPosition  = new Vector3(0, 0, 1.0f);
		
		// The copy title follows the same shift rule as the time-up copies, while row 1 uses a
		// fixed x of 9840 in place of the column constant.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(9840, 115 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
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
	/// Unlike DeaktivirajTimesUp, this also hides the solid stars and every score and time star, so
	/// the star animation needs fresh setup before it is shown again.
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

		// Hides score stars up to MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and time stars up to
		// their own limit; both arrays must be at least that long.
		for(int ii=0; ii<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ii++)
		{
			zvezdicaScore[ii].SetActive(false); //neka traju, resetuju se u PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
		}
		for(int ii=0; ii<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ii++)
		{
			zvezdicaTime[ii].SetActive(false); //neka traju, resetuju se u PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
		}

		// The image behind the completion text and both menu images are hidden last, alongside the
		// level-finished objects above.
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	/// <summary>
	/// Sets every level-finished sprite, the completion text and all menu rows to transparent
	/// black, so the next fade in starts from invisible.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color( 0, 0, 0, 0 );
		textLevelCompleted.color = new Color( 0, 0, 0, 0 );
		
		for(int ii = 0; ii < 10; ii++)
		{
			textUMeniju[ii].color = new Color( 0, 0, 0, 0 );
			textUMenijuSkrivenaLokacija[ii].color = new Color( 0, 0, 0, 0 );
		}
	}
	
	//*********************************************************************************************************
	//*********************************************************************************************************
	//L E V E L   C O M P L E T E D   M E T H O D S
	//*********************************************************************************************************
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		// The score animation runs first and the time animation is off, so the time stars only
		// start once the score phase has switched that flag.
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		// The displayed score and time start from the player's current values and are counted down
		// from there by the transfer animation.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		
		// Starts at zero and collects the transferred points during the animation.
		brojPoenaIgracaLevelCompleted = 0;
		
		//-------------------------------------------------------------------------------------------------------
		//-------------------------------------------------------------------------------------------------------
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		// Zeroed first so that relaxed mode (any value other than 0) gets no time bonus; in timed
		// mode 40 seconds left gives 40 * 15 = 600 points.
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		if( currentPlayerTimedRelaxedMode == 0 )
		{
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15; //zbirovi se sabiraju tek na kraju Animacije Score
		}
		//-------------------------------------------------------------------------------------------------------
		//-------------------------------------------------------------------------------------------------------
		
		ukupanPrebaceniBrojPoena = 0;
		
		// Transfer index and last-dropped star indices restart at 0 so that the first star and the
		// first wait slot are used again.
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		//petlja do MAX_BROJ_FREJMOVA_ZA_CEKANJE //necu dinamicko jer mi ionako treba brze
		for(int ii=0; ii<MAX_BROJ_FREJMOVA_ZA_CEKANJE; ii++)
		{
			// Each wait slot is cleared: no wait time, not running and no points queued, so old
			// slots from an earlier run cannot release points.
			vremeCekanjaZaPrikazPoena[ii] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[ii] = false;
			brojPoenaKojiPrebacujemoUFrame[ii] = 0;
		}
		for(int ii=0; ii<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ii++)
		{
			// Every score star starts idle and opaque at the common start point, with x from the
			// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X constant and y 544.
			animacijaUTokuScoreLevelCompleted[ii] = false;
			alphaZvezdiceIzScore[ii] = 1;
			timeOfAnimationZvezdicaIzScore[ii] = 0;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[ii] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[ii] = 544;
		}
		//Da prva zvezdica krene
		zvezdicaScore[0].SetActive(true);
		// Only star 0 is started directly here; the later stars depend on the indices reset above.
		animacijaUTokuScoreLevelCompleted[0] = true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.10f;
		// Only the first star gets a target here: x from ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X
		// and y -40.
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;
		
		for(int ii=0; ii<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ii++)
		{
			// The time-star arrays are reset over the score-star count, so they must be at least
			// that long. Each time star starts idle and opaque at (697, 544).
			animacijaUTokuTimeLevelCompleted[ii] = false;
			alphaZvezdiceIzTime[ii] = 1;
			timeOfAnimationZvezdicaIzTime[ii] = 0;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[ii] = 697;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[ii] = 544;
		}
	}
}
