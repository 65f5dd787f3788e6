/*
 * Runs the two end-of-level overlays of Level05: a "times up" panel and a "level finished" panel.
 * The Aktiviraj methods switch on the panel objects and fill ten text slots (slot 0 is the title,
 * slots 1–9 are lines) in two arrays: a visible set and a second set placed relative to
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The Zatamni
 * methods make everything transparent black. The fade methods are called once per frame and report
 * completion after 0.25 s; each panel's fades share one timer, which the fades never reset
 * themselves. The last method seeds the counters and star arrays that the level-completed score
 * animation reads.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour {

	/// <summary>
	/// Runs one frame of the 0.25 s times-up fade-in. timeOfAnimationTimesUp grows by the frame
	/// time and alpha is its share of 0.25, clamped to 1. For example, after 0.1 s alpha is 0.4. At
	/// that point the sprites are grey 0.4 with alpha 0.4, and the texts carry 40% of each channel
	/// of their target colours. Returns true once the timer passes 0.25 s, so the caller keeps
	/// calling until then.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool xxx = false;
		timeOfAnimationTimesUp += Time.deltaTime;
		float alpha = (timeOfAnimationTimesUp / 0.25f);  
		if(alpha > 1f) alpha = 1f;
		float alpha2 = alpha;  
		// The test is strictly greater than 0.25, so a frame that lands exactly on 0.25 already
		// shows alpha 1 but still reports not done; completion comes one frame later.
		if(timeOfAnimationTimesUp > 0.25f) xxx = true;     	
		// All four channels get the same value, so the sprites go from black and transparent to
		// their own texture colours, darkening as well as fading.
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		float xxr = zavrsniColorNaslov.r * alpha;
		float xxg = zavrsniColorNaslov.g * alpha;
		float xxb = zavrsniColorNaslov.b * alpha;
		float xxa = zavrsniColorNaslov.a * alpha;
		// Slot 0 takes the title colour and slots 1–9 take the line colour. Both text arrays
		// therefore need at least ten entries, or the loop throws.
		textUMeniju[0].color = new Color(xxr, xxg, xxb, xxa);
		textUMenijuSkrivenaLokacija[0].color = new Color(xxr, xxg, xxb, xxa);
		for (int xxi = 1; xxi < 10; xxi++) {
			xxr = zavrsniKolorText.r * alpha;
			xxg = zavrsniKolorText.g * alpha;
			xxb = zavrsniKolorText.b * alpha;
			xxa = zavrsniKolorText.a * alpha; 
			textUMeniju[xxi].color = new Color(xxr, xxg, xxb, xxa); 
			textUMenijuSkrivenaLokacija[xxi].color = new Color(xxr, xxg, xxb, xxa); 
		}
		return xxx;
	}

	/// <summary>
	/// Mirror of the fade-in: alpha = 1 − t/0.25, clamped at 0, so at 0.1 s alpha is 0.6. Because
	/// alpha is computed from the timer alone, the timer must be near zero when this starts.
	/// Otherwise the first frame jumps straight to a partly or fully faded state.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool xxx = false;
		timeOfAnimationTimesUp += Time.deltaTime;
		float alpha = 1f - (timeOfAnimationTimesUp / 0.25f);  
		if(alpha < 0f) alpha = 0f;
		float alpha2 = alpha;  
		if(timeOfAnimationTimesUp > 0.25f) xxx = true;     	
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		float xxr = zavrsniColorNaslov.r * alpha;
		float xxg = zavrsniColorNaslov.g * alpha;
		float xxb = zavrsniColorNaslov.b * alpha;
		float xxa = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color(xxr, xxg, xxb, xxa);
		textUMenijuSkrivenaLokacija[0].color = new Color(xxr, xxg, xxb, xxa);
		for (int xxi = 1; xxi < 10; xxi++) {
			xxr = zavrsniKolorText.r * alpha;
			xxg = zavrsniKolorText.g * alpha;
			xxb = zavrsniKolorText.b * alpha;
			xxa = zavrsniKolorText.a * alpha; 
			textUMeniju[xxi].color = new Color(xxr, xxg, xxb, xxa); 
			textUMenijuSkrivenaLokacija[xxi].color = new Color(xxr, xxg, xxb, xxa); 
		}
		return xxx;
	}

	/// <summary>
	/// Shows the times-up panel with stringoviZaTimesUp. The array needs at least ten entries,
	/// since every slot is written even if only rows 0–4 are placed on screen. The title slot gets
	/// fontSizeNaslov and the other slots get fontSizeText.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
		timesUpPozadina.SetActive(true);
		timesUpPozadinaSkrivenaLokacija.SetActive(true);
		timesUpTryAgain.SetActive(true);
		timesUpTryAgainSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaTimesUp[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];
			if(i == 0) { textUMeniju[i].fontSize = fontSizeNaslov; textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov; }
			else { textUMeniju[i].fontSize = fontSizeText; textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText; }
		}
		// Visible layout: the title at y 200, row 1 at TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, and
		// rows 2–4 at 60, −20 and −80. Rows 5–9 are parked at the origin and still hold whatever
		// strings were passed.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200f, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, 60f, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, -20f, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, -80f, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0f, 1);
		// The second copy uses the same y values shifted down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, at x POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. For
		// example, its title sits at y 200 − KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Rows 5–9 go to
		// (0, 0), not to the offset x.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0f, 1);
	}

	/// <summary>
	/// Hides only the panel objects. Text contents and colours in textUMeniju stay as they were
	/// until the next Aktiviraj or Zatamni call.
	/// </summary>
	public void DeaktivirajTimesUp() {
		timesUpPozadina.SetActive(false);
		timesUpPozadinaSkrivenaLokacija.SetActive(false);
		timesUpTryAgain.SetActive(false);
		timesUpTryAgainSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}

	/// <summary>
	/// Sets every times-up element to transparent black. The fade-in rebuilds all these colours
	/// from the timer each frame, so this only fixes the look before the fade's first frame.
	/// </summary>
	public void ZatamniTimesUp() {
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		for (int xxi = 0; xxi < 10; xxi++) {
			textUMeniju[xxi].color = new Color(0f, 0f, 0f, 0f); 
			textUMenijuSkrivenaLokacija[xxi].color = new Color(0f, 0f, 0f, 0f); 
		}
	}

	/// <summary>
	/// Hover check for the level-finished screen. If the hit object is the continue button, its
	/// sprite is swapped to the one on mustraLevelFinishedContinue[1] and true is returned. Any
	/// other object leaves the sprite untouched; restoring it is MouseNotOverLevelFinished's job,
	/// using index 0.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat) {
		bool xxy = false;
		if(levelFinishedContinue == pogodjeniObjekat) {      
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			xxy = true;
		}
		return xxy;
	}

	public void MouseNotOverLevelFinished() {
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the pressed object is the continue button and 0 for anything else, including
	/// null.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat) {
		int xxy = 0;
		if(levelFinishedContinue == pogodjeniObjekat) xxy = 1;   
		return xxy;
	}

	/// <summary>
	/// The level-finished fade-in, the continue-button fade-in and the fade-out all advance this
	/// one timer, so it must be zeroed before each of them.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero() {
		timeOfAnimationLevelFinished = 0f;
	}

	/// <summary>
	/// Level-finished fade-in, using the same 0.25 s ramp as the times-up fade. It brightens the
	/// background, the three ghost stars, textLevelCompleted (towards white) and the ten text
	/// slots. The real big stars and the continue button are not touched here; the button has its
	/// own fade below.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool xxx = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float alpha = (timeOfAnimationLevelFinished / 0.25f);  
		if(alpha > 1f) alpha = 1f;
		float alpha2 = alpha;  
		if(timeOfAnimationLevelFinished > 0.25f) xxx = true;     	
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2); zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2); zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alpha2);
		float xxr = zavrsniColorNaslov.r * alpha;
		float xxg = zavrsniColorNaslov.g * alpha;
		float xxb = zavrsniColorNaslov.b * alpha;
		float xxa = zavrsniColorNaslov.a * alpha2;
		textUMeniju[0].color = new Color(xxr, xxg, xxb, xxa); textUMenijuSkrivenaLokacija[0].color = new Color(xxr, xxg, xxb, xxa);
		for (int xxi = 1; xxi < 10; xxi++) {
			xxr = zavrsniKolorText.r * alpha;
			xxg = zavrsniKolorText.g * alpha;
			xxb = zavrsniKolorText.b * alpha;
			xxa = zavrsniKolorText.a * alpha2; 
			textUMeniju[xxi].color = new Color(xxr, xxg, xxb, xxa); textUMenijuSkrivenaLokacija[xxi].color = new Color(xxr, xxg, xxb, xxa);
		}
		return xxx;
	}

	/// <summary>
	/// Fades in only the continue button. It reads the shared level-finished timer, so if that
	/// timer was not reset after the panel fade-in, the first call already gives alpha 1 and
	/// returns true.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton() {
		bool xxx = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float alpha = (timeOfAnimationLevelFinished / 0.25f);  
		if(alpha > 1f) alpha = 1f;
		float alpha2 = alpha;  
		if(timeOfAnimationLevelFinished > 0.25f) xxx = true;     	
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		return xxx;
	}

	/// <summary>
	/// The fade-out covers more than the fade-in: the real big stars and the continue button are
	/// dimmed here too, so everything shown on the level-finished screen reaches transparent black
	/// together.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool xxx = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float alpha = 1f - (timeOfAnimationLevelFinished / 0.25f);  
		if(alpha < 0f) alpha = 0f;
		float alpha2 = alpha;  
		if(timeOfAnimationLevelFinished > 0.25f) xxx = true;     	
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2); zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2); zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2); zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2); zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
		textLevelCompleted.color = new Color(alpha, alpha, alpha, alpha2);
		float xxr = zavrsniColorNaslov.r * alpha;
		float xxg = zavrsniColorNaslov.g * alpha;
		float xxb = zavrsniColorNaslov.b * alpha;
		float xxa = zavrsniColorNaslov.a * alpha2;
		textUMeniju[0].color = new Color(xxr, xxg, xxb, xxa); textUMenijuSkrivenaLokacija[0].color = new Color(xxr, xxg, xxb, xxa);
		for (int xxi = 1; xxi < 10; xxi++) {
			xxr = zavrsniKolorText.r * alpha;
			xxg = zavrsniKolorText.g * alpha;
			xxb = zavrsniKolorText.b * alpha;
			xxa = zavrsniKolorText.a * alpha2; 
			textUMeniju[xxi].color = new Color(xxr, xxg, xxb, xxa); textUMenijuSkrivenaLokacija[xxi].color = new Color(xxr, xxg, xxb, xxa);
		}
		return xxx;
	}

	/// <summary>
	/// Shows the level-finished panel. textLevelCompleted starts at "0", and the real big stars and
	/// the score and time stars stay inactive here. stringoviZaLevelFinished needs at least ten
	/// entries, because all ten slots are filled.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true); zvezdica2VelikaGhost.SetActive(true); zvezdica3VelikaGhost.SetActive(true);
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaLevelFinished[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished[i];
			if(i == 0) { textUMeniju[i].fontSize = fontSizeNaslov; textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov; }
			else { textUMeniju[i].fontSize = fontSizeText; textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText; }
		}
		// Only the title (0, 200) and row 1 (−160, 115) are placed; rows 2–9 are parked at the
		// origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 200f, 1);
		textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1);

		textUMeniju[2].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0f, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0f, 1);

		// The second copy's row 1 keeps the same −160 x shift, applied on top of
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160f, 115f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0f, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0f, 1);
	}

	/// <summary>
	/// Besides the panel objects, this turns off both kinds of big stars and every score and time
	/// star up to their maximum counts. It hides slikaZaTextLevelCompleted, not textLevelCompleted
	/// itself.
	/// </summary>
	public void DeaktivirajLevelFinished() {
		levelFinishedPozadina.SetActive(false); 
		levelFinishedContinue.SetActive(false); 
		zvezdica1Velika.SetActive(false); zvezdica2Velika.SetActive(false); zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false); zvezdica2VelikaGhost.SetActive(false); zvezdica3VelikaGhost.SetActive(false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) zvezdicaScore[i].SetActive(false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) zvezdicaTime[i].SetActive(false);

		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false); slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}

	/// <summary>
	/// Sets every level-finished element to transparent black, including the real big stars and the
	/// continue button, which the panel fade-in does not set.
	/// </summary>
	public void ZatamniLevelFinished() {
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);
		for (int xxi = 0; xxi < 10; xxi++) {
			textUMeniju[xxi].color = new Color(0f, 0f, 0f, 0f); 
			textUMenijuSkrivenaLokacija[xxi].color = new Color(0f, 0f, 0f, 0f); 
		}
	}

	/// <summary>
	/// Resets the level-completed tally before it animates. Score counting is flagged as running
	/// and time counting is not. The time bonus is remaining time × 15, but only when
	/// currentPlayerTimedRelaxedMode is 0; for example, 20 units left gives 300 points. Any other
	/// mode leaves the bonus at 0.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		// The relaxed-mode part is the player's whole current score, while the running total shown
		// on screen starts from 0.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		if(currentPlayerTimedRelaxedMode == 0) brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;  
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		// Clears every waiting slot, so no delayed point transfer from a previous run carries
		// over.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena[i] = 0f; 
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false; 
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}
		// Every score star starts fully opaque and idle, at x
		// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y 544.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1f;
			timeOfAnimationZvezdicaIzScore[i] = 0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
		}
		// The first score star is shown and set moving right away, towards
		// (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, −40); only this star's target is set here.
		zvezdicaScore[0].SetActive(true); animacijaUTokuScoreLevelCompleted[0] = true;
		// Seeds the countdown to the next time-star release at 0.1 s.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f; 
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X; krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;
		// Time stars start fully opaque and idle at (697, 544).
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1f;
			timeOfAnimationZvezdicaIzTime[i] = 0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
		}
	}
}
