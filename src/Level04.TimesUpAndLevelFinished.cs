/*
 * Runs the two end-of-level overlays for the level: the time's-up screen, shown when the player
 * runs out of time, and the level-finished screen, shown when the level is completed. Each screen
 * has an activate method that switches its objects on, fills the ten menu texts and lays them out.
 * After that, per-frame fade methods return true once their quarter-second ramp is over. Fade-ins
 * and fade-outs share one accumulated timer per screen (timeOfAnimationTimesUp or
 * timeOfAnimationLevelFinished), so the caller has to zero it before each ramp. Darken methods
 * clear every colour to transparent black, and deactivate methods hide the objects again.
 */
using UnityEngine;
using UnityEngine.UI;



public partial class Level04 : MonoBehaviour {

	// Animacije scene za prelazak sa igrice na prethodni ekran koji se prikazuje kada igrac ne uspe da zavrsi level



	// Fade in animacija
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Fade-in koordinate za pozadinu
		bool	animationComplete 		= false;
		// The ramp length in seconds: alpha equals elapsed time divided by this value, so the fade
		// goes from 0 to full in 0.25 s.
		float   slabljenje 				= 0.25f;

		// The timer accumulates across calls, so this method must be called once per frame for the
		// whole fade. It is not reset here, so whoever starts the fade must zero it first;
		// otherwise the fade resumes from an earlier value.
		timeOfAnimationTimesUp				= timeOfAnimationTimesUp + Time.deltaTime;
		// Worked example: 0.1 s elapsed gives 0.1 / 0.25 = 0.4; 0.3 s gives 1.2, which the clamp
		// below limits to 1.
		float	alphaPozadineTimesUp   		= timeOfAnimationTimesUp / slabljenje;
		if (alphaPozadineTimesUp > 1)
		{
			// The clamp keeps colour channels within 0..1 once the ramp has run past its length.
			alphaPozadineTimesUp = 1;
		}
			
		// Holds the same clamped value as alphaPozadineTimesUp and is used as the alpha channel of
		// the colours below.
		float alphaPozadineTimesUpBezGranica	= alphaPozadineTimesUp;
			
		// Zaustavljanje fejdovanja prozora nakon slabljenja od: 0.25 sekudni
		// Ako je timeOfAnimationTimesUp > 0.25f, pozadinaTimesUp je u potpunosti vidljiva na sceni i animationComplete je postavljen na true
		if (timeOfAnimationTimesUp > 0.25f)
		{
			// The test is strictly greater than 0.25, so the frame on which the timer lands
			// exactly on 0.25 draws full alpha but still returns false. Completion is reported on
			// the following frame.
			animationComplete = true;
		}


