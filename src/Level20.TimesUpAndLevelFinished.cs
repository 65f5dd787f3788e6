/*
 * Drives two in-level overlay panels, the times-up panel and the level-finished panel, through
 * per-frame fades and activate, deactivate and blank steps. Each fade method adds Time.deltaTime
 * to a shared timer field, turns it into a 0–1 factor over 0.25 seconds, tints the panel objects
 * and the ten menu text rows with it, and returns true once the timer passes 0.25, so a caller
 * keeps calling it each frame until it reports done. Every text row and most backdrops exist
 * twice, at the normal location and as a "SkrivenaLokacija" copy offset by the hidden-background
 * constants, and both copies get the same text and colors. The level-finished timer is zeroed
 * through SetTimeOfAnimationLevelFinishedToZero, while each times-up fade simply continues from
 * whatever timeOfAnimationTimesUp already holds. Hover and click checks compare a hit object
 * against the continue button.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {



	/////////////// TIMES UP ///////////////


	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov,Color zavrsniKolorText){
		// Stays false until the timer has run past the 0.25 second fade length; the caller uses it
		// to know when to move on.
		bool zavrsenuFadeInTimesUp=false;
		
		// The timer accumulates across frames and the factor is its share of 0.25 s: after 0.1 s
		// the factor is 0.4, and after 0.3 s the raw 1.2 is clamped to 1, so colors never
		// overshoot.
		timeOfAnimationTimesUp += Time.deltaTime;
		float colorComponent=timeOfAnimationTimesUp/0.25f;
		if(colorComponent>1){
			colorComponent=1;
		}
		float alphaZaZenePozadine=colorComponent;
		// The test is strictly greater than 0.25, so a frame that lands exactly on 0.25 paints
		// full color but still returns false, and one more call is needed.
		if(timeOfAnimationTimesUp>0.25f){
			zavrsenuFadeInTimesUp=true;
		}
		// Backdrop materials get the factor on all four channels, so they go from transparent
		// black to untinted, fully opaque white.
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);

		// naslov
		
		float naslovColorR=zavrsniColorNaslov.r*colorComponent;
		// The title color is scaled on every channel including alpha: with factor 0.5, a title
		// color (1, 0.8, 0, 1) becomes (0.5, 0.4, 0, 0.5).
		float naslovColorG=zavrsniColorNaslov.g*colorComponent;
		float naslovColorB=zavrsniColorNaslov.b*colorComponent;
		float naslovColorA=zavrsniColorNaslov.a*colorComponent;
		textUMeniju [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		textUMenijuSkrivenaLokacija [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		
		// redovi
		
		for(int i = 1;i<10;i++){
			// Rows 1 to 9 share the body text color; row 0 was handled above as the title. The
			// scaled values are the same on every pass.
			float colorR=zavrsniKolorText.r*colorComponent;
			float colorG=zavrsniKolorText.g*colorComponent;
			float colorB=zavrsniKolorText.b*colorComponent;
			float colorA=zavrsniKolorText.a*colorComponent;
			textUMeniju [i].color = new Color(colorR,colorG,colorB,colorA);
			textUMenijuSkrivenaLokacija [i].color = new Color(colorR,colorG,colorB,colorA);
		}
		// Callers read true as the fade having finished this frame.
		return zavrsenuFadeInTimesUp;
	}


	/// <summary>
	/// Mirrors the fade-in with a falling factor and touches the same objects, so after it every
	/// times-up element ends at transparent black.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov,Color zavrsniKolorText){
		bool zavrsenuFadeOutTimesUp=false;
		
		timeOfAnimationTimesUp += Time.deltaTime;
		// Factor is 1 minus the timer's share of 0.25 s: at 0.1 s it is 0.6, and past 0.25 s it is
		// clamped to 0. The fade runs its full length only if the timer is near zero when it
		// starts; a timer already over 0.25 yields 0 and true on the first call.
		float colorComponent=1-(timeOfAnimationTimesUp/0.25f);
		if(colorComponent<0){
			colorComponent=0;
		}
		float alphaZaZenePozadine=colorComponent;
		if(timeOfAnimationTimesUp>0.25f){
			zavrsenuFadeOutTimesUp=true;
		}
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		
		// naslov
		
		float naslovColorR=zavrsniColorNaslov.r*colorComponent;
		float naslovColorG=zavrsniColorNaslov.g*colorComponent;
		float naslovColorB=zavrsniColorNaslov.b*colorComponent;
		float naslovColorA=zavrsniColorNaslov.a*colorComponent;
		textUMeniju [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		textUMenijuSkrivenaLokacija [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		
		// redovi
		
		for(int i = 1;i<10;i++){
			float colorR=zavrsniKolorText.r*colorComponent;
			float colorG=zavrsniKolorText.g*colorComponent;
			float colorB=zavrsniKolorText.b*colorComponent;
			float colorA=zavrsniKolorText.a*colorComponent;
			textUMeniju [i].color = new Color(colorR,colorG,colorB,colorA);
			textUMenijuSkrivenaLokacija [i].color = new Color(colorR,colorG,colorB,colorA);
		}
		return zavrsenuFadeOutTimesUp;
	}


	/// <summary>
	/// Expects at least ten strings, one per text row, with element 0 as the title; a shorter array
	/// throws on indexing. Only visibility, text, font size and position are set here; colors are
	/// left to the fade methods.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp,int fontSizeNaslov,int fontSizeText){
		timesUpPozadina.SetActive (true);
		timesUpPozadinaSkrivenaLokacija.SetActive (true);
		timesUpTryAgain.SetActive (true);
		timesUpTryAgainSkrivenaLokacija.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);
		for (int i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviZaTimesUp [i];
			textUMenijuSkrivenaLokacija [i].text = stringoviZaTimesUp [i];
			// Row 0 takes the title font size and every other row takes the body size.
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeText;
			}
		}
		// Title sits at y 200 and rows 1 to 4 are stacked below it, with row 1 at
		// TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y. Rows 5 to 9 are placed at the local origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0, 200, 1);
		textUMeniju [1].transform.localPosition = new Vector3 (0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju [2].transform.localPosition = new Vector3 (0, 60, 1);
		textUMeniju [3].transform.localPosition = new Vector3 (0, -20, 1);
		textUMeniju [4].transform.localPosition = new Vector3 (0, -80, 1);
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1);
		// Hidden copies use the hidden-camera x and the same y shifted down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so row 2 at y 60 lands at 60 minus that constant.
		// Rows 5 to 9 of the hidden copies get no offset and sit at the origin.
		textUMenijuSkrivenaLokacija [0].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [1].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [2].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [3].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [4].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [9].transform.localPosition = new Vector3 (0, 0, 1);
	}


	/// <summary>
	/// Only hides the objects; text, font sizes and material colors keep their last values until
	/// the next activate or fade.
	/// </summary>
	public void DeaktivirajTimesUp(){
		timesUpPozadina.SetActive (false);
		timesUpPozadinaSkrivenaLokacija.SetActive (false);
		timesUpTryAgain.SetActive (false);
		timesUpTryAgainSkrivenaLokacija.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
	}


	/// <summary>
	/// Puts every times-up element into the same state a finished fade-out leaves, fully
	/// transparent black, so a later fade-in starts from invisible.
	/// </summary>
	public void ZatamniTimesUp(){
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		for(int i = 0;i<10;i++){
			textUMeniju [i].color = new Color(0,0,0,0);
			textUMenijuSkrivenaLokacija [i].color = new Color(0,0,0,0);
		}
	}



	/////////////// END TIMES UP ///////////////



	/////////////// LEVEL FINISHED ///////////////



	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat){
		// Returns true and swaps in the highlighted sprite (pattern index 1) only when the hit
		// object is the continue button; any other hit leaves the sprite as it is.
		bool mouseOverLevelFinished=false;
		
		if(levelFinishedContinue==pogodjeniObjekat){
			mouseOverLevelFinished=true;
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite =mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
		}
		
		return mouseOverLevelFinished;
	}



	/// <summary>
	/// Restores the normal sprite from pattern index 0, undoing the highlight set on hover.
	/// </summary>
	public void MouseNotOverLevelFinished(){
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite =mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}



	/// <summary>
	/// Returns a button code rather than a bool: 1 for the continue button, 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat){
		int pritisnutoDugmeLevelFinished=0;
		
		if(levelFinishedContinue==pogodjeniObjekat){
			pritisnutoDugmeLevelFinished=1;
		}
		return pritisnutoDugmeLevelFinished;
	}



	/// <summary>
	/// Needed before each level-finished fade, because all three level-finished fades add to this
	/// one timer.
	/// </summary>
	public void SetTimeOfAnimationLevelFinishedToZero(){
		timeOfAnimationLevelFinished=0;
	}



	/// <summary>
	/// Fades in the backdrop, the three ghost stars and the score text; the solid big stars and the
	/// continue button are left alone here. Text alpha uses alphaZaZenePozadine, which equals the
	/// color factor, so the result matches the times-up fade.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov,Color zavrsniKolorText){
		bool zavrsenuFadeInLevelFinished=false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float colorComponent=timeOfAnimationLevelFinished/0.25f;
		if(colorComponent>1){
			colorComponent=1;
		}
		float alphaZaZenePozadine=colorComponent;
		if(timeOfAnimationLevelFinished>0.25f){
			zavrsenuFadeInLevelFinished=true;
		}
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		// The score text uses the grey-to-white factor directly, like the backdrop materials, not
		// a passed-in color.
		textLevelCompleted.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		
		// naslov
		
		float naslovColorR=zavrsniColorNaslov.r*colorComponent;
		float naslovColorG=zavrsniColorNaslov.g*colorComponent;
		float naslovColorB=zavrsniColorNaslov.b*colorComponent;
		float naslovColorA=zavrsniColorNaslov.a*alphaZaZenePozadine;
		textUMeniju [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		textUMenijuSkrivenaLokacija [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		
		// redovi
		
		for(int i = 1;i<10;i++){
			float colorR=zavrsniKolorText.r*colorComponent;
			float colorG=zavrsniKolorText.g*colorComponent;
			float colorB=zavrsniKolorText.b*colorComponent;
			float colorA=zavrsniKolorText.a*alphaZaZenePozadine;
			textUMeniju [i].color = new Color(colorR,colorG,colorB,colorA);
			textUMenijuSkrivenaLokacija [i].color = new Color(colorR,colorG,colorB,colorA);
		}
		return zavrsenuFadeInLevelFinished;
	}



	/// <summary>
	/// Shares timeOfAnimationLevelFinished with the panel fade-in, so if that timer is not zeroed
	/// in between, it is already past 0.25 and the button shows at full color and returns true at
	/// once.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton(){
		bool zavrsenuFadeInLevelFinished=false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float colorComponent=timeOfAnimationLevelFinished/0.25f;
		if(colorComponent>1){
			colorComponent=1;
		}
		float alphaZaZenePozadine=colorComponent;
		if(timeOfAnimationLevelFinished>0.25f){
			zavrsenuFadeInLevelFinished=true;
		}
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		
		return zavrsenuFadeInLevelFinished;
	}



	/// <summary>
	/// Fades out a wider set than the fade-in: the solid big stars and the continue button are
	/// included too, so everything shown during the level-finished sequence reaches transparent
	/// black together.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov,Color zavrsniKolorText){
		bool zavrsenuFadeOutLevelFinished=false;
		
		timeOfAnimationLevelFinished += Time.deltaTime;
		float colorComponent=1-(timeOfAnimationLevelFinished/0.25f);
		if(colorComponent<0){
			colorComponent=0;
		}
		float alphaZaZenePozadine=colorComponent;
		if(timeOfAnimationLevelFinished>0.25f){
			zavrsenuFadeOutLevelFinished=true;
		}
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		textLevelCompleted.color = new Color(colorComponent,colorComponent,colorComponent,alphaZaZenePozadine);
		
		// naslov
		
		float naslovColorR=zavrsniColorNaslov.r*colorComponent;
		float naslovColorG=zavrsniColorNaslov.g*colorComponent;
		float naslovColorB=zavrsniColorNaslov.b*colorComponent;
		float naslovColorA=zavrsniColorNaslov.a*alphaZaZenePozadine;
		textUMeniju [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		textUMenijuSkrivenaLokacija [0].color = new Color(naslovColorR,naslovColorG,naslovColorB,naslovColorA);
		
		// redovi
		
		for(int i = 1;i<10;i++){
			float colorR=zavrsniKolorText.r*colorComponent;
			float colorG=zavrsniKolorText.g*colorComponent;
			float colorB=zavrsniKolorText.b*colorComponent;
			float colorA=zavrsniKolorText.a*alphaZaZenePozadine;
			textUMeniju [i].color = new Color(colorR,colorG,colorB,colorA);
			textUMenijuSkrivenaLokacija [i].color = new Color(colorR,colorG,colorB,colorA);
		}
		return zavrsenuFadeOutLevelFinished;
	}


	/// <summary>
	/// Activates the backdrop, the continue button and the ghost stars, but not the solid big
	/// stars, which stay off here. Like the times-up version it needs at least ten strings.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished,int fontSizeNaslov,int fontSizeText){
		levelFinishedPozadina.SetActive (true);
		levelFinishedContinue.SetActive (true);
		zvezdica1VelikaGhost.SetActive (true);
		zvezdica2VelikaGhost.SetActive (true);
		zvezdica3VelikaGhost.SetActive (true);
		// The score readout starts at "0".
		textLevelCompleted.text="0";
		slikaZaTextLevelCompleted.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);
		for (int i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviZaLevelFinished [i];
			textUMenijuSkrivenaLokacija [i].text = stringoviZaLevelFinished [i];
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeText;
			}
		}
		// Only the title (y 200) and row 1 (x -160, y 115) are placed; rows 2 to 9 go to the local
		// origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0, 200, 1);
		textUMeniju [1].transform.localPosition = new Vector3 (-160, 115, 1);
		textUMeniju [2].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [3].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [4].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju [9].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [0].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		// The hidden copy of row 1 keeps the same -160 x offset relative to the hidden-camera x
		// and the usual downward y shift.
		textUMenijuSkrivenaLokacija [1].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU-160, 115-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija [2].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [3].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [4].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [5].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [8].transform.localPosition = new Vector3 (0, 0, 1);
		textUMenijuSkrivenaLokacija [9].transform.localPosition = new Vector3 (0, 0, 1);
	}
	


	/// <summary>
	/// Turns off everything the level-finished sequence can have shown, including the score and
	/// time star arrays up to their maximum counts, so it does not matter how many stars were
	/// dropped.
	/// </summary>
	public void DeaktivirajLevelFinished(){
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);
		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++){
			zvezdicaScore[i].SetActive (false);
		}
		for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++){
			zvezdicaTime[i].SetActive (false);
		}
		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
	}
	

	/// <summary>
	/// Blanks every level-finished element to transparent black, the same end state as a completed
	/// fade-out.
	/// </summary>
	public void ZatamniLevelFinished(){
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
		textLevelCompleted.color = new Color(0,0,0,0);
		for(int i = 0;i<10;i++){
			textUMeniju [i].color = new Color(0,0,0,0);
			textUMenijuSkrivenaLokacija [i].color = new Color(0,0,0,0);
		}
	}



	/// <summary>
	/// Resets the counters for the level-finished score tally: the score-star animation starts
	/// running, the time-star animation starts idle, and the displayed score and time begin at the
	/// player's current values.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished(){
		animiranjeUTokuIzScore=true;
		animiranjeUTokuIzTime=false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena=0;
		brojPoenaKojiSePrikazujuUScore=currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime=currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted=0;
		brojPoenaIgracaLevelCompletedIzRelaxedMode=currentPlayerBrojPoena;
		// The time bonus applies only when currentPlayerTimedRelaxedMode is 0: it is remaining
		// time times 15, so 20 left gives 300; for any other mode it stays 0.
		brojPoenaIgracaLevelCompletedIzTimedMode=0;
		if(currentPlayerTimedRelaxedMode==0){
			brojPoenaIgracaLevelCompletedIzTimedMode=currentPlayerPreostaloVreme*15;
		}
		ukupanPrebaceniBrojPoena=0;
		indexZaCekanje=0;
		indexPoslednjeIspusteneZvezdiceScore=0;
		indexPoslednjeIspusteneZvezdiceTime=0;
		// Clears every per-frame wait slot so no pending point transfer remains from an earlier
		// run.
		for(int i=0;i<MAX_BROJ_FREJMOVA_ZA_CEKANJE;i++){
			vremeCekanjaZaPrikazPoena[i]=0;
			uTokuVremeZaCekanjeZaPrikazPoena[i]=false;
			brojPoenaKojiPrebacujemoUFrame[i]=0;
		}
		// Every score star starts fully opaque at its start x and y 544 with no animation running;
		// which one flies is set right after.
		for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++){
			animacijaUTokuScoreLevelCompleted[i]=false;
			alphaZvezdiceIzScore[i]=1;
			timeOfAnimationZvezdicaIzScore[i]=0;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i]=544;
		}
		// Only the first score star is shown and animated, heading to the first big-star x at y
		// -40; no other score star gets a target here.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0]=true;
		// Delay of 0.1 s before the first time star is released.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime=0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0]=-40;
		// Time stars reset to opaque at x 697, y 544 with none animating.
		for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++){
			animacijaUTokuTimeLevelCompleted[i]=false;
			alphaZvezdiceIzTime[i]=1;
			timeOfAnimationZvezdicaIzTime[i]=0;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i]=697;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i]=544;
		}
	}
	
	/////////////// END LEVEL FINISHED ///////////////
		
}
