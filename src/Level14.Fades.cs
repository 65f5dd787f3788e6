/*
 * Hides the level's objects and fades them in and out, tinting each object's colour and alpha
 * every frame. LevelDeaktiviraj turns everything off, LevelZatamni sets the visible parts to
 * transparent black, and the fade methods are meant to be called once per frame until they return
 * true. Every fade adds Time.deltaTime to the shared timeOfAnimationFadeIn and never clears it, so
 * SetTimeOfAnimationFadeInToZero has to run before each new fade starts. Sprites get the same
 * value for red, green, blue and alpha, so they darken as they turn transparent. Item-name texts
 * are coloured by whether the item is found and by the cheatOn flag.
 */
using UnityEngine;

public partial class Level14 : MonoBehaviour
{
	/// <summary>
	/// Turns off every object the level uses, including both the main and the hidden-location
	/// variants, and puts the sorting order of items, hint stars and point displays back to 1.
	/// Objects that other code moved to a higher layer therefore start from the base layer the next
	/// time they are shown.
	/// </summary>
	public void LevelDeaktiviraj() //radim da sve u levelu bude ne aktivno, kasnije kad se ponovo level aktivira se ponovo da elementi nacrtaju i sl..
	{
		pozadina.SetActive(false);
		
		podlogaZaHint.SetActive(false);
		hintHint.SetActive(false);
		podlogaZaImenaPredmeta.SetActive(false);
		
		zoomIn.SetActive(false);
		zoomInSkrivenaLokacija.SetActive(false);
		backToMainMenu.SetActive(false);
		score.SetActive(false);
		time.SetActive(false);
		
		portDoSkrivenePozadine.SetActive(false);
		krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);
		