		// RGB and alpha are all set to the same value, so each renderer's tint rises from
		// transparent black to opaque white together with its opacity. The visible object and its
		// copy at the hidden location always receive identical colours.
		timesUpPozadina.GetComponent<Renderer>().material.color 							= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);
		timesUpTryAgain.GetComponent<Renderer>().material.color 							= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);
			
			
		// Fade-in prvog texta: time's-up u meniju u levelu u menijeULevelu
		float	crvenaTimesUp6  		= zavrsniColorNaslov.r * alphaPozadineTimesUp;
		// Every channel of the title colour, alpha included, is scaled by the ramp. For example, a
		// title colour of (1, 0.5, 0, 1) at ramp 0.4 becomes (0.4, 0.2, 0, 0.4), which reaches the
		// passed colour exactly once the ramp is at 1.
		float	zelenaTimesUp6 			= zavrsniColorNaslov.g * alphaPozadineTimesUp;
		float	plavaTimesUp6 			= zavrsniColorNaslov.b * alphaPozadineTimesUp;
		float	alphaTimesUp6 			= zavrsniColorNaslov.a * alphaPozadineTimesUp;
		Color	bojaOcenaTimesUp6 		= new Color(crvenaTimesUp6, zelenaTimesUp6, plavaTimesUp6, alphaTimesUp6);

		// Index 0 is the title slot and takes zavrsniColorNaslov, while indices 1..9 take
		// zavrsniKolorText. Both arrays must therefore hold at least ten elements with a Text
		// component each.
		textUMeniju[0].GetComponent<Text>().color 												= bojaOcenaTimesUp6;
		textUMenijuSkrivenaLokacija[0].GetComponent<Text>().color 								= bojaOcenaTimesUp6;

		// Fade-in ostalih textova u meniju
		for (int ddd = 1; ddd < 10; ddd++)
		{
			// The same scaling is applied as for the title, but with the body-text colour. The
			// result is recomputed on every pass even though it does not change between indices.
			crvenaTimesUp6  		= zavrsniKolorText.r * alphaPozadineTimesUp;
			zelenaTimesUp6 			= zavrsniKolorText.g * alphaPozadineTimesUp;
			plavaTimesUp6 			= zavrsniKolorText.b * alphaPozadineTimesUp;
			alphaTimesUp6 			= zavrsniKolorText.a * alphaPozadineTimesUp;
			bojaOcenaTimesUp6 		= new Color(crvenaTimesUp6, zelenaTimesUp6, plavaTimesUp6, alphaTimesUp6);

			// The visible text and its hidden-location twin are coloured in lockstep, so the two
			// layouts always fade together.
			textUMeniju[ddd].GetComponent<Text>().color 										= bojaOcenaTimesUp6;
			textUMenijuSkrivenaLokacija[ddd].GetComponent<Text>().color 						= bojaOcenaTimesUp6;
		}
		// The caller uses this flag to decide when to stop calling the method and move to the next
		// state.
		return animationComplete;
	}



	// Fade out animacija za povratak na glavni ekran iz TIMES_UP
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Mirror of the time's-up fade-in: the same timer and ramp length, but alpha runs from 1
		// down to 0.
		bool	animationComplete 				= false;
		
		// Fade-out koordinate za pozadinu
		float   slabljenje 						= 0.25f;
		
		// The shared time's-up timer is used here too, so it must be zeroed after the fade-in
		// finishes. If it still held, say, 0.3 s, the first frame of the fade-out would already be
		// fully transparent and would report completion.
		timeOfAnimationTimesUp					= timeOfAnimationTimesUp + Time.deltaTime;
		float	alphaPozadineTimesUp   			= timeOfAnimationTimesUp / slabljenje;
		// The ramp is inverted, so 0.1 s elapsed gives 1 - 0.4 = 0.6 and 0.3 s gives -0.2, which
		// is clamped to 0 below.
		alphaPozadineTimesUp  					= 1 - alphaPozadineTimesUp;
		if (alphaPozadineTimesUp < 0.0f)
		{
			alphaPozadineTimesUp 				= 0.0f;
		}
		
		// Equal to the clamped alpha, and it becomes the alpha channel of the renderer colours.
		float 	alphaPozadineTimesUpBezGranica	= alphaPozadineTimesUp;

		// Zaustavljanje fejdovanja prozora nakon slabljenja od: 0.25 sekudni
		// Ako je timeOfAnimationTimesUp > 0.25f, pozadinaTimesUp je u potpunosti nevidljiva na sceni i animationComplete je postavljen na true
		if (timeOfAnimationTimesUp > 0.25f)
		{
			// As in the fade-in, completion requires the timer to pass 0.25 strictly. The objects
			// are already fully transparent on the frame when this becomes true.
			animationComplete					= true;
		}

		// RGB falls together with alpha, darkening the backgrounds and button toward transparent
		// black.
		timesUpPozadina.GetComponent<Renderer>().material.color 							= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);				// Pozadina Try Again
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);
		timesUpTryAgain.GetComponent<Renderer>().material.color 							= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);				// Try Again dugme
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUp, alphaPozadineTimesUpBezGranica);
		
		
		// Fade-out prvog texta: time's-up u meniju u levelu u menijeULevelu
		float	crvenaTimesUp6  		= zavrsniColorNaslov.r * alphaPozadineTimesUp;
		// The title colour scales down toward (0, 0, 0, 0) in every channel as the ramp goes from
		// 1 to 0.
		float	zelenaTimesUp6 			= zavrsniColorNaslov.g * alphaPozadineTimesUp;
		float	plavaTimesUp6 			= zavrsniColorNaslov.b * alphaPozadineTimesUp;
		float	alphaTimesUp6 			= zavrsniColorNaslov.a * alphaPozadineTimesUp;
		Color	bojaOcenaTimesUp6 		= new Color(crvenaTimesUp6, zelenaTimesUp6, plavaTimesUp6, alphaTimesUp6);
		
		// Title slot 0 uses the title colour, in both the visible and the hidden-location arrays.
		textUMeniju[0].GetComponent<Text>().color 											= bojaOcenaTimesUp6;
		textUMenijuSkrivenaLokacija[0].GetComponent<Text>().color 							= bojaOcenaTimesUp6;
		
		// Fade-out ostalih textova u meniju
		for (int ddd = 1; ddd < 10; ddd++)
		{
			// Body texts 1..9 fade with the body colour, using the same ramp value as the
			// backgrounds.
			crvenaTimesUp6  		= zavrsniKolorText.r * alphaPozadineTimesUp;
			zelenaTimesUp6 			= zavrsniKolorText.g * alphaPozadineTimesUp;
			plavaTimesUp6 			= zavrsniKolorText.b * alphaPozadineTimesUp;
			alphaTimesUp6 			= zavrsniKolorText.a * alphaPozadineTimesUp;
			bojaOcenaTimesUp6 		= new Color(crvenaTimesUp6, zelenaTimesUp6, plavaTimesUp6, alphaTimesUp6);
			
			// Each menu text and its twin receive identical colours on every frame.
			textUMeniju[ddd].GetComponent<Text>().color 									= bojaOcenaTimesUp6;
			textUMenijuSkrivenaLokacija[ddd].GetComponent<Text>().color 					= bojaOcenaTimesUp6;
		}

		// Returns true only after the ramp has fully elapsed. The objects stay active; hiding them
		// is left to DeaktivirajTimesUp.
		return animationComplete;
	}



	// Aktivira se pozadina i svi ostali GameObjects kao i Text-ovi koji se ispisuju pre animacija time's-up
	// Metoda prima stringove kojima se ispisuju texstovi
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{

		// The background and the try-again button are enabled in pairs, the visible object plus
		// its hidden-location copy, matching the pairs the fade methods colour.
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);

		// The menu image and its hidden copy are switched on alongside the time's-up objects.
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		// stringoviZaTimesUp must contain at least ten strings. Entry d goes to text slot d in
		// both arrays, so entry 0 becomes the title.
		for (int d = 0; d < 10; d++)
		{
			textUMeniju[d].GetComponent<Text>().text								= stringoviZaTimesUp[d];
			textUMenijuSkrivenaLokacija[d].GetComponent<Text>().text				= stringoviZaTimesUp[d];

			// Only slot 0 gets the title font size; slots 1..9 all share fontSizeText.
			if (d == 0)
			{
				textUMeniju[d].GetComponent<Text>().fontSize						= fontSizeNaslov;
				textUMenijuSkrivenaLokacija[d].GetComponent<Text>().fontSize		= fontSizeNaslov;
			}
			else
			{
				// Body slots 1..9 all receive the same size regardless of how many strings are
				// actually non-empty.
				textUMeniju[d].GetComponent<Text>().fontSize						= fontSizeText;
				textUMenijuSkrivenaLokacija[d].GetComponent<Text>().fontSize		= fontSizeText;
			}
		}
		// In the time's-up layout, slot 0 sits at y 200, slot 1 at the row given by
		// TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, and slots 2..4 at 60, -20 and -80. All of them are
		// centred at x 0 with z 1.
		textUMeniju[0].transform.localPosition											= new Vector3(  0.0f, 200.0f,  1.0f);
		textUMeniju[1].transform.localPosition											= new Vector3(  0.0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y,  1.0f);
		textUMeniju[2].transform.localPosition											= new Vector3(  0.0f,  60.0f,  1.0f);
		textUMeniju[3].transform.localPosition											= new Vector3(  0.0f, -20.0f,  1.0f);
		textUMeniju[4].transform.localPosition											= new Vector3(  0.0f, -80.0f,  1.0f);
		// Slots 5..9 are not part of this layout and are parked at the origin.
		textUMeniju[5].transform.localPosition											= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[6].transform.localPosition											= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[7].transform.localPosition											= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[8].transform.localPosition											= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[9].transform.localPosition											= new Vector3(  0.0f,   0.0f,  1.0f);

		// Each hidden-location copy keeps the same layout as the visible one, but is shifted by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y. For example, the title ends up at y = 200
		// minus that constant.
		textUMenijuSkrivenaLokacija[0].transform.localPosition							= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,  1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition							= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,  1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition							= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,  60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,  1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition							= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,  1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition							= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,  1.0f);
		// Hidden slots 5..9 are set to (0, 0, 1) without the hidden-location offset.
		textUMenijuSkrivenaLokacija[5].transform.localPosition							= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition							= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition							= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition							= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition							= new Vector3(  0.0f,   0.0f,  1.0f);


	}



	// Deaktivira se pozadina i svi ostali GameObjects kao i Text-ovi koji se ispisuju pre animacija time's-up
	public void DeaktivirajTimesUp()
	{
		
		// Only the active state is changed here. Colours and texts keep whatever values the last
		// fade left, so ZatamniTimesUp is what resets them.
		timesUpPozadina.SetActive(false);
		timesUpPozadinaSkrivenaLokacija.SetActive(false);
		timesUpTryAgain.SetActive(false);
		timesUpTryAgainSkrivenaLokacija.SetActive(false);

		// The menu image pair is turned off as well. AktivirajLevelFinished also switches this
		// pair on, so both screens use it.
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}


	// Zatamnjivanje Time's-Up
	// Zatamnjivanje elemenata u times-Up
	public void ZatamniTimesUp()
	{
		// Setting every channel to zero leaves the objects fully transparent. The next fade-in
		// then starts from nothing instead of flashing the previous colour for a frame.
		timesUpPozadina.GetComponent<Renderer>().material.color 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color 			= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color 			= new Color (0.0f, 0.0f, 0.0f, 0.0f);

		// All ten slots are cleared, title included, in both arrays.
		for (int ddd = 0; ddd < 10; ddd++)
		{
			textUMeniju[ddd].GetComponent<Text>().color 									= new Color (0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[ddd].GetComponent<Text>().color 					= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}



	// Mouse preko dugmeta Level Finished Continue
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
	{
		// The default is false, so any object other than the continue button leaves the sprite
		// untouched and reports no hover.
		bool mouseOverLevelFinished 									= false;
		// The hit object is compared by reference with the continue button object, so only that
		// exact object counts.
		if (levelFinishedContinue == pogodjeniObjekat)
		{
			// The hover look is taken from the sprite of pattern object 1, which means
			// mustraLevelFinishedContinue must hold at least two entries.
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite 	= mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverLevelFinished											= true;
		}
		return mouseOverLevelFinished;
	}



	// Mouse se ne nalazi preko dugmeta Level Finished Continue
	public void MouseNotOverLevelFinished()
	{
		// The normal sprite from pattern object 0 is restored unconditionally, whatever object is
		// under the mouse. Calling this when no button was highlighted is harmless.
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite			= mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}



	// U slucaju navigacije pritiskom na dugme Level Finished Continue
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
	{
		// Returns 1 when the hit object is the continue button and 0 for anything else, including
		// a null hit.
		int PritisnutoLevelFinished										= 0;
		if (levelFinishedContinue == pogodjeniObjekat)
		{
			PritisnutoLevelFinished										= 1;
		}
		return PritisnutoLevelFinished;
	}




	// Animacije scene na kraju levela kada je igrac uspesno dovrsio level

	// Postavljanje timeOfAnimationLevelFinished = 0.0f u metodi u kojoj se pocinje sa animacijama prelaska na glavni ekran
	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		// Must be called before each level-finished ramp. LevelFadeInLevelFinished,
		// LevelFadeInLevelFinishedContinueButton and LevelFadeOutLevelFinished all add to this one
		// timer and only finish once it passes 0.25.
		timeOfAnimationLevelFinished									= 0.0f;
	}


	// Fade in animacija pozadine, ghost zvezdica, texta level completed i textova u meniju
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// Fade-in koordinate za pozadinu
		bool	animationComplete 		= false;
		// This uses the same quarter-second ramp as the time's-up fades.
		float   slabljenje 				= 0.25f;
		
		// Accumulates frame time into the shared level-finished timer, so it depends on
		// SetTimeOfAnimationLevelFinishedToZero having been called first.
		timeOfAnimationLevelFinished	= timeOfAnimationLevelFinished + Time.deltaTime;
		// 0.05 s elapsed gives an alpha of 0.2. The value is clamped to 1 once the timer passes
		// 0.25 s.
		float	alphaPozadineLevelFinished   = timeOfAnimationLevelFinished / slabljenje;
		if (alphaPozadineLevelFinished > 1)
		{
			alphaPozadineLevelFinished = 1;
		}
		
		float alphaPozadineLevelFinishedBezGranica	= alphaPozadineLevelFinished;
		
		// Zaustavljanje fejdovanja prozora nakon slabljenja od: 0.25 sekudni
		// Ako je timeOfAnimationLevelFinished > 0.25f, animationComplete je postavljen na true
		if (timeOfAnimationLevelFinished > 0.25f)
		{
			// The result becomes true on the first frame where the timer exceeds 0.25, one frame
			// after full alpha is first reached in the case where the timer hits 0.25 exactly.
			animationComplete = true;
		}

		
		// Pokazivanje pozadine na sceni
		levelFinishedPozadina.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		// Only the ghost stars fade in here, not zvezdica1Velika to zvezdica3Velika, and the
		// level-completed text is tinted with the same grey-to-white ramp as the background.
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		textLevelCompleted.GetComponent<Text>().color 							= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		
		
		// Fade-in prvog texta u meniju u levelu u menijeULevelu
		float	crvenaLevelFinished6  		= zavrsniColorNaslov.r * alphaPozadineLevelFinished;
		// Unlike the time's-up version, alpha here is multiplied by the separately held copy of
		// the ramp. The two values are always equal, so the result is the same scaled colour.
		float	zelenaLevelFinished6 		= zavrsniColorNaslov.g * alphaPozadineLevelFinished;
		float	plavaLevelFinished6 		= zavrsniColorNaslov.b * alphaPozadineLevelFinished;
		float	alphaLevelFinished6 		= zavrsniColorNaslov.a * alphaPozadineLevelFinishedBezGranica;
		Color	bojaOcenaLevelFinished6 	= new Color(crvenaLevelFinished6, zelenaLevelFinished6, plavaLevelFinished6, alphaLevelFinished6);
		
		// The title slot takes the title colour, in both the visible and the hidden-location
		// arrays.
		textUMeniju[0].GetComponent<Text>().color 								= bojaOcenaLevelFinished6;
		textUMenijuSkrivenaLokacija[0].GetComponent<Text>().color 				= bojaOcenaLevelFinished6;
		
		// Fade-in ostalih textova u meniju
		for (int ddd = 1; ddd < 10; ddd++)
		{
			// Body slots 1..9 take the body colour scaled by the ramp. For example, (0.8, 0.8,
			// 0.8, 1) at 0.5 becomes (0.4, 0.4, 0.4, 0.5).
			crvenaLevelFinished6  		= zavrsniKolorText.r * alphaPozadineLevelFinished;
			zelenaLevelFinished6 		= zavrsniKolorText.g * alphaPozadineLevelFinished;
			plavaLevelFinished6 		= zavrsniKolorText.b * alphaPozadineLevelFinished;
			alphaLevelFinished6 		= zavrsniKolorText.a * alphaPozadineLevelFinishedBezGranica;
			bojaOcenaLevelFinished6 	= new Color(crvenaLevelFinished6, zelenaLevelFinished6, plavaLevelFinished6, alphaLevelFinished6);
			
			textUMeniju[ddd].GetComponent<Text>().color 						= bojaOcenaLevelFinished6;
			textUMenijuSkrivenaLokacija[ddd].GetComponent<Text>().color 		= bojaOcenaLevelFinished6;
		}
		
		// The caller advances its state once this returns true.
		return animationComplete;
	}
	
	
	
	
	// Fade in animacija dugmeta Level Finished Continue
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		// Fade-in koordinate za pozadinu
		bool	animationComplete 				= false;
		// This is a separate ramp for the continue button alone, but it reads the same
		// level-finished timer. The timer must be zeroed again after the main fade-in, or the
		// button would appear at full alpha immediately.
		float   slabljenje 						= 0.25f;
		
		// Frame time is added to the shared timer just as in the other level-finished fades.
		timeOfAnimationLevelFinished			= timeOfAnimationLevelFinished + Time.deltaTime;
		// Worked example: 0.2 s elapsed gives 0.8, and anything past 0.25 s clamps to 1.
		float	alphaPozadineLevelFinished   	= timeOfAnimationLevelFinished / slabljenje;
		if (alphaPozadineLevelFinished > 1)
		{
			alphaPozadineLevelFinished = 1;
		}
		
		float alphaPozadineLevelFinishedBezGranica	= alphaPozadineLevelFinished;
		
		// Zaustavljanje fejdovanja prozora nakon slabljenja od: 0.25 sekudni
		// Ako je timeOfAnimationLevelFinished > 0.25f, animationComplete je postavljen na true
		if (timeOfAnimationLevelFinished > 0.25f)
		{
			// Completion follows the same strict greater-than rule as the other ramps.
			animationComplete = true;
		}
		
		// Only the button renderer is changed here. The menu texts keep the colours set by
		// LevelFadeInLevelFinished.
		levelFinishedContinue.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);		// Sama pozadina dugmeta (LevelFinishedContinue)

		return animationComplete;
	}



	// Fade out animacija za povratak na glavni ekran iz LevelFinished
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		// This fade-out covers every level-finished object at once: the background, the solid and
		// ghost stars, the button, the completed text and all menu texts.
		bool	animationComplete 			= false;
		
		// Fade-out koordinate za pozadinu
		float   slabljenje 					= 0.25f;
		
		// The timer must be zeroed before this starts. If it carried over the 0.25+ s from a
		// fade-in, alpha would drop straight to 0 and completion would be reported on the first
		// frame.
		timeOfAnimationLevelFinished		= timeOfAnimationLevelFinished + Time.deltaTime;
		float	alphaPozadineLevelFinished   		= timeOfAnimationLevelFinished / slabljenje;
		// The ramp is inverted: 0.15 s gives 1 - 0.6 = 0.4.
		alphaPozadineLevelFinished  		= 1 - alphaPozadineLevelFinished;
		if (alphaPozadineLevelFinished < 0.0f)
		{
			// The clamp keeps alpha at 0 once the ramp has run out.
			alphaPozadineLevelFinished 		= 0.0f;
		}
		
		// A copy of the clamped alpha, used as the alpha channel below.
		float alphaPozadineLevelFinishedBezGranica	= alphaPozadineLevelFinished;
		
		// Zaustavljanje fejdovanja prozora nakon slabljenja od: 0.25 sekudni
		// Ako je timeOfAnimationLevelFinished > 0.25f, animationComplete je postavljen na true
		if (timeOfAnimationLevelFinished > 0.25f)
		{
			// Returns true only after the timer passes 0.25 s, by which point everything is drawn
			// fully transparent.
			animationComplete = true;
		}
		
		
		// Sakrivanje pozadine na sceni
		levelFinishedPozadina.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		// Both the solid stars and their ghosts are faded here, so both sets must be valid objects
		// even if the solid stars were never shown.
		zvezdica1Velika.GetComponent<Renderer>().material.color 				= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		zvezdica2Velika.GetComponent<Renderer>().material.color 				= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		zvezdica3Velika.GetComponent<Renderer>().material.color 				= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		// The continue button fades out with the rest of the screen on the same ramp.
		levelFinishedContinue.GetComponent<Renderer>().material.color 			= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);		// Sama pozadina dugmeta (LevelFinishedContinue)
		textLevelCompleted.GetComponent<Text>().color 							= new Color (alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinished, alphaPozadineLevelFinishedBezGranica);
		
		
		// Fade-out prvog texta u meniju u levelu u menijeULevelu
		float	crvenaLevelFinished6  		= zavrsniColorNaslov.r * alphaPozadineLevelFinished;
		// The title colour channels are scaled down in step with the background.
		float	zelenaLevelFinished6 		= zavrsniColorNaslov.g * alphaPozadineLevelFinished;
		float	plavaLevelFinished6 		= zavrsniColorNaslov.b * alphaPozadineLevelFinished;
		float	alphaLevelFinished6 		= zavrsniColorNaslov.a * alphaPozadineLevelFinishedBezGranica;
		Color	bojaOcenaLevelFinished6 	= new Color(crvenaLevelFinished6, zelenaLevelFinished6, plavaLevelFinished6, alphaLevelFinished6);
		
		// Slot 0 and its twin receive the scaled title colour.
		textUMeniju[0].GetComponent<Text>().color 								= bojaOcenaLevelFinished6;
		textUMenijuSkrivenaLokacija[0].GetComponent<Text>().color 				= bojaOcenaLevelFinished6;
		
		// Fade-out ostalih textova u meniju
		for (int ddd = 1; ddd < 10; ddd++)
		{
			// Body slots 1..9 fade with the body colour on the same ramp.
			crvenaLevelFinished6  		= zavrsniKolorText.r * alphaPozadineLevelFinished;
			zelenaLevelFinished6 		= zavrsniKolorText.g * alphaPozadineLevelFinished;
			plavaLevelFinished6 		= zavrsniKolorText.b * alphaPozadineLevelFinished;
			alphaLevelFinished6 		= zavrsniKolorText.a * alphaPozadineLevelFinishedBezGranica;
			bojaOcenaLevelFinished6 	= new Color(crvenaLevelFinished6, zelenaLevelFinished6, plavaLevelFinished6, alphaLevelFinished6);
			
			// Both arrays of texts are updated together so the two copies never differ.
			textUMeniju[ddd].GetComponent<Text>().color 						= bojaOcenaLevelFinished6;
			textUMenijuSkrivenaLokacija[ddd].GetComponent<Text>().color 		= bojaOcenaLevelFinished6;
		}
		
		// The objects stay active after the fade; DeaktivirajLevelFinished is the step that hides
		// them.
		return animationComplete;
	}


	// Aktivira se pozadina i svi objekti i Text-ovi
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		
		// This enables the background, the button and the ghost stars. The solid stars and the
		// score/time stars are not switched on here.
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		// The completed text is reset to "0" each time the screen opens, so any value from a
		// previous run is cleared.
		textLevelCompleted.text													= "0";
		// The image behind the completed text and the menu image pair are enabled with the screen.
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);


		// stringoviZaLevelFinished needs at least ten entries. Entry 0 becomes the title and
		// entries 1..9 become body slots, in both arrays.
		for (int d = 0; d < 10; d++)
		{
			textUMeniju[d].GetComponent<Text>().text							= stringoviZaLevelFinished[d];
			textUMenijuSkrivenaLokacija[d].GetComponent<Text>().text			= stringoviZaLevelFinished[d];
			
			// The same size rule as on the time's-up screen: title size for slot 0, text size for
			// the rest.
			if (d == 0)
			{
				textUMeniju[d].GetComponent<Text>().fontSize					= fontSizeNaslov;
				textUMenijuSkrivenaLokacija[d].GetComponent<Text>().fontSize	= fontSizeNaslov;
			}
			else
			{
				textUMeniju[d].GetComponent<Text>().fontSize					= fontSizeText;
				textUMenijuSkrivenaLokacija[d].GetComponent<Text>().fontSize	= fontSizeText;
			}
		}
		// The level-finished layout uses only two slots: the title at (0, 200) and slot 1 at
		// (-160, 115). Slots 2..9 are parked at the origin.
		textUMeniju[0].transform.localPosition									= new Vector3(  0.0f, 200.0f,  1.0f);
		textUMeniju[1].transform.localPosition									= new Vector3(-160.0f, 115.0f,  1.0f);
		textUMeniju[2].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[3].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[4].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[5].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[6].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[7].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[8].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMeniju[9].transform.localPosition									= new Vector3(  0.0f,   0.0f,  1.0f);

		// The hidden copies reuse the same offsets. For example, slot 1 goes to x =
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160 and y = 115 -
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		textUMenijuSkrivenaLokacija[0].transform.localPosition					= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,  1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition					= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160.0f, 115.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,  1.0f);
		// Hidden slots 2..9 are placed at (0, 0, 1) with no hidden-location offset.
		textUMenijuSkrivenaLokacija[2].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition					= new Vector3(  0.0f,   0.0f,  1.0f);


	}
	
	
	
	// Deaktivira se pozadina i svi objekti i Text-ovi
	public void DeaktivirajLevelFinished()
	{
		
		// Every star object is hidden, solid and ghost alike, including ones that
		// AktivirajLevelFinished did not enable, so the screen is fully cleared regardless of how
		// far the star animation got.
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		// zvezdicaScore must be at least MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED long, or the
		// loop throws before the remaining objects are hidden.
		for (int zvezdice = 0; zvezdice < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; zvezdice++)
		{
			zvezdicaScore[zvezdice].SetActive(false);
		}
		// In the same way, zvezdicaTime must be at least MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED
		// long.
		for (int zvezdicee = 0; zvezdicee < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; zvezdicee++)
		{
			zvezdicaTime[zvezdicee].SetActive(false);
		}
		// The text image and the shared menu image pair are turned off last.
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	
	
	
	// Zatamnjivanje elemenata u level finished u scenama kada dolazi do prelaska iz ove u istu scenu
	public void ZatamniLevelFinished()
	{
		// Every renderer and text on the level-finished screen is set to transparent black, so the
		// next fade-in starts from zero.
		levelFinishedPozadina.GetComponent<Renderer>().material.color 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1Velika.GetComponent<Renderer>().material.color 								= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer>().material.color 								= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer>().material.color 								= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		textLevelCompleted.GetComponent<Text>().color 				 							= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		
		// All ten menu slots in both arrays are cleared as well.
		for (int ddd = 0; ddd < 10; ddd++)
		{
			textUMeniju[ddd].GetComponent<Text>().color 										= new Color (0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[ddd].GetComponent<Text>().color 						= new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}



	// Postavljanje pocetnih vrednosti promenljivih koje se koriste za animacije zvezdica u LevelFinished
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		// The score-side animation starts as running and the time-side one as stopped, so the
		// score transfer is set up to run first.
		animiranjeUTokuIzScore													= true;
		animiranjeUTokuIzTime													= false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena						= 0.0f;
		// The displayed score starts at the player's current points and the displayed time at the
		// remaining time, while the level-completed total starts at 0.
		brojPoenaKojiSePrikazujuUScore											= currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime												= currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted											= 0;
		// Points from relaxed mode are simply the current points. Points from timed mode start at
		// 0 and are set only below.
		brojPoenaIgracaLevelCompletedIzRelaxedMode								= currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode								= 0;

		// U timed modu svaka preostala sekunda donosi 15 poena
		if (currentPlayerTimedRelaxedMode == 0)
		{
			// In timed mode (currentPlayerTimedRelaxedMode == 0), each remaining second is worth
			// 15 points. For example, 20 seconds left gives 300 points; in any other mode this
			// stays 0.
			brojPoenaIgracaLevelCompletedIzTimedMode							= currentPlayerPreostaloVreme * 15;
		}

		// The transfer counters and last-dropped-star indices go back to 0, so a new run does not
		// continue from the previous one.
		ukupanPrebaceniBrojPoena												= 0;
		indexZaCekanje															= 0;
		indexPoslednjeIspusteneZvezdiceScore									= 0;
		indexPoslednjeIspusteneZvezdiceTime										= 0;

		// The per-frame wait buffers, up to MAX_BROJ_FREJMOVA_ZA_CEKANJE entries, are cleared: no
		// wait time, no wait in progress, no points queued.
		for (int frejm = 0; frejm < MAX_BROJ_FREJMOVA_ZA_CEKANJE; frejm++)
		{
			vremeCekanjaZaPrikazPoena[frejm]									= 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[frejm]								= false;
			brojPoenaKojiPrebacujemoUFrame[frejm]								= 0;
		}

		// Pocetne vrednosti zvezdica iz score prozora
		for (int zvezdice = 0; zvezdice < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; zvezdice++)
		{
			// Every score star starts idle and opaque, with a zeroed timer and a start position at
			// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y 544.
			animacijaUTokuScoreLevelCompleted[zvezdice]							= false;
			alphaZvezdiceIzScore[zvezdice]										= 1.0f;
			timeOfAnimationZvezdicaIzScore[zvezdice]							= 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[zvezdice]				= POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[zvezdice]				= 544.0f;
		}

		// Only the first score star is made visible and marked as animating, with its target at
		// ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X and y -40. The other stars wait until later.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0]									= true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime							= 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0]							= ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0]							= -40.0f;

		// Pocetne vrednosti zvezdica iz time prozora
		for (int zvezdicee = 0; zvezdicee < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; zvezdicee++)
		{
			// The time-star arrays are reset with the score-star count as their loop bound, so
			// they must be at least that long. Each time star starts idle and opaque at (697,
			// 544).
			animacijaUTokuTimeLevelCompleted[zvezdicee]							= false;
			alphaZvezdiceIzTime[zvezdicee]										= 1.0f;
			timeOfAnimationZvezdicaIzTime[zvezdicee]							= 0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[zvezdicee]				= 697.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[zvezdicee]				= 544.0f;
		}
	}



}
