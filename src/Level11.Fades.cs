/*
 * Controls the visibility and fade animations of Level11's scene objects. One method switches
 * every element off, one resets the animation timers, and one paints the key elements transparent
 * black. Four per-frame methods move color and alpha toward a target and return true once their
 * duration has passed. Each per-frame method adds Time.deltaTime to the shared field
 * timeOfAnimationFadeIn, so SetTimeOfAnimationFadeInToZero must run before a new fade, and the
 * caller keeps calling the fade each frame until it returns true. Name labels in ispisPredmeta are
 * colored by whether their item is found and whether cheat mode is on.
 */
using UnityEngine;
using System.Collections.Generic;			// Needed for Lists.
using UnityEngine.SceneManagement;			// Needed for scenes.
using System.Linq;							// Needed for arrays.
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{
	// 1) Metoda za postavljanje neaktivnih komponenata.
	public void LevelDeaktiviraj()
	{
		// Deaktiviranje glavnih komponenata u Level11.
		pozadina.SetActive(false);
		// Everything the level shows is switched off here, both the main-screen objects and their
		// SkrivenaLokacija copies. Later code can then activate only what a given state needs.
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		podlogaZaImenaPredmeta.SetActive(false);

		zoomIn.SetActive(false);
		zoomInSkrivenaLokacija.SetActive(false);
		backToMainMenu.SetActive (false);
		score.SetActive (false);
		time.SetActive (false);

		portDoSkrivenePozadine.SetActive(false);
		krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);

		// MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE bounds zvezdiceZaPortDoSkrivenePozadine. The same
		// bound is reused by LevelZatamni and the whole-scene fade methods.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine [i].SetActive (false);
		}

		// Deaktiviranje predmeta u Level11. 
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			predmeti [i].SetActive (false);
			// sortingOrder goes back to 1 together with deactivation, so each item starts its next
			// showing at draw order 1, whatever order it was given before.
			predmeti [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		// Deaktiviranje kruga za varanje u Level11.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			krugZaVaranje [i].SetActive (false);
		}

		// Deaktiviranje ostalih objekata.
		slikaZaIspisPredmeta.SetActive (false);
		slikaZaOstaleTextoveULevelu.SetActive (false);
		slikaZaHint.SetActive (false);

		// The hint star arrays are walked with a fixed count of 8 here, in LevelZatamni and in the
		// three whole-scene fade methods. Both zvezdicaZaHint and zvezdicaZaHintSkriveneLokacije
		// must therefore hold at least 8 entries.
		for (int i = 0; i < 8; i++) 
		{
			zvezdicaZaHint [i].SetActive (false);
			zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 1;

			zvezdicaZaHintSkriveneLokacije[i].SetActive (false);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer> ().sortingOrder = 1;
		}

		// Point labels of both screens are hidden and put back to order 1 for every item index up
		// to UKUPAN_BROJ_PREDMETA.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			prikazPoena [i].SetActive (false);
			prikazPoenaSkrivenaLokacija[i].SetActive (false);

			prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 1;
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer> ().sortingOrder = 1;
		}

		// Deaktiviranje zvezdica prikaza poena.
		for (int i = 0; i < 3000; i++) 
		{
			// The point-star arrays are walked with a fixed count of 3000, the same count
			// LevelFadeOut uses. Both arrays need at least 3000 entries.
			prikazZvezdicaPoen [i].SetActive (false);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive (false);
		}
	
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);

		// Deaktiviranja Leave Current Level poruke...
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive (false);

		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive (false);



		// Deaktiviranja Times Up poruke...
		timesUpPozadina.SetActive (false);
		timesUpPozadinaSkrivenaLokacija.SetActive (false);
		timesUpTryAgain.SetActive (false);
		timesUpTryAgainSkrivenaLokacija.SetActive (false);


		// Deaktiviranja Level Finished poruke...
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);

		// Deaktiviranja Watch Out poruke...
		watchOutPozadina.SetActive (false);
		watchOutPozadinaSkrivenaLokacija.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutOKSkrivenaLokacija.SetActive (false);
		watchOutStrelica.SetActive (false);
		watchOutStrelicaSkrivenaLokacija.SetActive (false);



		// Deaktiviranja Relaxed Mode poruke...
		relaxedModePozadina.SetActive (false);
		relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive (false);
		relaxedModeOKSkrivenaLokacija.SetActive(false);
		relaxedModeToggleSkrivenaLokacija.SetActive (false);

		// Deaktiviranja elemenata koji se odnose na Level Completed meni.
		slikaZaLevelTimedRelaxedMode.SetActive (false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);

		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) 
		{
			zvezdicaScore[i].SetActive (false);
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) 
		{
			zvezdicaTime[i].SetActive (false);
		}

		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);

		klikUPrazno.SetActive (false);
		klikUPraznoSkriveneLokacije.SetActive (false);
	}

	// 2) Postavljanje promenljive timeOfAnimationFadeOn na nulu.
	public void SetTimeOfAnimationFadeInToZero()
	{
		// Postavljanje vremena na nulu.
		timeOfAnimationFadeIn = 0.0f;

		// Postavljanje vremena za ispis na nulu.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{
			// Both the shared timer and every per-name timer are cleared. LevelFadeInImenaPredmeta
			// only ever adds to timeZaIspisImenaPredmeta, so without this reset a new name fade
			// would begin with its scale phase already partly or fully used up.
			timeZaIspisImenaPredmeta [i] = 0.0f;
		}
	}

	// 3) Metoda za postavljanje zatamnjenja za sve bitne objekte u Level11.
	public void LevelZatamni()
	{
		// Postavljanje boje na potpuno zatamnjenje za bitne objekte u Level11.
		pozadina.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		// Color (0,0,0,0) is black with zero alpha, the starting point the fade-in methods
		// brighten from. The objects stay in their current active state and only become invisible.
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		hintHint.GetComponent<Renderer> ().material.color = new Color (0, 0, 0, 0);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);

		zoomIn.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		score.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		time.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);

		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (0,0,0,0);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		}

		// The child Image array is fetched anew and stored in the shared field images.
		// LevelFadeInAll, LevelFadeInSveElementeOsimImenaPredmeta and LevelFadeOut each overwrite
		// that field the same way.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images) 
		{
			image.color = new Color(0,0,0,0);										// Ostavljanje zatamnjene slike za hint na 0.
		}

		// Only indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are darkened
		// here. Items from that count up to UKUPAN_BROJ_PREDMETA keep their current color until a
		// fade method sets it.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) 
		{
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		}

		// Postavljanje zatamnjenja na 0, za sve slike koje ukazuju na to gde se nalazi date slika.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{
			ispisPredmeta [i].color = new Color (0,0,0,0);
		}


		for (int i = 0; i < 8; i++) 
		{
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
		}

		// Score and time text become transparent black. The fade methods later set them to white
		// and change only their alpha.
		textScore.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		textTime.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
	}

	// 4) Metoda za Fade In (U) od 0 do 0.25 (svih troslojeva...).
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		// Uporedno čitanje varijable da li je cheatOn ili ne (da li je pritisnut Cheat dugme ili ne).
		bool cheatOnThatIsSavedInVariable = cheatOn;

		// Promenljive koje se tiču vremenskog trajanja fade in animacije.
		bool doneWithFadeIn = false;
		// Brightness and alpha move linearly from pocetnaVrednost to krajnjaVrednost over 0.25
		// seconds of accumulated frame time. The method returns true on the first call after the
		// shared timer exceeds 0.25 seconds.
		float vrednost;
		float vrednostAlpha;

		float pocetnaVrednostZatamnjenja = pocetnaVrednost;
		float krajnjaVrednostZatamnjenja = krajnjaVrednost;

		// Povećanje vrednosti da li je animacija završena za odredjenu veličinu.
		timeOfAnimationFadeIn += Time.deltaTime;

		// Računanje vrednosti u zavisnosti od proteklog vremena.
		vrednost = pocetnaVrednostZatamnjenja + (krajnjaVrednostZatamnjenja - pocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn/0.25f;

		// Pošto se animacija završava u 0.25 sekundi proverava se da li je vrednost da li je vrednost premašila traženu, pa se po potrebi menja.
		if (vrednost > 1) 
		{
			// Only the upper bound 1 is enforced, not krajnjaVrednost. Example: start 0, end 1 and
			// timer 0.1 s give 0 + 1 × 0.1 / 0.25 = 0.4. A timer of 0.3 s gives 1.2, capped to 1.
			vrednost = 1.0f;
		}
		// Alpha equals brightness, so with a start of 0 the objects begin as transparent black and
		// rise together toward opaque white material color.
		vrednostAlpha = vrednost;

		// Completion is judged by the timer alone, so it is reported at the same moment whatever
		// the start and end values are.
		if (timeOfAnimationFadeIn > 0.25f)
		{
			doneWithFadeIn = true;
		}

		// Na početku se objekat nalazi u potpunom zatamnjenju. 
		pozadina.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		hintHint.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		zoomIn.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		score.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		time.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Items and their krugZaVaranje circles are faded for every index, whether or not the item
		// is sought or found.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		
		}

		// Slika za hint.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images) 
		{
			image.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Text Score i Text Time...
		textScore.color = new Color (1.0f, 1.0f, 1.0f, vrednostAlpha);
		// Score and time text stay white; only their alpha follows the fade.
		textTime.color = new Color (1.0f, 1.0f, 1.0f, vrednostAlpha);

		// Prikaz poena (200).		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) 
		{
			// Point labels are split by index. Indices below
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI use prikazPoena, and the rest up
			// to UKUPAN_BROJ_PREDMETA use prikazPoenaSkrivenaLokacija. The other array's entries
			// for those indices are left unchanged.
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Prikaz poena (200).		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Zvezdice...
		for (int i = 0; i < 8; i++) 
		{
			// Each hint star keeps its own opacity ratio: alphaZvezdiceZaHint[i] scales the fade
			// alpha. A star stored at 0.5 reaches 0.5 when the fade reaches 1.
			float vrednostAlphaZvezidceZaHint = vrednostAlpha * alphaZvezdiceZaHint [i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlphaZvezidceZaHint);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlphaZvezidceZaHint);
		}

		// Prikaz naziva predmeta.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{

			// Slot i shows item nizIndexaDaLiSeTraziDatiPredmet[i], and that item's found flag
			// picks the look. With cheat on, a found item's name is red and others are white. With
			// cheat off, a found item's name is fully transparent.
			if (cheatOnThatIsSavedInVariable) 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					// Resetting localScale to (scaleIspisaPredmeta[i], 1, 1) clears any scale
					// factor left on the label by LevelFadeInImenaPredmeta.
					ispisPredmeta [i].color = new Color (1f, 0.0f, 0.0f, vrednostAlpha);

					// Cheat mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else 
				{
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, vrednostAlpha);

					// Cheat mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}

			} 
			else 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

					// Normal mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
				else 
				{
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, vrednostAlpha);

					// Normal mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i], 1.0f, 1.0f);
				}
			}
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		return doneWithFadeIn;
	}


	// 5) Metoda za Fade In (U) od 0 do 0.25 (svih troslojeva, osim za imena predmeta).
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		// This is the same 0.25 second fade as LevelFadeInAll, but always from 0 up to 1.
		// ispisPredmeta is not touched, so the name labels can be animated separately by
		// LevelFadeInImenaPredmeta.
		bool doneWithFadeIn = false;

		// LevelFadeInImenaPredmeta advances this same timer, so calling both in one frame moves
		// the timer forward twice that frame.
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example: after 0.15 s, 0.15 / 0.25 = 0.6 for both brightness and alpha.
		float vrednost = timeOfAnimationFadeIn/0.25f;

		if (vrednost > 1) 
		{
			vrednost = 1.0f;
		}
		float vrednostAlpha = vrednost;
	

		if (timeOfAnimationFadeIn > 0.25f)
		{
			doneWithFadeIn = true;
		}

		// Na početku se objekat nalazi u potpunom zatamnjenju. 
		pozadina.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		hintHint.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		zoomIn.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		score.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		time.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
			krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Slika za hint.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images) 
		{
			image.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		}

		textScore.color = new Color (1.0f, 1.0f, 1.0f, vrednostAlpha);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, vrednostAlpha);

		// Prikaz poena (200).		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// Unlike LevelFadeInAll, both point label arrays are faded for every item index.
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Zvezdice...
		for (int i = 0; i < 8; i++) 
		{
			float vrednostAlphaZvezidceZaHint = vrednostAlpha * alphaZvezdiceZaHint [i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlphaZvezidceZaHint);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlphaZvezidceZaHint);
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		return doneWithFadeIn;
	}

	// 6) Metoda za Fade In (U) od 0 do 0.25 (samo za imena predmeta).
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
	{
		// Name labels fade in one after another. Slot i starts 0.05 s × i after the shared timer
		// began and fades its alpha over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. Its scale
		// starts at 0.8, moves to an enlarged size, then settles back to 1.
		bool doneWithFadeIn = false;
		bool cheatOnThatIsSavedInVariable = cheatOn;
		// The three work arrays are allocated anew on each call, with one entry per name slot.
		float[] vrednost = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] vrednostAlpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] vrednostUVEC = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		timeOfAnimationFadeIn += Time.deltaTime;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{
			// A slot's own timer starts only once the shared timer reaches that slot's delay. For
			// example, slot 4 begins after 0.2 s.
			if (timeOfAnimationFadeIn - i*0.05f >= 0)
			{
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{
			// Alpha is clamped to 0..1, so slots not yet started stay invisible. Example: slot 2
			// at a shared time of 0.3 s gets (0.3 − 0.1) /
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
			vrednost [i] = (timeOfAnimationFadeIn - i*0.05f)/UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (vrednost [i] < 0) 
			{
				vrednost [i] = 0.0f;
			}
			if (vrednost [i] > 1) 
			{
				vrednost [i] = 1.0f;
			}
			vrednostAlpha [i] = vrednost [i];
		}

		// Completion uses a fixed 1.8000001 s on the shared timer, independent of the slot count
		// and of UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
		if (timeOfAnimationFadeIn > 1.8000001f)
		{
			doneWithFadeIn = true;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{
			vrednostUVEC [i] = 1.0f;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{
			// The scale follows the slot's own timer. Below 0.72 s it is 0.8 plus 0.5 × time /
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. From 0.72 s it starts at
			// UVECANJE_ZVEZDICE123 and shrinks by 0.1 per 0.39999998 × that duration, never below
			// 1.
			if (timeZaIspisImenaPredmeta [i] < 0.72f) 
			{
				vrednostUVEC [i] = 0.8f + 0.5f * (timeZaIspisImenaPredmeta [i]) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			}
			else 
			{
				vrednostUVEC [i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta [i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

				if (vrednostUVEC [i] < 1.0f)
				{
					vrednostUVEC [i] = 1.0f;
				}
			}
		}

		// Once the fade is reported complete, every label is forced to scale 1, so the last frame
		// leaves no label enlarged or shrunk.
		if (doneWithFadeIn) 
		{
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
			{
				vrednostUVEC [i] = 1.0f;
			}
		}

		// Prikaz naziva predmeta.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{

			// The found and cheat rules match LevelFadeInAll, but each slot uses its own alpha.
			// The X scale multiplies the slot's base scaleIspisaPredmeta[i] by the animated
			// factor, while Y uses the factor alone.
			if (cheatOnThatIsSavedInVariable) 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta [i].color = new Color (1f, 0.0f, 0.0f, vrednostAlpha [i]);

					// Cheat mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (vrednostUVEC [i] * scaleIspisaPredmeta[i], vrednostUVEC [i], 1.0f);
				}
				else 
				{
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, vrednostAlpha [i]);

					// Cheat mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (vrednostUVEC [i] * scaleIspisaPredmeta[i], vrednostUVEC [i], 1.0f);
				}

			} 
			else 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

					// Normal mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (vrednostUVEC [i] * scaleIspisaPredmeta[i], vrednostUVEC [i], 1.0f);
				}
				else 
				{
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, vrednostAlpha [i]);

					// Normal mode...
					ispisPredmeta [i].transform.localScale = new Vector3 (vrednostUVEC [i] * scaleIspisaPredmeta[i], vrednostUVEC [i], 1.0f);
				}
			}
		}
		return doneWithFadeIn;
	}

	// 7) Metoda za Fade Out (U) od 1 do 0 (svih troslojeva).
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		// Uporedno čitanje varijable da li je cheatOn ili ne (da li je pritisnut Cheat dugme ili ne).
		bool cheatOnThatIsSavedInVariable = cheatOn;

		// Promenljive koje se tiču vremenskog trajanja fade in animacije.
		bool doneWithFadeIn = false;
		// Brightness and alpha fall linearly from pocetnaVrednostZatamnjenja toward
		// krajnjaVrednostZatamnjenja over 0.25 seconds on the shared timer. The method returns
		// true once the timer exceeds 0.25 seconds, through the variable named doneWithFadeIn.
		float vrednost;
		float vrednostAlpha;

		float pocetnaVrednost = pocetnaVrednostZatamnjenja;
		float krajnjaVrednost = krajnjaVrednostZatamnjenja;

		// Povećanje vrednosti da li je animacija završena za odredjenu veličinu.
		timeOfAnimationFadeIn += Time.deltaTime;

		// Računanje vrednosti u zavisnosti od proteklog vremena.
		vrednost = pocetnaVrednost - (pocetnaVrednost - krajnjaVrednost) * timeOfAnimationFadeIn/0.25f;

		// Pošto se animacija završava u 0.25 sekundi proverava se da li je vrednost da li je vrednost premašila traženu, pa se po potrebi menja.
		if (vrednost < krajnjaVrednost) 
		{
			// The value is held at the end value and never goes below 0. Example: start 1, end 0
			// and timer 0.1 s give 1 − 1 × 0.1 / 0.25 = 0.6. A timer of 0.3 s gives −0.2, held at
			// 0.
			vrednost = krajnjaVrednost;
		}

		if (vrednost < 0.0f) 
		{
			vrednost = 0.0f;
		}
		vrednostAlpha = vrednost;

		if (timeOfAnimationFadeIn > 0.25f)
		{
			doneWithFadeIn = true;
		}

		// Na početku se objekat nalazi u potpunom zatamnjenju. 
		pozadina.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaHint.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		hintHint.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		podlogaZaImenaPredmeta.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		zoomIn.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		score.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		time.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		portDoSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		skrivenaPozadina.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		okvirSkrivenePozadine.GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Postavljanje zatamnjenja na 0, za sve slike koje ukazuju na to gde se nalazi data slika.

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			predmeti [i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);

			// A krugZaVaranje circle is faded only while cheat is on and its item is sought but
			// not yet found. Here the sought and found flags are read directly by item index i,
			// not through nizIndexaDaLiSeTraziDatiPredmet. Other circles keep their current color.
			if (cheatOnThatIsSavedInVariable && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) 
			{
				krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
			}
		}

		// Slika za hint.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (var image in images) 
		{
			image.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Zvezdice...
		for (int i = 0; i < 8; i++) 
		{
			// These hint stars get the plain fade alpha first. The loop after the point stars sets
			// them again with alphaZvezdiceZaHint applied, and that later value is what remains.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}


		// Prikaz naziva predmeta.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
		{

			// The found and cheat rules match the fade-in methods; the label scale is not changed
			// during the fade out.
			if (cheatOnThatIsSavedInVariable) 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta [i].color = new Color (1f, 0.0f, 0.0f, vrednostAlpha);

				}
				else 
				{
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, vrednostAlpha);
				}

			} 
			else 
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) 
				{
					ispisPredmeta [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
				}
				else 
				{
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, vrednostAlpha);
				}
			}
		}

		textScore.color = new Color (1.0f, 1.0f, 1.0f, vrednostAlpha);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, vrednostAlpha);

		// Prikaz poena (200).		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlpha);
		}

		// Prikaz zvezdica poena.
		for (int i = 0; i < 3000; i++) 
		{
			// Each point star's alpha is its own ZVEZDICA_POEN_ALPHA[i] ratio times the fading
			// alpha. All 3000 entries of both star arrays and of that table are read on every
			// call.
			prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha * ZVEZDICA_POEN_ALPHA[i]);
			prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha * ZVEZDICA_POEN_ALPHA[i]);
		}

		// Postavljanje vrednosti na odgovarajuću alpha vrednost za zvezdice za hint.
		for (int i = 0; i < 8; i++) 
		{
			float vrednostAlphaZvezidceZaHint = vrednostAlpha * alphaZvezdiceZaHint [i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlphaZvezidceZaHint);

			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednost, vrednost, vrednost, vrednostAlphaZvezidceZaHint);
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color (vrednost, vrednost, vrednost, vrednostAlpha);
		return doneWithFadeIn;

	}


}
