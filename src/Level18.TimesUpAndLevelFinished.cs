/*
 * Drives the two end-of-level overlays, the "times up" screen and the "level finished" screen, by
 * switching their objects on and off, filling and placing up to ten menu texts, and fading them in
 * or out. Every visible element has a SkrivenaLokacija copy that gets the same text, size and
 * colour, so both always change together. Each fade method is called once per frame: it adds
 * Time.deltaTime to a shared timer field, turns it into a 0–1 alpha over 0.25 seconds, applies it,
 * and returns true once the timer passes 0.25. The timer is not reset here, so each fade must
 * start from a zeroed timer, and the Zatamni methods set the fully transparent state a fade-in
 * starts from. PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished prepares the score and
 * time star animations that run after the level-finished screen appears.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level18 : MonoBehaviour
{
	/// <summary>
	/// Fades the times-up overlay from invisible to full over 0.25 seconds of accumulated frame
	/// time. zavrsniColorNaslov is the final colour of the title (text 0), and zavrsniKolorText is
	/// the final colour of texts 1 to 9. It returns false while the fade runs and true once the
	/// timer passes 0.25. timeOfAnimationTimesUp is only ever increased here, so it must be zero
	/// before the first call, or the fade starts part-way or finishes at once.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaEnded = false; // ovde se cuva informacija da li je animacija zavrsena
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		// Linear ramp, for example a timer of 0.1 gives alpha 0.4. Clamping at 1 keeps later
		// frames at full strength after the timer overshoots.
		float vrednostAlphaTimesUp = (float)((float)timeOfAnimationTimesUp / (float)0.25f);
		if(vrednostAlphaTimesUp > 1.0f) vrednostAlphaTimesUp = 1.0f;
		float vrednostAlphaText = vrednostAlphaTimesUp;
		// This checks the raw timer, not the clamped alpha, so the call on which the timer reaches
		// exactly 0.25 still returns false, and the next call returns true.
		if(timeOfAnimationTimesUp > 0.25f)
		{
			animacijaEnded = true;
		}
		// All colour channels are set to the alpha, so the sprites brighten from transparent black
		// to opaque white tint rather than just gaining opacity.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		// The target colour, alpha included, is scaled by the fade value. A target alpha of 0.8 at
		// a fade of 0.5 gives 0.4.
		float vrednostCRtext = zavrsniColorNaslov.r * vrednostAlphaTimesUp;
		float vrednostCGtext = zavrsniColorNaslov.g * vrednostAlphaTimesUp;
		float vrednostCBtext = zavrsniColorNaslov.b * vrednostAlphaTimesUp;
		float vrednostCAtext = zavrsniColorNaslov.a * vrednostAlphaTimesUp;
		textUMeniju[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		textUMenijuSkrivenaLokacija[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		// Texts 1 to 9 all get the same body colour. The values do not depend on i, so each pass
		// computes the same colour.
		for(int i = 1; i < 10; i++)
		{
			vrednostCRtext = zavrsniKolorText.r * vrednostAlphaTimesUp;
			vrednostCGtext = zavrsniKolorText.g * vrednostAlphaTimesUp;
			vrednostCBtext = zavrsniKolorText.b * vrednostAlphaTimesUp;
			vrednostCAtext = zavrsniKolorText.a * vrednostAlphaTimesUp;
			textUMeniju[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
			textUMenijuSkrivenaLokacija[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		}
		return animacijaEnded;
	}
	
	/// <summary>
	/// Mirror of LevelFadeInTimesUp: alpha goes from 1 down to 0 over 0.25 seconds and is clamped
	/// at 0. It needs the same timer to be zero at the start, or it begins partly faded or already
	/// invisible.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaEnded = false; // ovde se cuva informacija da li je animacija zavrsena
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		// For example, a timer of 0.2 gives 1 - 0.8 = 0.2 alpha. Past 0.25 the value goes negative
		// and is clamped on the next line.
		float vrednostAlphaTimesUp = 1.0f - (float)((float)timeOfAnimationTimesUp / (float)0.25f);
		if(vrednostAlphaTimesUp < 0.0f) vrednostAlphaTimesUp = 0.0f;
		float vrednostAlphaText = vrednostAlphaTimesUp;
		if(timeOfAnimationTimesUp > 0.25f)
		{
			animacijaEnded = true;
		}
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaTimesUp, vrednostAlphaText);
		
		float vrednostCRtext = zavrsniColorNaslov.r * vrednostAlphaTimesUp;
		float vrednostCGtext = zavrsniColorNaslov.g * vrednostAlphaTimesUp;
		float vrednostCBtext = zavrsniColorNaslov.b * vrednostAlphaTimesUp;
		float vrednostCAtext = zavrsniColorNaslov.a * vrednostAlphaTimesUp;
		textUMeniju[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		textUMenijuSkrivenaLokacija[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		for(int i = 1; i < 10; i++)
		{
			vrednostCRtext = zavrsniKolorText.r * vrednostAlphaTimesUp;
			vrednostCGtext = zavrsniKolorText.g * vrednostAlphaTimesUp;
			vrednostCBtext = zavrsniKolorText.b * vrednostAlphaTimesUp;
			vrednostCAtext = zavrsniKolorText.a * vrednostAlphaTimesUp;
			textUMeniju[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
			textUMenijuSkrivenaLokacija[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		}
		return animacijaEnded;
	}
	
	/// <summary>
	/// Shows the times-up overlay. It sets the text and size of all ten menu texts and places them,
	/// but leaves the colours untouched, so it pairs with ZatamniTimesUp and a fade-in to appear
	/// smoothly. stringoviZaTimesUp must hold at least ten entries, or indexing throws.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviZaTimesUp[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];
			// Index 0 is the title and takes fontSizeNaslov; every other row takes fontSizeText.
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
		
		// postavljam textove
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		// Only rows 0 to 4 get distinct positions. Row 1's height comes from
		// TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, and rows 5 to 9 are stacked at the local origin.
		textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		// postavljam skrivenetextove
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// Each copy keeps the visible row's height minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and
		// moves sideways to POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Rows 5 to 9 are left at the
		// origin as in the visible set.
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	
	/// <summary>
	/// Turns off the same six objects AktivirajTimesUp turns on. The text objects are not
	/// deactivated, only their parents' siblings, and their content is left as it was.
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
	/// Sets every times-up sprite and all twenty texts to fully transparent black. This is the same
	/// state LevelFadeInTimesUp produces at alpha 0, so calling it first avoids a visible flash
	/// before the fade.
	/// </summary>
	public void ZatamniTimesUp()
	{
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}
	
	/// <summary>
	/// Hover check for the level-finished menu. If the object under the pointer is the continue
	/// button, its sprite is swapped to template index 1 and true is returned. Otherwise nothing
	/// changes and false is returned, so the caller must use MouseNotOverLevelFinished to restore
	/// it.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
	{
		bool iznadMeni = false;
		if(levelFinishedContinue == pogodjeniObjekat)
		{
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			iznadMeni = true;
		}
		return iznadMeni;
	}
	
	public void MouseNotOverLevelFinished()
	{
		// Restores the continue button to template sprite 0, whatever its current state.
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Maps a clicked object to an action code: 1 for the continue button, 0 for anything else,
	/// null included.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
	{
		int index = 0;
		if(levelFinishedContinue == pogodjeniObjekat)
		{
			index = 1;
		}
		
		return index;
	}
	
	
	/// <summary>
	/// Zeroes the shared level-finished timer. It must be called before each of the three
	/// level-finished fades, because they all add to this same field.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		timeOfAnimationLevelFinished = 0;
	}
	
	
	/// <summary>
	/// Fades in the level-finished background, the three ghost stars, textLevelCompleted and the
	/// ten menu texts over 0.25 seconds. The continue button and the big stars are not touched
	/// here.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaEnded = false; // ovde se cuva informacija da li je animacija zavrsena
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float vrednostAlphaLevelFinished = (float)((float)timeOfAnimationLevelFinished / (float)0.25f); // uzecu za sada da je ista brzina pojavljivanja svih elemenata menija LevelFinished
		if(vrednostAlphaLevelFinished > 1.0f) vrednostAlphaLevelFinished = 1.0f;
		float vrednostAlphaText = vrednostAlphaLevelFinished;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaEnded = true;
		}
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		textLevelCompleted.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		float vrednostCRtext = zavrsniColorNaslov.r * vrednostAlphaLevelFinished;
		float vrednostCGtext = zavrsniColorNaslov.g * vrednostAlphaLevelFinished;
		float vrednostCBtext = zavrsniColorNaslov.b * vrednostAlphaLevelFinished;
		// The alpha channel here is scaled by vrednostAlphaText, which always equals
		// vrednostAlphaLevelFinished, so the result is the same as for the colour channels.
		float vrednostCAtext = zavrsniColorNaslov.a * vrednostAlphaText;
		textUMeniju[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		textUMenijuSkrivenaLokacija[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		for(int i = 1; i < 10; i++)
		{
			vrednostCRtext = zavrsniKolorText.r * vrednostAlphaLevelFinished;
			vrednostCGtext = zavrsniKolorText.g * vrednostAlphaLevelFinished;
			vrednostCBtext = zavrsniKolorText.b * vrednostAlphaLevelFinished;
			vrednostCAtext = zavrsniKolorText.a * vrednostAlphaText;
			textUMeniju[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
			textUMenijuSkrivenaLokacija[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		}
		return animacijaEnded;
	}
	
	/// <summary>
	/// Separate fade-in just for the continue button, sharing timeOfAnimationLevelFinished. If the
	/// timer is not zeroed after LevelFadeInLevelFinished ends, it is already above 0.25, so the
	/// button snaps to full and the call returns true at once.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		bool animacijaEnded = false; // ovde se cuva informacija da li je animacija zavrsena
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float vrednostAlphaLevelFinished = (float)((float)timeOfAnimationLevelFinished / (float)0.25f); // uzecu za sada da je ista brzina pojavljivanja svih elemenata menija LevelFinished
		if(vrednostAlphaLevelFinished > 1.0f) vrednostAlphaLevelFinished = 1.0f;
		float vrednostAlphaText = vrednostAlphaLevelFinished;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaEnded = true;
		}
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		return animacijaEnded;
	}
	
	/// <summary>
	/// Fades the whole level-finished screen out over 0.25 seconds. Unlike the fade-in, it also
	/// covers the big stars and the continue button, so everything shown during the sequence
	/// reaches 0 together.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaEnded = false; // ovde se cuva informacija da li je animacija zavrsena
		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		float vrednostAlphaLevelFinished = 1.0f - (float)((float)timeOfAnimationLevelFinished / (float)0.25f); // uzecu za sada da je ista brzina pojavljivanja svih elemenata menija LevelFinished
		if(vrednostAlphaLevelFinished < 0.0f) vrednostAlphaLevelFinished = 0.0f;
		float vrednostAlphaText = vrednostAlphaLevelFinished;
		if(timeOfAnimationLevelFinished > 0.25f)
		{
			animacijaEnded = true;
		}
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		textLevelCompleted.color = new Color(vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaLevelFinished, vrednostAlphaText);
		float vrednostCRtext = zavrsniColorNaslov.r * vrednostAlphaLevelFinished;
		float vrednostCGtext = zavrsniColorNaslov.g * vrednostAlphaLevelFinished;
		float vrednostCBtext = zavrsniColorNaslov.b * vrednostAlphaLevelFinished;
		float vrednostCAtext = zavrsniColorNaslov.a * vrednostAlphaText;
		textUMeniju[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		textUMenijuSkrivenaLokacija[0].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		for(int i = 1; i < 10; i++)
		{
			vrednostCRtext = zavrsniKolorText.r * vrednostAlphaLevelFinished;
			vrednostCGtext = zavrsniKolorText.g * vrednostAlphaLevelFinished;
			vrednostCBtext = zavrsniKolorText.b * vrednostAlphaLevelFinished;
			vrednostCAtext = zavrsniKolorText.a * vrednostAlphaText;
			textUMeniju[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
			textUMenijuSkrivenaLokacija[i].color = new Color(vrednostCRtext, vrednostCGtext, vrednostCBtext, vrednostCAtext);
		}
		return animacijaEnded;
	}
	
	/// <summary>
	/// Shows the level-finished screen. It activates the background, the continue button and the
	/// ghost stars, but not the big stars, which stay as DeaktivirajLevelFinished left them. It
	/// resets the counter text to "0" and fills the ten menu texts. stringoviZaLevelFinished needs
	/// at least ten entries.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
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
		
		// postavljam textove
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		// Only the title and row 1 are placed. Row 1 is shifted 160 units left, and rows 2 to 9
		// sit at the origin.
		textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		// postavljam skrivenetextove
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// Row 1's copy uses a fixed x of 9840, not POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Its y
		// is offset like the title's.
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(9840, 115 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	
	/// <summary>
	/// Hides everything the level-finished sequence can show, including every score and time star
	/// up to their maximum counts. It does not depend on how many stars were actually dropped.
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
	/// Sets every level-finished sprite, textLevelCompleted and all twenty menu texts to
	/// transparent black. This is the start state for LevelFadeInLevelFinished and
	/// LevelFadeInLevelFinishedContinueButton.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}
	
	/// <summary>
	/// Resets all state for the points and stars animation that follows the level-finished screen.
	/// The score phase runs first (animiranjeUTokuIzScore true, time phase false). The displayed
	/// score and time start from the player's current values, while the transferred totals start at
	/// zero.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		
		animiranjeUTokuIzScore = true; // prvo se radi Score
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		// In relaxed mode, only the current points count. In timed mode, remaining time adds 15
		// per unit, so 20 left gives 300 extra points.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		if(currentPlayerTimedRelaxedMode == 0) // TimedMode
		{
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
		}
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		
		// Clears each frame slot of the waiting queue used to spread point transfers over frames.
		// This includes its timer, its in-use flag and the points it carries.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena[i] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}
		
		// Every score star starts at the same launch point
		// (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544) with full alpha, a zero timer and
		// no animation running.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
		}
		// Only the first score star is activated and animated right away, with its destination set
		// to the first big-star x and y -40. The other stars' destinations are left as they were.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;
		
		// Resets the time-star arrays to their start at (697, 544) with full alpha, zero timers
		// and no animation running. No time star is activated here.
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
		}
		
	}
	
}
