/*
 * Runs the show, hide and fade transitions for Level02's scene objects. LevelDeaktiviraj switches
 * every level object off and resets sorting orders, and LevelZatamni sets the tints to transparent
 * black. The fade methods then advance the shared timer timeOfAnimationFadeIn by Time.deltaTime on
 * each call and write one brightness value into every material, Image and text colour as both RGB
 * and alpha. Each returns true once its time span has passed, so a caller repeats it frame after
 * frame until then. Because every fade reads the same timer, SetTimeOfAnimationFadeInToZero has to
 * run before each new fade, or that fade starts partway through or ends at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public partial class Level02 : MonoBehaviour
{
        /// <summary>
        /// Deactivates every object the level owns and puts the sorting order of items, hint stars
        /// and point displays back to 1. Any object that should be visible afterwards has to be
        /// reactivated by other code.
        /// </summary>
        public void LevelDeaktiviraj()
        {
			pozadina.SetActive (false);
			podlogaZaHint.SetActive (false);
			hintHint.SetActive (false);
			podlogaZaImenaPredmeta.SetActive (false);
			zoomIn.SetActive (false);
			zoomInSkrivenaLokacija.SetActive (false);
			backToMainMenu.SetActive (false);
        	score.SetActive(false);
        	time.SetActive(false);
        	portDoSkrivenePozadine.SetActive(false);
        	krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			skrivenaPozadina.SetActive (false);
			okvirSkrivenePozadine.SetActive (false);
			// MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE bounds this loop, so the star array needs at
			// least that many entries or the indexer throws.
			for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
			}
			// Besides hiding each item, this puts its sorting order back to 1, so a raised order
			// from earlier play does not carry over the next time the item is shown.
			for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
				predmeti [i].SetActive (false);
				predmeti [i].GetComponent<Renderer> ().sortingOrder = 1;
            }
            for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
				krugZaVaranje [i].SetActive (false);
			}
			slikaZaIspisPredmeta.SetActive (false);
			slikaZaOstaleTextoveULevelu.SetActive (false);
			slikaZaHint.SetActive (false);
			// The count of 8 is fixed here and in every fade method below, so both hint-star
			// arrays need at least 8 elements.
			for (int i=0; i<8; i++) {
				zvezdicaZaHint [i].SetActive (false);
				zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 1;
				zvezdicaZaHintSkriveneLokacije [i].SetActive (false);
				zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().sortingOrder = 1;
			}
			for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
				prikazPoena [i].SetActive (false);
				prikazPoenaSkrivenaLokacija [i].SetActive (false);
				prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 1;
          		prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = 1;
			}
			// Both star-point arrays are walked for exactly 3000 entries, and LevelFadeOut uses
			// the same count, so each array, and ZVEZDICA_POEN_ALPHA there, must hold at least
			// 3000 elements.
			for (int i=0; i<3000; i++) 
			{
				prikazZvezdicaPoen [i].SetActive (false);
				prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
			}
			zanimacijaLeptir.SetActive (false);
			zanimacijaLeptirBlue.SetActive (false);
			leaveCurrentLevelPozadina.SetActive (false);
			leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive (false);
			leaveCurrentLevelYes.SetActive (false);
			leaveCurrentLevelYesSkrivenaLokacija.SetActive (false);
			leaveCurrentLevelNo.SetActive (false);
			leaveCurrentLevelNoSkrivenaLokacija.SetActive (false);
			timesUpPozadina.SetActive (false);
			timesUpPozadinaSkrivenaLokacija.SetActive (false);
			timesUpTryAgain.SetActive (false);
		 	timesUpTryAgainSkrivenaLokacija.SetActive (false);
			levelFinishedPozadina.SetActive (false);
			levelFinishedContinue.SetActive (false);
			watchOutPozadina.SetActive (false);
			watchOutPozadinaSkrivenaLokacija.SetActive (false);
			watchOutOK.SetActive (false);
			watchOutOKSkrivenaLokacija.SetActive (false);
			watchOutStrelica.SetActive (false);
			watchOutStrelicaSkrivenaLokacija.SetActive (false);
			relaxedModePozadina.SetActive (false);
			relaxedModePozadinaSkrivenaLokacija.SetActive (false);
			relaxedModeOK.SetActive (false);
			relaxedModeOKSkrivenaLokacija.SetActive (false);
			relaxedModeToggleSkrivenaLokacija.SetActive (false); 
			slikaZaLevelTimedRelaxedMode.SetActive (false);
			zvezdica1Velika.SetActive (false);
			zvezdica2Velika.SetActive (false);
			zvezdica3Velika.SetActive (false);
			zvezdica1VelikaGhost.SetActive (false);
			zvezdica2VelikaGhost.SetActive (false);
			zvezdica3VelikaGhost.SetActive (false);
			for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
				zvezdicaScore [i].SetActive (false);
			}
			for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
				zvezdicaTime [i].SetActive (false);
			}
			slikaZaTextLevelCompleted.SetActive (false);
			slikaZaMenijeULevelu.SetActive (false);
			slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
			klikUPrazno.SetActive (false); 
			klikUPraznoSkriveneLokacije.SetActive (false);   
		}

	/// <summary>
	/// Puts the shared fade timer and each per-name timer back to 0. Every fade method below adds
	/// to these rather than setting them, so this call separates one fade from the next.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero(){
		timeOfAnimationFadeIn = 0.0f;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta [i] = 0.0f;
		}
	}

	/// <summary>
	/// Sets every tint to (0,0,0,0), transparent black, which is the starting state the fade-in
	/// methods ramp up from. Point displays and the butterfly objects are left as they are.
	/// </summary>
	public void LevelZatamni(){
		// Writing Renderer.material gives each renderer its own material instance, so changing
		// this tint does not change other objects that share the asset.
		pozadina.GetComponent<Renderer> ().material.color = new Color(0, 0, 0, 0);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		hintHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0); 
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0); 
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color (0, 0, 0, 0);
		}
		// The Image list is rebuilt on each call. GetComponentsInChildren without includeInactive
		// returns only Images on active objects, so an Image hidden at this moment keeps its old
		// colour.
		images =  slikaZaHint.GetComponentsInChildren<Image>(); 
		foreach(Image image in images)
		{	
			image.color = new Color(0, 0, 0, 0); 
		}
		// Only items inside the main picture are darkened here, although the fades below tint all
		// UKUPAN_BROJ_PREDMETA of them.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta [i].color = new Color (0, 0, 0, 0);   
		}
		for (int i=0; i<8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		}
		// Score and time text go transparent black here, while the fades later hold their RGB at
		// white and change only alpha.
		textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }

	/// <summary>
	/// Moves the brightness linearly from pocetnaVrednost to krajnjaVrednost over 0.25 s of
	/// accumulated time. Nearly all level elements get that value as RGB and alpha, so objects go
	/// from dark and transparent toward their material colour at full opacity, and the item-name
	/// labels fade with them.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
    	bool fadeInIsFinished = false;
    	bool cheatImaLiPravoDaCrveni_Za_IspisImenaPredmeta = cheatOn; 
    	float valueOfBlack, alphaValue;
        float valueOfBlackPocetna = pocetnaVrednost;
        float valueOfBlackKrajnja = krajnjaVrednost;


        timeOfAnimationFadeIn += Time.deltaTime;
		// With pocetnaVrednost 0 and krajnjaVrednost 1, after 0.1 s the value is 0 + 1 * 0.1 /
		// 0.25 = 0.4, and after 0.25 s it is 1.
		valueOfBlack = valueOfBlackPocetna + (valueOfBlackKrajnja - valueOfBlackPocetna) * timeOfAnimationFadeIn / 0.25f;
		// The only clamp is at 1, so the computed value is not held at krajnjaVrednost once the
		// timer passes 0.25 s.
		if (valueOfBlack > 1.0f) {
            valueOfBlack = 1.0f;
        }
		alphaValue = valueOfBlack;
		// Finishing depends on elapsed time alone, not on the value reached. The first call after
		// 0.25 s returns true, and that call still writes its colours.
		if (timeOfAnimationFadeIn > 0.25f) {
			fadeInIsFinished = true;
		}
			
		pozadina.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		hintHint.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		score.GetComponent<Renderer>().material.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		time.GetComponent<Renderer>().material.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}
		images =  slikaZaHint.GetComponentsInChildren<Image>(); 
		foreach(Image image in images)
		{	
			image.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
		}
		// Text keeps white RGB and takes only the alpha, so it fades without being darkened.
		textScore.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);
		// Items inside the main picture fade their prikazPoena entry, while the rest, from the
		// main-picture count up to UKUPAN_BROJ_PREDMETA, fade their hidden-location entry instead.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
          	prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}
		// Each hint star multiplies the shared alpha by its own factor from alphaZvezdiceZaHint,
		// so a star whose factor is 0 stays invisible throughout the fade.
		for (int i=0; i<8; i++) {
			float alphaZvezdeZaHint = alphaValue * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaZvezdeZaHint);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaZvezdeZaHint);
		}
		// Name labels are indexed by search slot. nizIndexaDaLiSeTraziDatiPredmet turns slot i
		// into the item index used to check whether that item is found.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// With cheatOn, a found item's name is drawn red and an unfound one white. Both fade
			// in.
			if (cheatImaLiPravoDaCrveni_Za_IspisImenaPredmeta) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
					ispisPredmeta [i].color = new Color (1.0f, 0.0f, 0.0f, alphaValue);
					// Scale is reset here to the label's base width scaleIspisaPredmeta with a
					// height of 1, which removes any pulse left by LevelFadeInImenaPredmeta.
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1.0f, 1.0f);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alphaValue);            
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            } else {
				// Without cheatOn, a found item's name is set to fully transparent at once, so it
				// never appears, and unfound names fade in white.
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);                    
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                } else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alphaValue);            
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
		}
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);   
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		return fadeInIsFinished;


	}
	
	/// <summary>
	/// Fades everything except the item-name labels, always from 0 to 1 over 0.25 s, so the labels
	/// can follow separately through LevelFadeInImenaPredmeta.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
    	bool fadeInIsFinished = false;



        timeOfAnimationFadeIn += Time.deltaTime;
		// After 0.1 s the value is 0.1 / 0.25 = 0.4. It is held at 1 from 0.25 s on, and nothing
		// clamps it below 0.
		float valueOfBlack = (timeOfAnimationFadeIn / 0.25f); 
		if (valueOfBlack > 1.0f) {
			valueOfBlack = 1.0f;
		}
		float alphaValue = valueOfBlack;
		if (timeOfAnimationFadeIn > 0.25f) {
			fadeInIsFinished = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		hintHint.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
    	podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		score.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		time.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}
		images =  slikaZaHint.GetComponentsInChildren<Image>(); 
		foreach(Image image in images)
		{	
			image.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
		}
		textScore.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);
	  	textTime.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);
		// Unlike LevelFadeInAll, both point-display arrays fade here for every item, whatever
		// picture the item belongs to.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);  
          prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);  
  		}
		for (int i=0; i<8; i++) {
			float alphaZvezdeZaHint = alphaValue * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaZvezdeZaHint);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaZvezdeZaHint);
		}
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);   
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);   
		return fadeInIsFinished;
	} 

	/// <summary>
	/// Fades the item-name labels one after another with a pop in size. Each label starts 0.05 s
	/// after the one before and has its own timer in timeZaIspisImenaPredmeta. Call
	/// SetTimeOfAnimationFadeInToZero first, because that call also clears the per-label timers.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		bool fadeInIsFinished = false;
    	bool cheatImaLiPravoDaCrveni_Za_IspisImenaPredmeta = cheatOn; 
		// These working arrays are allocated fresh on every call and hold one entry per searched
		// name.
		float[] valueOfBlack = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE]; 
		float[] alphaValue = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE]; 
		float[] scaleToInc = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE]; 


		timeOfAnimationFadeIn += Time.deltaTime;

    	// 15/300 = 0.05 s is the stagger. Label i's own timer starts counting only once the shared
    	// timer reaches i * 0.05, for example 0.15 s for label 3.
    	for (int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      		if ((timeOfAnimationFadeIn - ((float)i) * (15.0f/300.0f)) >= 0) {     
        		timeZaIspisImenaPredmeta [i] += Time.deltaTime;
      		}
    	} 

		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Alpha ramps from label i's start time across
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. For label 2 at a shared time of 0.1
			// s, (0.1 - 0.1) / total = 0, so it is still invisible. The clamps hold earlier labels
			// at 0 and finished ones at 1.
			valueOfBlack [i] = ((timeOfAnimationFadeIn - ((float)i) * (15.0f/300.0f) )/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
			if (valueOfBlack [i] < 0.0f) {
				valueOfBlack [i] = 0.0f;
			}
			if (valueOfBlack [i] > 1.0f) {
				valueOfBlack [i] = 1.0f;
			}
			alphaValue[i] = valueOfBlack [i];
		}
		// The whole sequence is treated as done after 1.8000001 s of shared time, regardless of
		// how many labels there are.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			fadeInIsFinished = true;
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			scaleToInc [i] = 1.0f;
		}
		// For its first 0.72 s of its own time, a label grows from 0.8 by 0.5 for each full
		// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA that has passed.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (timeZaIspisImenaPredmeta [i] < 0.72f) {
				scaleToInc [i] = (0.8f + 0.5f * timeZaIspisImenaPredmeta [i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
			} else {
				// After 0.72 s the scale starts at UVECANJE_ZVEZDICE123 and drops by 0.1 for every
				// 0.4 × UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, then the floor below holds
				// it at 1.
				scaleToInc[i] = (UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 
					0.39999998f / 
					UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
				if (scaleToInc[i] < 1.0f) {
					scaleToInc [i] = 1.0f;
				}
			}
		} 
		// On the finishing call every label is forced to scale 1, so none is left enlarged when
		// the caller stops calling.
		if (fadeInIsFinished) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				scaleToInc [i] = 1.0f;
			}
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatImaLiPravoDaCrveni_Za_IspisImenaPredmeta) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
					ispisPredmeta [i].color = new Color (1.0f, 0.0f, 0.0f, alphaValue[i]);
					// Width is the pulse times the label's base scale scaleIspisaPredmeta, and
					// height is the pulse alone, which keeps each label's own width ratio during
					// the pop.
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleToInc [i] * scaleIspisaPredmeta[i], scaleToInc [i], 1.0f);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alphaValue[i]);            
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleToInc[i] * scaleIspisaPredmeta[i], scaleToInc[i], 1.0f);
                }
            } else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);                    
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleToInc[i] * scaleIspisaPredmeta[i], scaleToInc[i], 1.0f);
                } else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alphaValue[i]);            
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleToInc[i] * scaleIspisaPredmeta[i], scaleToInc[i], 1.0f);
                }
            }
		}
		return fadeInIsFinished;
	}

	/// <summary>
	/// The opposite of LevelFadeInAll. It moves brightness down from pocetnaVrednostZatamnjenja to
	/// krajnjaVrednostZatamnjenja over 0.25 s, and it reads and advances the same
	/// timeOfAnimationFadeIn, so the timer needs resetting first.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
    	bool fadeOutIsFinished = false;
    	bool cheatImaLiPravoDaCrveni_Za_IspisImenaPredmeta = cheatOn; 
    	float valueOfBlack, alphaValue;
        float valueOfBlackPocetna = pocetnaVrednostZatamnjenja;
        float valueOfBlackKrajnja = krajnjaVrednostZatamnjenja;



        timeOfAnimationFadeIn += Time.deltaTime;
		// With a start of 1 and an end of 0.3, after 0.1 s the value is 1 - 0.7 * 0.1 / 0.25 =
		// 0.72, and it reaches 0.3 at 0.25 s.
		valueOfBlack = valueOfBlackPocetna - (valueOfBlackPocetna - valueOfBlackKrajnja) * timeOfAnimationFadeIn / 0.25f;
        // Two floors apply, the requested end value first and then 0, so an end value below 0
        // still stops at 0.
        if (valueOfBlack < valueOfBlackKrajnja)
        {
            valueOfBlack = valueOfBlackKrajnja;
        }
        if (valueOfBlack < 0.0f) {
            valueOfBlack = 0.0f;
        }
        alphaValue = valueOfBlack;
		if (timeOfAnimationFadeIn > 0.25f) {
			fadeOutIsFinished = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		hintHint.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		zoomIn.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
		zoomInSkrivenaLokacija.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		score.GetComponent<Renderer>().material.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		time.GetComponent<Renderer>().material.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
			// Only with cheatOn, and only for items that are searched for and not yet found, does
			// the fade darken the circle; other circles keep their colour.
			if (cheatImaLiPravoDaCrveni_Za_IspisImenaPredmeta) {
				// These two arrays take item index i directly, whereas the name loop below goes
				// through nizIndexaDaLiSeTraziDatiPredmet.
				if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {     
					krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);   
				}
			}
		}
		images =  slikaZaHint.GetComponentsInChildren<Image>(); 
		foreach(Image image in images)
		{	
			image.color = new Color(valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
		}
		for (int i=0; i<8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		}

		// Name labels follow the same colour rules as in the fade-in: red when found with cheatOn,
		// transparent when found without it, white otherwise. Their scale is not touched here.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatImaLiPravoDaCrveni_Za_IspisImenaPredmeta) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
					ispisPredmeta [i].color = new Color (1.0f, 0.0f, 0.0f, alphaValue);
				} else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alphaValue);            
                }
            } else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);                    
                } else {
					ispisPredmeta [i].color = new Color (1.0f, 1.0f, 1.0f, alphaValue);            
                }
            }
		}
		textScore.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);
	  	textTime.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);  
          	prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue); 
  		}
		// Each star-point object gets the shared alpha times its own factor from
		// ZVEZDICA_POEN_ALPHA, so the stars keep their relative transparency as they darken.
		for (int i=0; i<3000; i++) {
			prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue * ZVEZDICA_POEN_ALPHA[i]);
			prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue * ZVEZDICA_POEN_ALPHA[i]);
		}
		// This pass rewrites the hint stars with each star's own alphaZvezdiceZaHint factor
		// applied, and that value stays on the materials after the call.
		for (int i=0; i<8; i++) {
			float alphaZvezdeZaHint = alphaValue * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaZvezdeZaHint);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaZvezdeZaHint);
		}
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);   
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (valueOfBlack, valueOfBlack, valueOfBlack, alphaValue);
		return fadeOutIsFinished;


	}

}