		// Each loop's bound is the size the code assumes for that array. An array shorter than its
		// constant throws IndexOutOfRangeException partway through, leaving the rest of the level
		// still active.
		for (int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
		
		for (int j = 0; j<UKUPAN_BROJ_PREDMETA; j++)
		{
			predmeti[j].SetActive(false);
			predmeti[j].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		for (int k = 0; k<UKUPAN_BROJ_PREDMETA; k++)
			krugZaVaranje[k].SetActive(false);
		
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		slikaZaHint.SetActive(false);
		
		// Both hint-star arrays are walked with a fixed count of 8, here and in every fade method,
		// so each must hold at least 8 entries.
		for (int l = 0; l < 8; l++)
		{
			zvezdicaZaHint[l].SetActive(false);
			zvezdicaZaHint[l].GetComponent<Renderer>().sortingOrder = 1;
			zvezdicaZaHintSkriveneLokacije[l].SetActive(false);
			zvezdicaZaHintSkriveneLokacije[l].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		for (int m = 0; m<UKUPAN_BROJ_PREDMETA; m++)
		{
			prikazPoena[m].SetActive(false);
			prikazPoenaSkrivenaLokacija[m].SetActive(false);
			prikazPoena[m].GetComponent<Renderer>().sortingOrder = 1;
			prikazPoenaSkrivenaLokacija[m].GetComponent<Renderer>().sortingOrder = 1;
		}
		
		// The two point-star arrays are walked with a fixed count of 3000, so both must hold at
		// least 3000 objects. LevelFadeOut uses the same count.
		for (int n = 0; n<3000; n++)
		{
			prikazZvezdicaPoen[n].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[n].SetActive(false);
		}
		
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
		
		timesUpPozadina.SetActive(false);
		timesUpPozadinaSkrivenaLokacija.SetActive(false);
		timesUpTryAgain.SetActive(false);
		timesUpTryAgainSkrivenaLokacija.SetActive(false);
		
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		
		watchOutPozadina.SetActive(false);
		watchOutPozadinaSkrivenaLokacija.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutOKSkrivenaLokacija.SetActive(false);
		watchOutStrelica.SetActive(false);
		watchOutStrelicaSkrivenaLokacija.SetActive(false);
		
		relaxedModePozadina.SetActive(false);
		relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive(false);
		relaxedModeOKSkrivenaLokacija.SetActive(false);
		relaxedModeToggleSkrivenaLokacija.SetActive(false);
		
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		for (int o = 0; o<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; o++)
			zvezdicaScore[o].SetActive(false);
		for (int p = 0; p<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; p++)
			zvezdicaTime[p].SetActive(false);
		
		slikaZaTextLevelCompleted.SetActive(false);
		
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}


	/// <summary>
	/// Call this before starting any fade. If timeOfAnimationFadeIn still holds the time from the
	/// last fade, the next fade computes its alpha from that old time and can return finished on
	/// its first frame.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;
		
		// The per-name timers have to be cleared too, because LevelFadeInImenaPredmeta only adds
		// to them.
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			timeZaIspisImenaPredmeta[i] = 0.0f;
	}


	/// <summary>
	/// Sets the level's visible parts to colour (0,0,0,0), which is the value LevelFadeInAll gives
	/// at time zero when its start value is 0 and LevelFadeInSveElementeOsimImenaPredmeta always
	/// gives at time zero. Reading Renderer.material gives each object its own material instance,
	/// so each tint affects only that object.
	/// </summary>
	public void LevelZatamni()
	{
		pozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		hintHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		score.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		time.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		for (int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		// The images field is overwritten on every call. GetComponentsInChildren without
		// includeInactive returns only active Image components, so inactive children keep their
		// old colour.
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image>();
			
		foreach (UnityEngine.UI.Image image in images)
			image.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
			
		// Only items in the main picture are darkened here. Hidden-location items, and the point
		// displays, keep whatever colour they had.
		for (int j = 0; j<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j++)
			predmeti[j].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			
		for (int k = 0; k<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k++)
			krugZaVaranje[k].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			
		for (int l = 0; l<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; l++)
			ispisPredmeta[l].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			
		for (int m = 0; m < 8; m++)
		{
			zvezdicaZaHint[m].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			zvezdicaZaHintSkriveneLokacije[m].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
			
		textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}


	/// <summary>
	/// Fades in the whole level, names included, from pocetnaVrednost towards krajnjaVrednost over
	/// 0.25 seconds of accumulated time. Returns true once that time has passed, so the caller
	/// keeps calling it every frame until it gets true.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost) //pocetnaVrednost: 0.0f, krajnjaVrednost: 0.5f
	{
		bool condition = cheatOn;
		bool finished = false;
		float alpha;
		float nezaSto;
		
		float pocetna = pocetnaVrednost;
		float krajnja = krajnjaVrednost;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example with start 0 and end 0.5: at 0.1 s alpha is 0 + 0.5 × 0.1 / 0.25 = 0.2, and at
		// 0.25 s it is 0.5. The result is clamped only at 1, so at 0.3 s it is 0.6.
		alpha = pocetna + (krajnja - pocetna) * timeOfAnimationFadeIn / 0.25f;
		if (alpha > 1.0f)
			alpha = 1.0f;
		nezaSto = alpha;
		// The threshold is strict, so the frame that lands exactly on 0.25 s still returns false
		// and the next call returns true.
		if (timeOfAnimationFadeIn > 0.25f)
			finished = true; //reci funkciji koja poziva da je level kompletno ucitan
			
		// Using alpha for all four channels makes the sprite both darker and more transparent.
		pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		for (int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		for (int j = 0; j<UKUPAN_BROJ_PREDMETA; j++)
		{
			predmeti[j].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		
		
		for (int k = 0; k<UKUPAN_BROJ_PREDMETA; k++)
		{
			krugZaVaranje[k].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		
		
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image>();
			
		foreach (UnityEngine.UI.Image image in images)
			image.color = new Color (alpha, alpha, alpha, nezaSto);
			
		// Score and time texts stay white and only their alpha follows the fade.
		textScore.color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
		textTime.color = new Color(1.0f, 1.0f, 1.0f,  nezaSto);
		
		// Point displays are split by range. Indices below the main-picture count use prikazPoena,
		// and the rest, up to the total item count, use prikazPoenaSkrivenaLokacija. The other
		// entries of each array keep their colour.
		for (int o = 0; o<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; o++)
		{
			prikazPoena[o].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		
		for (int p = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; p<UKUPAN_BROJ_PREDMETA; p++)
		{
			prikazPoenaSkrivenaLokacija[p].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		
		
		for (int q = 0; q < 8; q++)
		{
			// Each hint star's own alpha from alphaZvezdiceZaHint is scaled by the fade. For
			// example, a star at 0.5 during a fade value of 0.4 ends up at 0.2.
			float alphaa = nezaSto * alphaZvezdiceZaHint[q];
			zvezdicaZaHint[q].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaa);
			zvezdicaZaHintSkriveneLokacije[q].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaa);
		}
		
		// Name slot r does not share item r's index. nizIndexaDaLiSeTraziDatiPredmet[r] gives the
		// item index used to look up whether that item is found.
		for (int r = 0; r<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; r++)
		{
			if (condition)
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[r]] == 1)
				{
					// With cheatOn, a found item's name stays visible in red. An unfound one is
					// white.
					ispisPredmeta[r].color = new Color(1.0f, 0.0f, 0.0f, nezaSto);
					ispisPredmeta[r].transform.localScale = new Vector3(scaleIspisaPredmeta[r], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[r].color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
					ispisPredmeta[r].transform.localScale = new Vector3(scaleIspisaPredmeta[r], 1.0f, 1.0f);
				}
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[r]] == 1)
				{
					// Without cheatOn, a found item's name is fully transparent no matter how far
					// the fade has gone.
					ispisPredmeta[r].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[r].transform.localScale = new Vector3(scaleIspisaPredmeta[r], 1.0f, 1.0f);
				}
				else
				{
					ispisPredmeta[r].color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
					ispisPredmeta[r].transform.localScale = new Vector3(scaleIspisaPredmeta[r], 1.0f, 1.0f);
				}
			}
		}
		
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		return finished;
	}


	/// <summary>
	/// Fades in everything except the item-name texts over 0.25 seconds, always going from 0 to 1.
	/// This lets the names be faded in separately afterwards by LevelFadeInImenaPredmeta.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn) //vraca true ili false, da li je animacija level fade in zavrsena
	{
		bool finished = false;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example: at 0.125 s alpha is 0.5. At 0.25 s or later it is clamped to 1.
		float alpha = (timeOfAnimationFadeIn / 0.25f);
		if (alpha > 1.0f)
			alpha = 1.0f;
		float nezaSto = alpha;
		if (timeOfAnimationFadeIn > 0.25f)
			finished = true;
			
		pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		for (int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		// Unlike LevelZatamni, this covers every item and cheat circle and both full point-display
		// arrays.
		for (int j = 0; j<UKUPAN_BROJ_PREDMETA; j++)
		{
			predmeti[j].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
			krugZaVaranje[j].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image>();
			
		foreach (UnityEngine.UI.Image image in images)
			image.color = new Color (alpha, alpha, alpha, nezaSto);
			
		textScore.color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
		textTime.color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
		
		for (int k = 0; k<UKUPAN_BROJ_PREDMETA; k++)
		{
			prikazPoena[k].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
			prikazPoenaSkrivenaLokacija[k].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		
		for (int l = 0; l < 8; l++)
		{
			float alphaa = nezaSto * alphaZvezdiceZaHint[l];
			zvezdicaZaHint[l].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaa);
			zvezdicaZaHintSkriveneLokacije[l].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha,  alphaa);
		}
			
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		return finished;
	}


	/// <summary>
	/// Fades in the item names one after another. Name i starts 0.05 s after name i−1, and each
	/// name also grows from 0.8 of its size before settling at normal size. Returns true once
	/// accumulated time passes 1.8000001 s.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn) //vraca true ili false, da li je animacija pojavljivanja imena predmeta zavrsena
	{
		bool finished = false;
		
		bool condition = cheatOn;
		
		float[] alpha = new float [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] nezaStoAlfaNeza = new float [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] promenaVelicineIspisaPredmeta = new float [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		
		timeOfAnimationFadeIn += Time.deltaTime;
		for (int i = 0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			// A name's own timer only advances once its start delay has passed. For example, name
			// 2 starts counting at 0.10 s, so at 0.30 s of total time its timer holds about 0.20
			// s.
			if (timeOfAnimationFadeIn - i*0.05f >= 0.0f)
				timeZaIspisImenaPredmeta[i] += Time.deltaTime;
		}
		for (int j = 0; j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
		{
			// Alpha uses the total time minus the delay for that name. Before the name's start the
			// result is negative and is clamped to 0, and after
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds it is clamped to 1.
			alpha[j] = (timeOfAnimationFadeIn - j*0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (alpha[j] < 0.0f)
				alpha[j] = 0.0f;
			if (alpha[j] > 1.0f)
				alpha[j] = 1.0f;
			nezaStoAlfaNeza[j] = alpha[j];
		}
		// After this point every name is forced to normal size and the caller is told the fade is
		// done.
		if (timeOfAnimationFadeIn > 1.8000001f)
			finished = true;
			
		for (int k = 0; k<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
			promenaVelicineIspisaPredmeta[k] = 1.0f;
		for (int l = 0; l<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; l++)
		{
			// For the first 0.72 s of a name's own timer, its scale grows linearly from 0.8 at a
			// rate of 0.5 per UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds.
			if (timeZaIspisImenaPredmeta[l] < 0.72f)
				promenaVelicineIspisaPredmeta[l] = 0.8f + (0.5f * timeZaIspisImenaPredmeta[l] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
			else
			{
				// After 0.72 s the scale starts from UVECANJE_ZVEZDICE123 and shrinks by 0.1 per
				// 0.4 × UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. It is never
				// allowed below 1.
				promenaVelicineIspisaPredmeta[l] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[l] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				
				if (promenaVelicineIspisaPredmeta[l] < 1.0f)
					promenaVelicineIspisaPredmeta[l] = 1.0f;
			}
		}
		// On the finishing frame every scale snaps to exactly 1, so no name is left part-way
		// through its shrink.
		if (finished)
		{
			for (int m = 0; m<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; m++)
				promenaVelicineIspisaPredmeta[m] = 1.0f;
		}
		for (int n = 0; n<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; n++)
		{
			if (condition)
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[n]] == 1)
				{
					ispisPredmeta[n].color = new Color(1.0f, 0.0f, 0.0f, nezaStoAlfaNeza[n]);
					// The horizontal scale also carries each name's base width from
					// scaleIspisaPredmeta. The vertical scale uses only the animation factor.
					ispisPredmeta[n].transform.localScale = new Vector3(promenaVelicineIspisaPredmeta[n] * scaleIspisaPredmeta[n], promenaVelicineIspisaPredmeta[n], 1.0f);
				}
				else
				{
					ispisPredmeta[n].color = new Color(1.0f, 1.0f, 1.0f, nezaStoAlfaNeza[n]);
					ispisPredmeta[n].transform.localScale = new Vector3(promenaVelicineIspisaPredmeta[n] * scaleIspisaPredmeta[n], promenaVelicineIspisaPredmeta[n], 1.0f);
				}
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[n]] == 1)
				{
					ispisPredmeta[n].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					ispisPredmeta[n].transform.localScale = new Vector3(promenaVelicineIspisaPredmeta[n] * scaleIspisaPredmeta[n], promenaVelicineIspisaPredmeta[n], 1.0f);
				}
				else
				{
					ispisPredmeta[n].color = new Color(1.0f, 1.0f, 1.0f, nezaStoAlfaNeza[n]);
					ispisPredmeta[n].transform.localScale = new Vector3(promenaVelicineIspisaPredmeta[n] * scaleIspisaPredmeta[n], promenaVelicineIspisaPredmeta[n], 1.0f);
				}
			}
		}
		
		return finished;
	}


	/// <summary>
	/// Fades the level out from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over
	/// 0.25 s of accumulated time. Returns true after that time, at which point the caller can
	/// deactivate the level.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) //pocetnaVrednost: 0.5f, krajnjaVrednost: 0.0f
	{
		bool condition = cheatOn;
		bool finished = false;
		
		float pocetnaVrednost = pocetnaVrednostZatamnjenja;
		float krajnjaVrednost = krajnjaVrednostZatamnjenja;
		
		float alpha;
		float nezaSto;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// Example with start 0.5 and end 0: at 0.1 s alpha is 0.5 − 0.5 × 0.4 = 0.3. From 0.25 s
		// on, the formula reaches the end value and stays there.
		alpha = pocetnaVrednost - (pocetnaVrednost - krajnjaVrednost) * (timeOfAnimationFadeIn / 0.25f);
		// The first clamp holds the value at the end value, and the second keeps it from going
		// negative even if the end value is below 0.
		if (alpha < krajnjaVrednost)
			alpha = krajnjaVrednost;
		if (alpha < 0.0f)
			alpha = 0.0f;
		nezaSto = alpha;
		if (timeOfAnimationFadeIn > 0.25f)
		{	
			finished = true; //reci funkciji koja poziva da je level obrisan
		}
		
		pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		for (int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		for (int j = 0; j<UKUPAN_BROJ_PREDMETA; j++)
		{
			predmeti[j].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
			// A cheat circle is faded only when cheatOn is set, its item is being searched for,
			// and that item is not yet found. Here the item index j is used directly, not through
			// nizIndexaDaLiSeTraziDatiPredmet. Other circles keep their colour.
			if (condition && currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0)
				krugZaVaranje[j].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		
		images = slikaZaHint.GetComponentsInChildren<UnityEngine.UI.Image>();
			
		foreach (UnityEngine.UI.Image image in images)
			image.color = new Color (alpha, alpha, alpha, nezaSto);
			
		// These colours are replaced later in the same call by the loop that scales each star by
		// alphaZvezdiceZaHint, so that later loop decides what is shown.
		for (int k = 0; k < 8; k++)
		{
			zvezdicaZaHint[k].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
			zvezdicaZaHintSkriveneLokacije[k].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
			
		// Names only change colour here. Their scale stays as the fade-in left it.
		for (int l = 0; l<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; l++)
		{
			if (condition)
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[l]] == 1)
					ispisPredmeta[l].color = new Color(1.0f, 0.0f, 0.0f, nezaSto);
				else
					ispisPredmeta[l].color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
			}
			else
			{
				if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[l]] == 1)
					ispisPredmeta[l].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
				else
					ispisPredmeta[l].color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
			}
		}
			
		textScore.color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
		textTime.color = new Color(1.0f, 1.0f, 1.0f, nezaSto);
		
		for (int m = 0; m<UKUPAN_BROJ_PREDMETA; m++)
		{
			prikazPoena[m].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
			prikazPoenaSkrivenaLokacija[m].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		}
		// All 3000 point stars in both arrays are tinted, and each star's alpha is scaled by its
		// own ZVEZDICA_POEN_ALPHA entry. That array therefore needs at least 3000 values too.
		for (int n = 0; n<3000; n++)
		{
			prikazZvezdicaPoen[n].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto*ZVEZDICA_POEN_ALPHA[n]);
			prikazZvezdicaPoenSkrivenaLokacija[n].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto*ZVEZDICA_POEN_ALPHA[n]);
		}
		for (int o = 0; o < 8; o++)
		{
			float alphaa = nezaSto * alphaZvezdiceZaHint[o];
			zvezdicaZaHint[o].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaa);
			zvezdicaZaHintSkriveneLokacije[o].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaa);
		}
			
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, nezaSto);
		
		return finished;
	}
}
