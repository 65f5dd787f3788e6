/*
 * Drives the on-screen transitions for the "times up" and "level finished" overlays of Level16,
 * frame by frame. The Aktiviraj methods switch the overlay objects on, fill the ten menu text rows
 * and place them. The Zatamni methods make everything fully transparent. The LevelFade methods are
 * then called once per frame, and each returns true once its 0.25 second fade is over. Each
 * visible object and text row has a SkrivenaLokacija counterpart that gets identical colours and
 * text, so both stay in step. PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished primes
 * the counters and star arrays that the level-finished score and time animation reads afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour {

	/// <summary>
	/// Call once per frame after ZatamniTimesUp; returns false while fading and true once
	/// timeOfAnimationTimesUp has passed 0.25 seconds. The timer is only ever added to here, so it
	/// must be zeroed before the fade starts.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Povecavanje alpha komponente boje sa 0 na 1 za Times up... u vremenu od 0.25 sec

		bool flagIzlazniAnimacijaZavrsena = false;

		// The timer is shared with LevelFadeOutTimesUp, so a fade-out run straight after this
		// fade-in, without a reset, starts already finished.
		timeOfAnimationTimesUp += Time.deltaTime;

		// Linear ramp over 0.25 s: with frames of 0.1 s the timer reads 0.1, 0.2 and 0.3, giving
		// alpha 0.4, 0.8 and then 1.2.
		float alphaKomponentaBoje = timeOfAnimationTimesUp / 0.25f;

		if (alphaKomponentaBoje > 1)
		{
			// Clamp so overshoot on the last frame never pushes the colour past 1; the 1.2 from
			// the example becomes 1.
			alphaKomponentaBoje = 1;
		}

		float alphaBrojPoena = alphaKomponentaBoje;

		// Strictly greater: at exactly 0.25 the alpha is already 1 but the flag stays false, so
		// one more frame is needed to report completion.
		if (timeOfAnimationTimesUp > 0.25f)
		{
			flagIzlazniAnimacijaZavrsena = true;	

		}

		// Promena boje slika

		// Vidljiva lokacija
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		// The sprite materials get the same value in RGB and alpha, so they go from transparent
		// black to full untinted colour rather than only changing opacity.
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);

		// Skrivena lokacija
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);

		// Promena boje textova


		float r = zavrsniColorNaslov.r * alphaKomponentaBoje;
		// Row 0 is the title and fades toward zavrsniColorNaslov; every channel, alpha included,
		// is scaled by the ramp. At alpha 0.5, a title colour of (1, 0.8, 0, 1) becomes (0.5, 0.4,
		// 0, 0.5).
		float g = zavrsniColorNaslov.g * alphaKomponentaBoje;
		float b = zavrsniColorNaslov.b * alphaKomponentaBoje;
		float a = zavrsniColorNaslov.a * alphaBrojPoena;

		// Vidljiva lokacija
		textUMeniju[0].color = new Color (r, g, b, a);

		// Skrivena lokacija
		textUMenijuSkrivenaLokacija[0].color = new Color (r, g, b, a);

		// Rows 1 to 9 share zavrsniKolorText, so both text arrays must hold at least ten entries.
		for (int i = 1; i < 10; i++)
		{
			// The target colour does not change inside the loop, so each row gets the same scaled
			// value.
			r = zavrsniKolorText.r * alphaKomponentaBoje;
			g = zavrsniKolorText.g * alphaKomponentaBoje;
			b = zavrsniKolorText.b * alphaKomponentaBoje;
			a = zavrsniKolorText.a * alphaBrojPoena;

			// Vidljiva lokacija
			textUMeniju[i].color = new Color (r, g, b, a);

			// Skrivena lokacija
			textUMenijuSkrivenaLokacija[i].color = new Color (r, g, b, a);
		}



		// Vracanje izlaznog flaga


		return flagIzlazniAnimacijaZavrsena;
	}

	/// <summary>
	/// Mirror of LevelFadeInTimesUp: the same objects and rows are driven from full colour down to
	/// transparent over 0.25 s, and the method returns true once the timer passes 0.25.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Smanjivanje alpha komponente boje sa 1 na 0 za Times up... u vremenu od 0.25 sec

		bool flagIzlazniAnimacijaZavrsena = false;

		// Counts on the same timeOfAnimationTimesUp as the fade-in, so the timer must be zeroed
		// after the fade-in ends or alpha starts already at or below zero.
		timeOfAnimationTimesUp += Time.deltaTime;

		// With frames of 0.1 s, alpha goes 0.6, 0.2 and then -0.2.
		float alphaKomponentaBoje = 1.0f - (timeOfAnimationTimesUp / 0.25f);

		if (alphaKomponentaBoje < 0)
		{
			// Negative colour components are cut to zero, so the -0.2 in the example becomes 0.
			alphaKomponentaBoje = 0;
		}

		float alphaBrojPoena = alphaKomponentaBoje;

		// Completion uses the same strict 0.25 threshold as the fade-in.
		if (timeOfAnimationTimesUp > 0.25f)
		{
			flagIzlazniAnimacijaZavrsena = true;	

		}

		// Promena boje slika

		// Vidljiva lokacija
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		// Everything faded by the fade-in is faded back out here, including the SkrivenaLokacija
		// copies.
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);

		// Skrivena lokacija
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);



		// Promena boje textova


		float r = zavrsniColorNaslov.r * alphaKomponentaBoje;
		// The title row again scales every channel of zavrsniColorNaslov by the same factor.
		float g = zavrsniColorNaslov.g * alphaKomponentaBoje;
		float b = zavrsniColorNaslov.b * alphaKomponentaBoje;
		float a = zavrsniColorNaslov.a * alphaBrojPoena;

		// Vidljiva lokacija
		textUMeniju[0].color = new Color (r, g, b, a);

		// Skrivena lokacija
		textUMenijuSkrivenaLokacija[0].color = new Color (r, g, b, a);

		// Rows 1 to 9 take zavrsniKolorText scaled by the shrinking alpha.
		for (int i = 1; i < 10; i++)
		{
			// Computed once per row, with the same result each time through the loop.
			r = zavrsniKolorText.r * alphaKomponentaBoje;
			g = zavrsniKolorText.g * alphaKomponentaBoje;
			b = zavrsniKolorText.b * alphaKomponentaBoje;
			a = zavrsniKolorText.a * alphaBrojPoena;

			// Vidljiva lokacija
			textUMeniju[i].color = new Color (r, g, b, a);

			// Skrivena lokacija
			textUMenijuSkrivenaLokacija[i].color = new Color (r, g, b, a);
		}


		// Vracanje izlaznog flaga

		return flagIzlazniAnimacijaZavrsena;
	}

	/// <summary>
	/// Sets up the times-up screen before any fade. stringoviZaTimesUp needs at least ten strings;
	/// index 0 becomes the title.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		// The overlay sprites and their SkrivenaLokacija copies are switched on together.
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);

		// The shared menu backing image is switched on here and off again in DeaktivirajTimesUp.
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		// Each of the ten rows gets its text in both the visible and the SkrivenaLokacija array.
		for (int i = 0; i < 10; i++)
		{
			// Indexing stops at 9 no matter how long the string array is, so any extra strings are
			// ignored.
			textUMeniju[i].text = stringoviZaTimesUp [i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp [i];

			// Only row 0 gets the title font size; rows 1 to 9 get fontSizeText.
			if (i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			} else
			{
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}

			// Only rows 0 to 4 are spread vertically (y 200, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y,
			// 60, -20, -80). Rows 5 to 9 are stacked at the origin.
			textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
			// Row 1 takes its height from a constant, while the other rows use literal values.
			textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
			textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
			textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
			textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);
			// Rows 5 to 9 all sit at the same point, so any text placed in them overlaps.
			textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

			// Each SkrivenaLokacija row uses the visible row's layout, moved by
			// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and lowered by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y.
			textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			// Same offset applied to the constant-based height of row 1.
			textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			// Rows 5 to 9 of the SkrivenaLokacija copy do not get the offset; they are placed at
			// the plain origin.
			textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);

	}

	/// <summary>
	/// Switches off the same six objects that AktivirajTimesUp switched on; text rows are left with
	/// their current text and colour.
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
	/// Sets every times-up sprite and text row to transparent black, so the first frame of
	/// LevelFadeInTimesUp starts from nothing visible.
	/// </summary>
	public void ZatamniTimesUp()
	{
		// The menu backing image slikaZaMenijeULevelu is not recoloured here.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);

		// All ten rows in both arrays are cleared, matching the range the fades use.
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}

	// Vracanje 1 samo za Continue
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
	{
		// Any object other than levelFinishedContinue leaves the sprite unchanged and returns
		// false.
		bool dalSamKrecuScenu = false;

		// Compared as the same object, not by name or tag.
		if (levelFinishedContinue == pogodjeniObjekat)
		{
			// Hover look: takes the sprite from element 1 of mustraLevelFinishedContinue.
			// MouseNotOverLevelFinished puts element 0 back.
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;

			dalSamKrecuScenu = true;
		}

		// True only while the pointer is over Continue, so the caller can treat that as the one
		// active button.
		return dalSamKrecuScenu;
	}

	// Postavljanje svih na normalu
	public void MouseNotOverLevelFinished()
	{
		// Runs whether or not Continue was hovered, so calling it every frame the pointer is off
		// the button is harmless.
		levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue [0].GetComponent<SpriteRenderer> ().sprite;
	}

	// Vracanje vrednosti 1 samo za Continue
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
	{
		// Returns 1 for Continue and 0 for any other object, including null.
		int Continue = 0;

		if (levelFinishedContinue == pogodjeniObjekat)
		{
			// The only button this screen reports.
			Continue = 1;
		}

		// Only the number is returned; the sprite is not changed here.
		return Continue;
	}

	// Nesto drugo
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		// Has to run before each level-finished fade. Every fade on this screen adds to
		// timeOfAnimationLevelFinished and none of them resets it.
		timeOfAnimationLevelFinished = 0;
	}

	/// <summary>
	/// Fades in the level-finished background, the three ghost stars, the level-completed text and
	/// the ten menu rows over 0.25 s. The Continue button is left out and has its own fade below.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Povecavanje alpha komponente boje sa 0 na 1 za Level Finished... u vremenu od 0.25 sec

		bool flagIzlazniAnimacijaZavrsena = false;

		// Shared with LevelFadeInLevelFinishedContinueButton and LevelFadeOutLevelFinished; reset
		// with SetTimeOfAnimationLevelFinishedToZero between them.
		timeOfAnimationLevelFinished += Time.deltaTime;

		// Same 0.25 s linear ramp as the times-up fades; 0.125 s in gives alpha 0.5.
		float alphaKomponentaBoje = timeOfAnimationLevelFinished / 0.25f;

		if (alphaKomponentaBoje > 1)
		{
			// Clamp at full colour.
			alphaKomponentaBoje = 1;
		}

		float alphaBrojPoena = alphaKomponentaBoje;

		// Becomes true one frame after the timer passes 0.25.
		if (timeOfAnimationLevelFinished > 0.25f)
		{
			flagIzlazniAnimacijaZavrsena = true;	

		}

		// Promena boje slika

		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		// Only the Ghost stars fade in here; the zvezdica1Velika to zvezdica3Velika stars are not
		// touched by this method.
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		// textLevelCompleted is given a greyscale ramp, not a colour taken from the parameters.
		textLevelCompleted.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);


		// Promena boje textova



		float r = zavrsniColorNaslov.r * alphaKomponentaBoje;
		// Title row colour scaled by the ramp, as in the times-up fades.
		float g = zavrsniColorNaslov.g * alphaKomponentaBoje;
		float b = zavrsniColorNaslov.b * alphaKomponentaBoje;
		float a = zavrsniColorNaslov.a * alphaBrojPoena;

		// Vidljiva lokacija
		textUMeniju[0].color = new Color (r, g, b, a);

		// Skrivena lokacija
		textUMenijuSkrivenaLokacija[0].color = new Color (r, g, b, a);

		// Rows 1 to 9 fade toward zavrsniKolorText.
		for (int i = 1; i < 10; i++)
		{
			// The same scaled colour is used for each row.
			r = zavrsniKolorText.r * alphaKomponentaBoje;
			g = zavrsniKolorText.g * alphaKomponentaBoje;
			b = zavrsniKolorText.b * alphaKomponentaBoje;
			a = zavrsniKolorText.a * alphaBrojPoena;

			// Vidljiva lokacija
			textUMeniju[i].color = new Color (r, g, b, a);

			// Skrivena lokacija
			textUMenijuSkrivenaLokacija[i].color = new Color (r, g, b, a);
		}


		// Vracanje izlaznog flaga


		return flagIzlazniAnimacijaZavrsena;
	}

	/// <summary>
	/// Fades only the Continue button, meant to run as a separate step after the main fade, with
	/// the timer zeroed first.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		// Povecavanje alpha komponente boje sa 0 na 1 za samo Continue dugme od Level Finished scenerija... u vremenu od 0.25 sec

		bool flagIzlazniAnimacijaZavrsena = false;

		// Starting without a reset means alpha is already 1 and the method returns true straight
		// away if the earlier fade left the timer above 0.25.
		timeOfAnimationLevelFinished += Time.deltaTime;

		// At 0.2 s alpha is 0.8; at 0.3 s it would be 1.2 before the clamp.
		float alphaKomponentaBoje = timeOfAnimationLevelFinished / 0.25f;

		if (alphaKomponentaBoje > 1)
		{
			// Clamped so the material never goes above full colour.
			alphaKomponentaBoje = 1;
		}

	
		// The flag tells the caller when the button has fully appeared.
		if (timeOfAnimationLevelFinished > 0.25f)
		{
			flagIzlazniAnimacijaZavrsena = true;	

		}

		// RGB and alpha both carry the ramp, so the button brightens from black while it becomes
		// opaque.
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje);

		// Vracanje izlaznog flaga


		return flagIzlazniAnimacijaZavrsena;
	}

	/// <summary>
	/// Fades out every level-finished element together over 0.25 s: background, solid and ghost
	/// stars, Continue, the level-completed text and the ten rows.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Smanjivanje alpha komponente boje sa 1 na 0 za Level Finished... u vremenu od 0.25 sec

		bool flagIzlazniAnimacijaZavrsena = false;

		// Needs a zeroed timer, since the fade-ins leave it past 0.25.
		timeOfAnimationLevelFinished += Time.deltaTime;

		// At 0.1 s alpha is 0.6; from 0.25 s on it is 0 or below.
		float alphaKomponentaBoje = 1.0f - (timeOfAnimationLevelFinished / 0.25f);

		if (alphaKomponentaBoje < 0)
		{
			// Clamp so negative values never reach the materials.
			alphaKomponentaBoje = 0;
		}

		// Kept equal to the colour factor so RGB and alpha drop together.
		float alphaBrojPoena = alphaKomponentaBoje;

		// True once the timer is strictly past 0.25.
		if (timeOfAnimationLevelFinished > 0.25f)
		{
			flagIzlazniAnimacijaZavrsena = true;	

		}

		// Promena boje slika

		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		// The solid stars are faded out here, although neither fade-in touches them.
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);


		// Continue fades out with the rest of the screen, unlike the fade-in, where it has its own
		// method.
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);
		// The level-completed text goes to transparent black with the other elements.
		textLevelCompleted.color = new Color (alphaKomponentaBoje, alphaKomponentaBoje, alphaKomponentaBoje, alphaBrojPoena);


		// Promena boje textova



		float r = zavrsniColorNaslov.r * alphaKomponentaBoje;
		// The title row is scaled down in the same way.
		float g = zavrsniColorNaslov.g * alphaKomponentaBoje;
		float b = zavrsniColorNaslov.b * alphaKomponentaBoje;
		float a = zavrsniColorNaslov.a * alphaBrojPoena;

		// Vidljiva lokacija
		textUMeniju[0].color = new Color (r, g, b, a);

		// Skrivena lokacija
		textUMenijuSkrivenaLokacija[0].color = new Color (r, g, b, a);

		// The other nine rows follow the same scaling.
		for (int i = 1; i < 10; i++)
		{
			// Target text colour times the shrinking factor.
			r = zavrsniKolorText.r * alphaKomponentaBoje;
			g = zavrsniKolorText.g * alphaKomponentaBoje;
			b = zavrsniKolorText.b * alphaKomponentaBoje;
			a = zavrsniKolorText.a * alphaBrojPoena;

			// Vidljiva lokacija
			textUMeniju[i].color = new Color (r, g, b, a);

			// Skrivena lokacija
			textUMenijuSkrivenaLokacija[i].color = new Color (r, g, b, a);
		}


		// Vracanje izlaznog flaga

		return flagIzlazniAnimacijaZavrsena;
	}

	/// <summary>
	/// Prepares the level-finished screen before any fade. stringoviZaLevelFinished needs at least
	/// ten strings; index 0 is the title.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		// The solid stars are not switched on here, only the Ghost ones; the solid stars are
		// switched off in DeaktivirajLevelFinished.
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);

		// The counter text starts at "0".
		textLevelCompleted.text = "0";
		// The backing for the level-completed text is switched on alongside it.
		slikaZaTextLevelCompleted.SetActive(true);


		// Shared menu backing, also used by the times-up screen.
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		// Copies all ten strings into both row arrays; extra strings beyond ten are ignored.
		for (int i = 0; i < 10; i++)
		{
			// Same row filling as AktivirajTimesUp.
			textUMeniju[i].text = stringoviZaLevelFinished [i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished [i];

			// Title font size for row 0 only.
			if (i == 0)
			{
				// Title size goes to both row arrays.
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			} else
			{
				// Body size for rows 1 to 9.
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}

		// Only the title (0, 200) and row 1 (-160, 115) get a layout on this screen. Rows 2 to 9
		// sit at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
		textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

		// Row 0 of the SkrivenaLokacija copy takes the same camera offset constants as the
		// times-up layout.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// Row 1 of the SkrivenaLokacija copy uses a literal x of 9840, with the y offset taken
		// from the constant.
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(9840, 115 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// Rows 2 to 9 of the SkrivenaLokacija copy sit at the plain origin, as in the visible
		// array.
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
	/// Switches off everything the level-finished screen can show, including the score and time
	/// stars.
	/// </summary>
	public void DeaktivirajLevelFinished()
	{
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		// The solid stars are switched off as well as the Ghost ones.
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);

		// Every score star up to MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED is switched off,
		// active or not.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			zvezdicaScore [i].SetActive (false);
		}

		// Time stars are switched off up to their own maximum.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
		{
			zvezdicaTime [i].SetActive (false);
		}


		// The text backing and the menu backings are switched off last.
		slikaZaTextLevelCompleted.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}

	/// <summary>
	/// Sets the level-finished sprites, text and rows to transparent black before the fade-ins.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		// Continue is zeroed as well, so it stays invisible until its own fade runs.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		// The level-completed text is cleared along with the sprites.
		textLevelCompleted.color = new Color (0, 0, 0, 0);

		// All ten rows in both arrays.
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}
		
	/// <summary>
	/// Resets all counters for the level-finished tally animation. The score tally starts first and
	/// the time tally waits.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		// Score and time animations run one after the other: the score one is on and the time one
		// is off.
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;

		// Time since the last transfer of points starts at zero.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;

		// The score display starts from the player's current points and the time display from the
		// remaining time.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;

		// In every mode the points from the relaxed part equal the player's current points.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;

		brojPoenaIgracaLevelCompletedIzTimedMode = 0;

		// Only when currentPlayerTimedRelaxedMode is 0 do the remaining seconds score 15 points
		// each: 20 seconds left gives 300 points. Any other mode keeps 0.
		if (currentPlayerTimedRelaxedMode == 0)
		{
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme*15;
		}

		// No points transferred yet, and the wait index starts at the first slot.
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;

		// No stars released yet from either tally.
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;

		// Clears every wait slot: its wait time, its in-progress flag and the points queued for
		// it.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
		{
			vremeCekanjaZaPrikazPoena [i] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
			brojPoenaKojiPrebacujemoUFrame [i] = 0;
		}

		// Prva zvezdica iz score je aktivna i u scenegraphu i u animiranju
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Every score star starts idle, opaque, with its timer at zero.
			animacijaUTokuScoreLevelCompleted [i] = false;
			alphaZvezdiceIzScore [i] = 1;
			timeOfAnimationZvezdicaIzScore [i] = 0;

			// All score stars start at the same point; 680-136 gives y 544.
			trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 680-136;
		}


		// Only the first score star is shown and animating right away.
		zvezdicaScore [0].SetActive(true);
		animacijaUTokuScoreLevelCompleted [0] = true;
		// The first time star is released 0.1 s after the time tally begins.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

		// The first score star flies to the first large star slot, at y -40.
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;


		// Za Time zvezdice nema samo priprema za animaciiu, dok se za Score uz pripremu aktivira prva zvezdica i pocinje animacija

		// Za Time zvezdice se radi samo priprema pre pocetka animacije
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
		{
			// Time stars are only reset, not activated; each starts idle, opaque and with its
			// timer at zero.
			animacijaUTokuTimeLevelCompleted [i] = false;
			alphaZvezdiceIzTime [i] = 1;
			timeOfAnimationZvezdicaIzTime [i] = 0;

			// Time stars start at x 697 and the same y 544 as the score stars.
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 680-136;
		}
	}

}
