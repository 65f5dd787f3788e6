/*
 * Runs the two end-of-level overlays, "times up" and "level completed", and seeds the state for
 * the level-completed star and points animation. Each overlay follows the same cycle: activate its
 * objects, fill the ten text slots with strings and font sizes, zero their colors, then fade in
 * frame by frame, and later fade out and deactivate. Every fade adds Time.deltaTime to one shared
 * timer field and returns true once more than 0.25 seconds have built up. The caller must reset
 * that timer to zero before each fade; SetTimeOfAnimationLevelFinishedToZero does this for the
 * level-completed timer. Each text slot and the times-up background exist twice, once normally and
 * once at the hidden location, and both copies always get the same text and color.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour
{
	// Ovo je konstanta za efekat skrivanja i pojavljivanja ekrana level complete / times up


// Informacije o trenutnom korisniku  -------------------------------------------------------------------------  duzina: 8 linija



// Za TIMESUP  ------------------------------------------------------------------------------------------------  duzina: 20 linija


    public bool LevelFadeInTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText) {

        // pomString is the "done" flag returned to the caller. It stays false until the timer
        // passes 0.25 seconds.
        bool pomString;
		Color pomColor;
		float alpha;
        pomString = false;
        
	// Svi stringovi ("pozadina", "zadnje dugme" i "tekstovi u meniju") se odjednom pojavljuju
		
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		// Linear ramp over 0.25 seconds: with 0.1 s built up alpha is 0.4, and with 0.2 s it is
		// 0.8. The clamp keeps the last frame, which usually overshoots 0.25, at exactly 1.
		alpha = timeOfAnimationTimesUp/0.25f;
		if (alpha > 1f) { alpha = 1f; }
			
		// The test is strict, so at exactly 0.25 s one more frame is needed. On the frame that
		// returns true alpha has already been clamped to 1, so the caller stops on a fully visible
		// screen.
		if (timeOfAnimationTimesUp > 0.25f) { pomString = true; }
		
		// Svi stringovi se odjednom pojavljuju
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        // Renderer colors use alpha in all four channels, so the sprite brightens from black and
        // becomes opaque at the same time. At alpha 0.4 the color is (0.4, 0.4, 0.4, 0.4).
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
        // The title color is scaled channel by channel, including its own alpha. A title of (1, 0,
        // 0, 1) at alpha 0.5 becomes (0.5, 0, 0, 0.5), and at alpha 1 it is exactly
        // zavrsniColorNaslov.
        pomColor = new Color (zavrsniColorNaslov.r*alpha, zavrsniColorNaslov.g*alpha, zavrsniColorNaslov.b*alpha, zavrsniColorNaslov.a*alpha);
        textUMeniju[0].color = pomColor;
        textUMenijuSkrivenaLokacija[0].color = pomColor;
			
        // Slots 1 to 9 use the body text color. Both text arrays need at least ten entries, or
        // this loop throws.
        for (int i = 1; i < 10; i++) {
   
			// The value is the same for every i; it is just rebuilt on each pass.
			pomColor = new Color (zavrsniKolorText.r*alpha, zavrsniKolorText.g*alpha, zavrsniKolorText.b*alpha, zavrsniKolorText.a*alpha);
            textUMeniju[i].color = pomColor;
            textUMenijuSkrivenaLokacija[i].color = pomColor;
        }
		
        // The caller keeps calling this once per frame until it gets true.
        return pomString;
    } // kraj LevelFadeInTimesUp
    
// Za TIMESUP  ------------------------------------------------------------------------------------------------  duzina: 20 linija

    public bool LevelFadeOutTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText) {

        bool pomString;
		Color pomColor;
		float alpha;
        pomString = false;
        
	// Svi stringovi ("pozadina", "zadnje dugme" i "tekstovi u meniju") se polako gase
		
		timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
		// Mirror of the fade-in: alpha = 1 - t/0.25, so t = 0.1 gives 0.6 and t = 0.3 is clamped
		// to 0. It uses the same timeOfAnimationTimesUp as the fade-in. If the timer is not reset
		// after the fade-in, t is already above 0.25, alpha is 0 at once and true is returned on
		// the first frame.
		alpha = 1 - timeOfAnimationTimesUp/0.25f;
		if (alpha < 0f) { alpha = 0f; }
			
		// Same 0.25 s end test as the fade-in. Everything is already fully transparent when true
		// comes back.
		if (timeOfAnimationTimesUp > 0.25f) { pomString = true; }
		
		// Svi stringovi se odjednom sakrivaju
		
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
        pomColor = new Color (zavrsniColorNaslov.r*alpha, zavrsniColorNaslov.g*alpha, zavrsniColorNaslov.b*alpha, zavrsniColorNaslov.a*alpha);
        textUMeniju[0].color = pomColor;
        textUMenijuSkrivenaLokacija[0].color = pomColor;
			
        for (int i = 1; i < 10; i++) {
   
			pomColor = new Color (zavrsniKolorText.r*alpha, zavrsniKolorText.g*alpha, zavrsniKolorText.b*alpha, zavrsniKolorText.a*alpha);
            textUMeniju[i].color = pomColor;
            textUMenijuSkrivenaLokacija[i].color = pomColor;
        }
		
        return pomString;
    } // kraj LevelFadeOutTimesUp
    
// Za TIMESUP  ------------------------------------------------------------------------------------------------  duzina: 46 linija

    public void AktivirajTimesUp (string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {

		// Prvo aktiviraj sve "stringove" Times Up-a
        timesUpPozadina.SetActive(true);
        // The hidden-location background is switched on together with the visible one so the two
        // stay in step.
        timesUpPozadinaSkrivenaLokacija.SetActive(true);
        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);
		// slikaZaMenijeULevelu and its hidden copy are also switched on by AktivirajLevelFinished
		// and off by both deactivate methods.
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		

        // zatim promeni "stringove"
        for (int i = 0; i < 10; i++) {
            // stringoviZaTimesUp must have at least ten entries. Slot 0 is the title and slots 1
            // to 9 are body lines.
            textUMeniju[i].text =  stringoviZaTimesUp[i];
            textUMenijuSkrivenaLokacija[i].text =  stringoviZaTimesUp[i];
            
            // NASLOV
            if (i == 0) {
                // Only slot 0 gets the title font size; the other nine get fontSizeText.
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            // TEXT
            else {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }

        // Times-up layout: title at y 200, then rows at TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 60,
        // -20 and -80, all centred at x 0 and z 1.
        textUMeniju[0].transform.localPosition = new Vector3(0.00f, 200.00f, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(0.00f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(0.00f, 60.00f, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(0.00f, -20.00f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0.00f, -80.00f, 1f);

        // Slots 5 to 9 are not part of this layout, so they are parked at the local origin. They
        // still hold whatever strings were passed in.
        textUMeniju[5].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[6].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[7].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[8].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[9].transform.localPosition = new Vector3(0,0,1f);
		
        // Each hidden copy uses the hidden camera x and the visible y minus
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The title's hidden y is 200 minus that constant.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.00f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60.00f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20.00f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80.00f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

        // Unlike rows 0 to 4, the unused hidden slots are not moved to the hidden x or y. They sit
        // at the origin just like the visible ones.
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0,0,1f);

    } // kraj AktivirajTimesUp

// Za TIMESUP  ------------------------------------------------------------------------------------------------  duzina: 14 linija

    public void DeaktivirajTimesUp () {

		// Only these six objects are switched off. The text slots keep their active state, strings
		// and colors, so hiding the text relies on ZatamniTimesUp or a finished fade-out.
		timesUpPozadina.SetActive(false);

        timesUpPozadinaSkrivenaLokacija.SetActive(false);

        timesUpTryAgain.SetActive(false);

        timesUpTryAgainSkrivenaLokacija.SetActive(false);
		
		slikaZaMenijeULevelu.SetActive(false);
		
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
		
	} //  kraj DeaktivirajTimesUp

// Za TIMESUP  ------------------------------------------------------------------------------------------------  duzina: 22 linija

    public void ZatamniTimesUp () {
        // Sets everything to fully transparent black. This is the same state a fade-in starts from
        // at alpha 0 and a fade-out ends at.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		
        // All ten slots are cleared here, including the title in slot 0.
        for (int i = 0; i < 10; i++) {
            textUMeniju[i].color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        }

	} //  kraj ZatamniTimesUp
	
// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 4 linija

    public bool MouseOverLevelFinished (GameObject pogodjeniObjekat) {
	
        // Returns true only when the object under the mouse is the continue button. In that case
        // the button also switches to the sprite of template 1; any other object leaves the sprite
        // as it is.
        bool varijablaDaLiSmoKliknulinaMoguceUButtonRelease = false;
        if (levelFinishedContinue == pogodjeniObjekat) {
            // The sprite is copied from the SpriteRenderer of a template object in
            // mustraLevelFinishedContinue. That array needs at least two entries.
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            varijablaDaLiSmoKliknulinaMoguceUButtonRelease = true;
        }

        return varijablaDaLiSmoKliknulinaMoguceUButtonRelease;
    }

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 2 linija

	public void MouseNotOverLevelFinished () {
		// Restores the template 0 sprite every time, whether or not the hover sprite was showing.
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 6 linija

	public int PritisnutoDugmeLevelFinished (GameObject pogodjeniObjekat) {
	
        // Returns 1 when the continue button was pressed and 0 for anything else, including a null
        // object. Continue is the only button checked.
        int variablaDaLiSmoKliknulinaMoguceUButtonRelease = 0;
        if (levelFinishedContinue == pogodjeniObjekat) {
            variablaDaLiSmoKliknulinaMoguceUButtonRelease = 1;
        }

        return variablaDaLiSmoKliknulinaMoguceUButtonRelease;
	}

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 4 linija

	public void SetTimeOfAnimationLevelFinishedToZero () {
	
		// All three level-finished fades add to this one timer. It must be zeroed before each of
		// them, or the next fade starts part-way through or ends at once.
		timeOfAnimationLevelFinished = 0;

	} // Kraj SetTimeOfAnimationLevelFinishedToZero

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 39 linija

    public bool LevelFadeInLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText) {

        bool pomString;
		Color pomColor;
		float alpha;
        pomString = false;
        
	// Svi stringovi ("pozadina", "zadnje dugme" i "tekstovi u meniju") se odjednom pojavljuju

		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		// Same ramp as the times-up fade-in: 0.125 s gives alpha 0.5, and the value is clamped at
		// 1.
		alpha = timeOfAnimationLevelFinished/0.25f;
		if (alpha > 1f) { alpha = 1f; }
			
		if (timeOfAnimationLevelFinished > 0.25f) { pomString = true; }
		
		// Svi stringovi se odjednom pojavljuju
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        // The fade-in shows only the ghost stars. The solid stars and the continue button are not
        // faded in here, but LevelFadeOutLevelFinished does fade them out.
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
		// The level-completed text fades from transparent black to opaque white, not to a
		// passed-in color.
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alpha);

        // Title and body colors are scaled by alpha exactly as in the times-up fades.
        pomColor = new Color (zavrsniColorNaslov.r*alpha, zavrsniColorNaslov.g*alpha, zavrsniColorNaslov.b*alpha, zavrsniColorNaslov.a*alpha);
        textUMeniju[0].color = pomColor;
        textUMenijuSkrivenaLokacija[0].color = pomColor;
			
        for (int i = 1; i < 10; i++) {
   
			pomColor = new Color (zavrsniKolorText.r*alpha, zavrsniKolorText.g*alpha, zavrsniKolorText.b*alpha, zavrsniKolorText.a*alpha);
            textUMeniju[i].color = pomColor;
            textUMenijuSkrivenaLokacija[i].color = pomColor;
        }
		
        return pomString;
    } // kraj LevelFadeInLevelFinished

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 11 linija

    public bool LevelFadeInLevelFinishedContinueButton () {
	
		// Fades in only the continue button, reusing timeOfAnimationLevelFinished. It must be
		// reset after the main fade-in, or the button appears at once.
		bool pomString;
		float alpha;
        pomString = false;

		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		// With 0.05 s built up the button is at alpha 0.2. It is fully visible after the first
		// frame past 0.25 s.
		alpha = timeOfAnimationLevelFinished/0.25f;
		if (alpha > 1f) { alpha = 1f; }
			
		if (timeOfAnimationLevelFinished > 0.25f) { pomString = true; }

		// Continue dugme se javlja
		
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
        return pomString;
	} // kraj LevelFadeInLevelFinishedContinueButton

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 42 linija

    public bool LevelFadeOutLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText) {

        bool pomString;
		Color pomColor;
		float alpha;
        pomString = false;
        
	// Svi stringovi ("pozadina", "zadnje dugme" i "tekstovi u meniju") se polako gase

		timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
		// alpha = 1 - t/0.25, clamped at 0. This fade-out covers more objects than the fade-in
		// did.
		alpha = 1 - timeOfAnimationLevelFinished/0.25f;
		if (alpha < 0f) { alpha = 0f; }
			
		if (timeOfAnimationLevelFinished > 0.25f) { pomString = true; }
		
		// Svi stringovi se odjednom sakrivaju
		
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
		// Solid stars fade out here, although no fade in this class fades them in.
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
        // The continue button is faded here along with everything else, not on its own.
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
		
		// The level-completed text goes from white back to transparent black.
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alpha);

        pomColor = new Color (zavrsniColorNaslov.r*alpha, zavrsniColorNaslov.g*alpha, zavrsniColorNaslov.b*alpha, zavrsniColorNaslov.a*alpha);
        textUMeniju[0].color = pomColor;
        textUMenijuSkrivenaLokacija[0].color = pomColor;
			
        for (int i = 1; i < 10; i++) {
   
			pomColor = new Color (zavrsniKolorText.r*alpha, zavrsniKolorText.g*alpha, zavrsniKolorText.b*alpha, zavrsniKolorText.a*alpha);
            textUMeniju[i].color = pomColor;
            textUMenijuSkrivenaLokacija[i].color = pomColor;
        }
		
        return pomString;
    } // kraj LevelFadeOutLevelFinished

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 40 linija

    public void AktivirajLevelFinished (string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {

		// Prvo aktiviraj sve "stringove" Level complete-a
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);

        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

		// The counter text is reset to "0" each time the overlay is activated.
		textLevelCompleted.text = "0";
        
		slikaZaTextLevelCompleted.SetActive(true);
		
		// These are the same shared menu images used by the times-up overlay.
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        // zatim promeni "stringove"
        for (int i = 0; i < 10; i++) {
            // Needs at least ten strings, exactly as the times-up version does.
            textUMeniju[i].text =  stringoviZaLevelFinished[i];
            textUMenijuSkrivenaLokacija[i].text =  stringoviZaLevelFinished[i];
            
            // NASLOV
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            // TEXT
            else {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(0.00f, 200.00f, 1f);
        // Only the title and row 1 are laid out. Row 1 sits at (-160, 115) and slots 2 to 9 go to
        // the origin.
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[3].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[4].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[5].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[6].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[7].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[8].transform.localPosition = new Vector3(0,0,1f);
        textUMeniju[9].transform.localPosition = new Vector3(0,0,1f);
		
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200.00f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // The hidden row 1 keeps the same -160 x offset, applied to the hidden camera x, and its y
        // is 115 minus the hidden offset.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160f, 115f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0,0,1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0,0,1f);

    } // kraj AktivirajLevelFinished

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 31 linija

    public void DeaktivirajLevelFinished () {
	
		levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
	
        // Solid stars are switched off here even though AktivirajLevelFinished never switches them
        // on.
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
	
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // Sakrivamo sve zvezdice iz score-a
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i].SetActive(false);
        }
        // Sakrivamo sve zvezdice iz Time-a
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            // Does the same for the time stars, bounded by their own maximum.
            zvezdicaTime[i].SetActive(false);
        }
	
		// The text background and the shared menu images go off last.
		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);

	} //  kraj DeaktivirajLevelFinished

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 39 linija

    public void ZatamniLevelFinished () {
		// Sets every level-completed object to (0, 0, 0, 0), the starting point for
		// LevelFadeInLevelFinished.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);

		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		
		textLevelCompleted.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		
        for (int i = 0; i < 10; i++) {
            textUMeniju[i].color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        }
		
    } // kraj ZatamniLevelFinished

// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 53 linija

    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished () {
	
		// 1. Pomocne promenljive
		animiranjeUTokuIzScore = true;
		// The score stars animate first: the score phase is on and the time phase is off.
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		// The displayed counters start from the player's current points and remaining time.
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		// Relaxed-mode points are the current points, and the timed-mode bonus starts at 0.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		// Ovde se dobija broj poena kada se zavrsi level u timed modu
		if (currentPlayerTimedRelaxedMode == 0) {
			// Only when currentPlayerTimedRelaxedMode is 0 is the remaining time turned into
			// points at 15 per unit. For example, 20 units left gives 300.
			brojPoenaIgracaLevelCompletedIzTimedMode = (currentPlayerPreostaloVreme * 15); 
		}
		ukupanPrebaceniBrojPoena = 0;
		// indexZaCekanje and both last-released-star indexes restart at 0 for a new run.
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		// Clears every per-frame wait slot up to MAX_BROJ_FREJMOVA_ZA_CEKANJE: wait time 0, not
		// waiting, 0 points queued.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena[i] = 0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}

        // 2. Proveri zvezdice iz "score-a"
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            // Every score star is reset: not animating, fully opaque, timer 0, and placed at start
            // position (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }
		
		// "Pustanje" prve zvezdice iz "skora"
		zvezdicaScore[0].SetActive(true);
		// The first score star is started immediately: it is made active, flagged as animating,
		// and given target (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40).
		animacijaUTokuScoreLevelCompleted[0] = true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = (0.1f);
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;
		
        // 3. Zvezdice iz "time-a"
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            // Time stars are reset the same way but start at (697, 544). None of them is started
            // here.
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }
		
	} // kraj PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished
	

	
	


	

	
	
	
	

	
	


	// Za LEVEL COMPLETED  ----------------------------------------------------------------------------------------  duzina: 7 linija


}
