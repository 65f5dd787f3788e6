/*
 * Drives two in-level overlay windows, a "Times Up" window and a "Level Finished" window, each
 * drawn twice: once at the normal position and once as a copy offset to a hidden location.
 * Activation methods switch the objects on, fill the ten shared menu text slots (slot 0 is the
 * title, slots 1–9 the body) and position them. Per-frame fade methods then ramp colours over 0.25
 * seconds and return true once done. The Times Up fades accumulate into timeOfAnimationTimesUp and
 * the Level Finished ones into timeOfAnimationLevelFinished, so the caller must zero the right
 * timer before each fade phase. Mouse-over and click helpers report hits on the Continue button,
 * and a setup method seeds the score and time counters and star-flight state that the Level
 * Finished animation uses.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
	// prikazuje prozor Times Up!
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ukupnoFadeInZavrsen = false;
		
		// Called once per frame; the timer only grows here and is never reset by this method, so
		// elapsed time carries over from whatever last touched timeOfAnimationTimesUp.
		timeOfAnimationTimesUp += Time.deltaTime;
		// Normalised progress clamped to 1. Example: with deltaTime 0.1, frames give t = 0.1, 0.2,
		// 0.3, so param = 0.4, 0.8, then 1.2 clamped to 1.0.
		float param = timeOfAnimationTimesUp / 0.25f;
		if (param > 1.0f)
		{
			param = 1.0f;
		}
		
		float lalpha = param;
		
		// Uses a strict '>', so the frame that returns true has already drawn param at 1.0 and the
		// window is fully visible when the caller moves on.
		if (timeOfAnimationTimesUp > 0.25f)
		{
		   ukupnoFadeInZavrsen = true;
		}
		   
		// The same grey value goes into RGB and alpha, so materials ramp from transparent black to
		// opaque white, that is, to their untinted texture colours.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
	   
		// The title colour is scaled by param in every channel, including alpha, so it fades in
		// from transparent black toward zavrsniColorNaslov.
		float rColor = zavrsniColorNaslov.r * param;
		float gColor = zavrsniColorNaslov.g * param;
		float bColor = zavrsniColorNaslov.b * param;
		float aColor = zavrsniColorNaslov.a * param;
		
		textUMeniju[0].color = new Color(rColor, gColor, bColor, aColor);
		textUMenijuSkrivenaLokacija[0].color = new Color(rColor, gColor, bColor, aColor);
		
		// Slots 1–9 all receive the same body colour. textUMeniju and textUMenijuSkrivenaLokacija
		// must each hold at least 10 entries.
		for (int i = 1; i < 10; i++) {
			rColor = zavrsniKolorText.r * param;
			gColor = zavrsniKolorText.g * param;
			bColor = zavrsniKolorText.b * param;
			aColor = zavrsniKolorText.a * param;
			
			textUMeniju[i].color = new Color(rColor, gColor, bColor, aColor);
			textUMenijuSkrivenaLokacija[i].color = new Color(rColor, gColor, bColor, aColor);
		}
		
		return ukupnoFadeInZavrsen;
	}
	
	// sakriva prozor Times Up!
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ukupnoFadeOutZavrsen = false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		// Mirror of the fade-in: param runs from 1 down to 0. Example: t = 0.3 gives 1 − 1.2 =
		// −0.2, clamped to 0, so the last frame leaves everything fully transparent.
		float param = 1.0f - (timeOfAnimationTimesUp / 0.25f);
		if (param < 0.0f)
		{
			param = 0.0f;
		}
		
		float lalpha = param;

		// Shares timeOfAnimationTimesUp with the fade-in. If the timer is not zeroed after the
		// fade-in, it already exceeds 0.25 and this returns true on its first frame.
		if (timeOfAnimationTimesUp > 0.25f)
		{
		   ukupnoFadeOutZavrsen = true;
		}
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		float rColor = zavrsniColorNaslov.r * param;
		float gColor = zavrsniColorNaslov.g * param;
		float bColor = zavrsniColorNaslov.b * param;
		float aColor = zavrsniColorNaslov.a * param;
	   
		textUMeniju[0].color = new Color(rColor, gColor, bColor, aColor);
		textUMenijuSkrivenaLokacija[0].color = new Color(rColor, gColor, bColor, aColor);
		
		for (int i = 1; i < 10; i++)
		{
			rColor = zavrsniKolorText.r * param;
			gColor = zavrsniKolorText.g * param;
			bColor = zavrsniKolorText.b * param;
		    aColor = zavrsniKolorText.a * param;
			
			textUMeniju[i].color = new Color(rColor, gColor, bColor, aColor);
			textUMenijuSkrivenaLokacija[i].color = new Color(rColor, gColor, bColor, aColor);
		}
		
		return ukupnoFadeOutZavrsen;
	}
	
	// aktivira prozor Times Up!
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		// Each object is activated twice, once at the visible position and once at the hidden
		// location. slikaZaMenijeULevelu is the backdrop the menu text is shown on.
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		// stringoviZaTimesUp must have at least 10 elements. Slot 0 gets the title font size and
		// the rest get the body size.
		for (int i = 0; i < 10; i++)
		{
		   textUMeniju[i].text = stringoviZaTimesUp[i];
		   textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];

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
		
		// Rows 0–4 form a column at x = 0 running from y 200 down to −80. Row 1's height comes
		// from TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y. Rows 5–9 are parked at the local origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(0.0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, 60.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, -20.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, -80.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	   
		// The hidden copies reuse the same row heights, shifted by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y. Their rows 5–9 go to the plain origin without
		// that offset.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	
	// deaktivira prozor Times Up!
	public void DeaktivirajTimesUp()
	{
		// Only switches objects off. Colours and texts stay as last set until the next activation
		// or darkening.
		timesUpPozadina.SetActive(false);
		timesUpPozadinaSkrivenaLokacija.SetActive(false);
		timesUpTryAgain.SetActive(false);
		timesUpTryAgainSkrivenaLokacija.SetActive(false);
	
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	// zatamni prozor Times Up!
	public void ZatamniTimesUp()
	{
		// Sets every part to transparent black, the same look as param = 0 in the fades, so a
		// fade-in started afterwards begins from what is already on screen.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	// specifikaciju mouseOver za prozor LevelFinished polje Continue
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
	{
		// Returns true only when the ray-hit object is the Continue button itself. A miss leaves
		// the sprite alone; MouseNotOverLevelFinished restores it.
		bool uspehMouseOver = false;
		
		if (levelFinishedContinue == pogodjeniObjekat)
		{
			// Copies the highlighted sprite from template entry 1 of mustraLevelFinishedContinue.
			// Entry 0 holds the normal sprite.
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			uspehMouseOver = true;
		}
		
		return uspehMouseOver;			
	}
	
	// specifikaciju mouseNotOver za prozor LevelFinished polje Continue
	public void MouseNotOverLevelFinished()
	{
		// Called when nothing is hovered; restores the normal sprite from template entry 0.
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	// specifikaciju kliknutih dugmadi u prozoru LevelFinished
	// 0 - prozor ostaje aktivan
	// 1 - kliknuto je Continue
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
	{
		// Any object other than Continue, including null, yields 0.
		int rezPritisnutogDugmetaLevelFinished = 0;
		
		if (levelFinishedContinue == pogodjeniObjekat)
		{
			rezPritisnutogDugmetaLevelFinished = 1;
		}
		
		return rezPritisnutogDugmetaLevelFinished;
	}
	
	// postavlja timeOfAnimationLevelFinished na nulu
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		// Must be called before each Level Finished fade phase, because the fade-in, the Continue
		// fade-in and the fade-out all add to this one timer.
		timeOfAnimationLevelFinished = 0.0f;
	}

	// prikazuje prozor LevelFinished bez prozora Continue
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ukupnoFadeInZavrsen = false;
			
		// Same 0.25 s clamp and strict '>' completion test as the Times Up fade-in, but driven by
		// timeOfAnimationLevelFinished.
		timeOfAnimationLevelFinished += Time.deltaTime;
		float param = timeOfAnimationLevelFinished / 0.25f;
		if (param > 1.0f)
		{
			param = 1.0f;
		}
			
		float lalpha = param;
			
		if (timeOfAnimationLevelFinished > 0.25f)
		{
		   ukupnoFadeInZavrsen = true;
		}
		   
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		// Only the ghost star objects fade in here. The solid stars zvezdica1–3Velika are not
		// touched, though the fade-out and darkening also cover them.
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		textLevelCompleted.color = new Color(param, param, param, lalpha);

		float rColor = zavrsniColorNaslov.r * param;
		float gColor = zavrsniColorNaslov.g * param;
		float bColor = zavrsniColorNaslov.b * param;
		// Alpha is scaled by lalpha rather than param. The two always hold the same value, so the
		// result matches the Times Up fades.
		float aColor = zavrsniColorNaslov.a * lalpha;
		
		textUMeniju[0].color = new Color(rColor, gColor, bColor, aColor);
		textUMenijuSkrivenaLokacija[0].color = new Color(rColor, gColor, bColor, aColor);
		
		for (int i = 1; i < 10; i++) {
			rColor = zavrsniKolorText.r * param;
			gColor = zavrsniKolorText.g * param;
			bColor = zavrsniKolorText.b * param;
			aColor = zavrsniKolorText.a * lalpha;
			
			textUMeniju[i].color = new Color(rColor, gColor, bColor, aColor);
			textUMenijuSkrivenaLokacija[i].color = new Color(rColor, gColor, bColor, aColor);
		}
		
		return ukupnoFadeInZavrsen;
	}

	// uvlaci Continue taster prilikom pojavljivanje LevelFinished prozora
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		bool ukupnoFadeInZavrsen = false;
		
		// Runs as a separate phase after the window fade-in, on the same timer, so that timer has
		// to be zeroed between the two phases for the button to fade over a full 0.25 s.
		timeOfAnimationLevelFinished += Time.deltaTime;
		float param = timeOfAnimationLevelFinished / 0.25f;
		if (param > 1.0f)
		{
			param = 1.0f;
		}
		
		float lalpha = param;
		
		if (timeOfAnimationLevelFinished > 0.25f)
		{
		   ukupnoFadeInZavrsen = true;
		}
		   
		// Only the Continue button changes colour, so the rest of the window keeps its final
		// fade-in colours.
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		return ukupnoFadeInZavrsen;
	}

	// sakriva prozor LevelFinished
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ukupnoFadeOutZavrsen = false;
		
		// Fade-out covers everything the window shows: background, solid and ghost stars,
		// Continue, the completion text and all ten menu slots.
		timeOfAnimationLevelFinished += Time.deltaTime;
		float param = 1.0f - (timeOfAnimationLevelFinished / 0.25f);
		if (param < 0.0f)
		{
			param = 0.0f;
		}
		
		float lalpha = param;

		if (timeOfAnimationLevelFinished > 0.25f)
		{
		   ukupnoFadeOutZavrsen = true;
		}
		
		// Unlike the fade-in, this also fades the solid stars zvezdica1–3Velika, so any that
		// became visible during the level-finished animation vanish together with the window.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(param, param, param, lalpha);
		
		textLevelCompleted.color = new Color(param, param, param, lalpha);
		
		float rColor = zavrsniColorNaslov.r * param;
		float gColor = zavrsniColorNaslov.g * param;
		float bColor = zavrsniColorNaslov.b * param;
		float aColor = zavrsniColorNaslov.a * lalpha;
	   
		textUMeniju[0].color = new Color(rColor, gColor, bColor, aColor);
		textUMenijuSkrivenaLokacija[0].color = new Color(rColor, gColor, bColor, aColor);
		
		for (int i = 1; i < 10; i++)
		{
			rColor = zavrsniKolorText.r * param;
			gColor = zavrsniKolorText.g * param;
			bColor = zavrsniKolorText.b * param;
			aColor = zavrsniKolorText.a * lalpha;
			
			textUMeniju[i].color = new Color(rColor, gColor, bColor, aColor);
			textUMenijuSkrivenaLokacija[i].color = new Color(rColor, gColor, bColor, aColor);
		}
		
		return ukupnoFadeOutZavrsen;
	}
	
	// aktivira prozor LevelFinished
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		
		// The completion counter text starts at "0". The solid stars stay inactive here; only the
		// ghost outlines are switched on.
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		// stringoviZaLevelFinished must have at least 10 elements; font sizes follow the same
		// title/body split as the Times Up window.
		for (int i = 0; i < 10; i++)
		{
		   textUMeniju[i].text = stringoviZaLevelFinished[i];
		   textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished[i];
		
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
		
		// Only two rows are laid out: the title at y 200 and row 1 at (−160, 115). Rows 2–9 are
		// parked at the local origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(-160.0f, 115.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	   
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		// The hidden copy of row 1 keeps the −160 x shift on top of the hidden-location x offset.
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160.0f, 115.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}
	
	// deaktivira prozor LevelFinished
	public void DeaktivirajLevelFinished()
	{
		// Also switches off the score and time star pools up to their MAX_BROJ_… counts, which
		// AktivirajLevelFinished never enables. This removes any stars left active by the finish
		// animation.
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore[i].SetActive(false);
		}
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}
		
		slikaZaTextLevelCompleted.SetActive(false);
		
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	// zatamni prozor LevelFinished
	public void ZatamniLevelFinished()
	{
		// Darkens every piece the Level Finished fades colour, including the solid stars and
		// Continue, to transparent black.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	// postavlja pocetne vrednosti promenljivih za animiranje LevelFinished
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		// The score-to-stars transfer is flagged as running first, and the time transfer starts
		// off.
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;

		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;

		// The displayed counters start from the player's current points and remaining time,
		// presumably to be counted down as they are converted.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		
		brojPoenaIgracaLevelCompleted = 0;
		// Relaxed-mode points equal the current score. Timed-mode points apply only when
		// currentPlayerTimedRelaxedMode is 0 and equal remaining time × 15; for example, 40 left
		// gives 600. In any other mode they stay 0.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		if (currentPlayerTimedRelaxedMode == 0)
		{
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
		}

		ukupanPrebaceniBrojPoena = 0;
		
		indexZaCekanje = 0;
		
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// Clears every per-frame waiting slot, its running flag and the points queued for it, up
		// to MAX_BROJ_FREJMOVA_ZA_CEKANJE.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena[i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}

		// Score stars all start at full alpha with a zero timer, at x
		// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y 544, with no animation running.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuScoreLevelCompleted[i] = false;
			
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0.0f;
			
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		}
		
		// Launches only the first score star right away, aimed at
		// ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, −40. Later stars wait for their own animation
		// flags.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		// A 0.1 s delay is set before the next time star is released.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;
		
		// Time-star state is reset the same way as the score stars, but with the start point at
		// (697, 544) and no target set here.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;

			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0.0f;
			
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		}
	}
}
