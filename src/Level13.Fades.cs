/*
 * Shows, hides and fades the level's sprites, hint panel and item-name texts, frame by frame.
 * LevelDeaktiviraj hides the whole scene, LevelZatamni makes it fully transparent black, and the
 * fade methods then bring colour and alpha back or take them away. Each fade method is called once
 * per frame and adds Time.deltaTime to the shared timeOfAnimationFadeIn. It returns true once its
 * duration has passed, so the caller keeps calling until then. SetTimeOfAnimationFadeInToZero must
 * run before each new fade; otherwise the timer carries over and the next fade starts part-way or
 * ends at once.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level13 : MonoBehaviour
{
	/// <summary>
	/// Turns off every level object, including the exit, times-up, level-finished, watch-out and
	/// relaxed-mode dialogs, for both the main and hidden-location variants. It also puts
	/// sortingOrder back to 1 on items, hint stars and score popups, so any raised draw order from
	/// earlier play does not carry into the next showing.
	/// </summary>
	public void LevelDeaktiviraj()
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

		// These arrays are indexed straight from their count constants, so each array must hold at
		// least that many entries or the loop throws.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            krugZaVaranje[i].SetActive(false);

		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive(false);
		slikaZaHint.SetActive(false);
		

		// Both hint-star arrays are walked with a fixed count of 8 here and in every fade method,
		// so each must have at least 8 entries.
		for (int i = 0; i < 8; i++)
        {
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].SetActive(false);
			prikazPoenaSkrivenaLokacija[i].SetActive(false);
			prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
		}

		// The 3000 score-star objects for each location are hidden one by one; LevelFadeOut walks
		// the same fixed count with ZVEZDICA_POEN_ALPHA.
		for (int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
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

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			zvezdicaScore[i].SetActive(false);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			zvezdicaTime[i].SetActive(false);

		slikaZaTextLevelCompleted.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);

		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
    }



	/// <summary>
	/// Resets the shared fade clock and the per-name timers used by LevelFadeInImenaPredmeta. Call
	/// it before starting any fade so the timer-based colour and scale begin at zero.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			timeZaIspisImenaPredmeta[i] = 0;
	}


	/// <summary>
	/// Sets the colour of the level's visible elements to (0,0,0,0), so a following fade-in starts
	/// from black and invisible. Items and cheat circles are cleared only up to
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and item names only up to
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
	/// </summary>
	public void LevelZatamni()
    {
        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        hintHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		zoomIn.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		score.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		time.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0,0,0,0);

		// GetComponentsInChildren with no argument leaves out Images on inactive objects, so only
		// the hint panel's active children are blackened here.
		images = slikaZaHint.GetComponentsInChildren<Image>();

        foreach (Image image in images)
            image.color = new Color(0, 0, 0, 0);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			ispisPredmeta[i].color = new Color(0, 0, 0, 0);



		for (int i = 0; i < 8; i++)
        {
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		}

		textScore.color = new Color(0, 0, 0, 0);
		textTime.color = new Color(0, 0, 0, 0);

	}

	


	/// <summary>
	/// Fades every element linearly from pocetnaVrednost to krajnjaVrednost over 0.25 seconds,
	/// driven by timeOfAnimationFadeIn. The same value is used for grey level and alpha, so at 0 an
	/// element is black and invisible and at 1 it shows its own texture colours.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool cheat = cheatOn;
		bool endFunction = false;

		float vrednostZatamnjenja, alpha;
		float startingValue = pocetnaVrednost;
		float endingValue = krajnjaVrednost;

		timeOfAnimationFadeIn += Time.deltaTime;
		// Linear interpolation over 0.25 s. For example, start 0, end 1, after 0.1 s gives 0 + 1 *
		// 0.1 / 0.25 = 0.4, and after 0.3 s it gives 1.2.
		vrednostZatamnjenja = startingValue + (endingValue - startingValue) * timeOfAnimationFadeIn / 0.25f;

		// Only the upper bound is clamped here, so the 1.2 from the example becomes 1; a value
		// under 0 is passed on unchanged.
		if (vrednostZatamnjenja > 1f)
			vrednostZatamnjenja = 1f;

		alpha = vrednostZatamnjenja;

		// Completion is judged by elapsed time, not by the value, so the call in which the clock
		// first passes 0.25 s still draws that frame and then reports done.
		if (timeOfAnimationFadeIn > 0.25f)
			endFunction = true;


     
        pozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja,alpha);
		
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		score.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		time.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);


		// Score and time texts keep a white tint and fade only through alpha, so they are never
		// darkened.
		textScore.color = new Color(1, 1, 1, alpha);
		textTime.color = new Color(1, 1, 1, alpha);


		// Main-picture score popups use indices below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. The hidden-location popups below
		// use the indices from that count up to UKUPAN_BROJ_PREDMETA, so each item's popup is
		// faded on only one of the two layers.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);


		for (int i = 0; i < 8; i++)
        {
			// Each hint star's alpha is scaled by its own factor in alphaZvezdiceZaHint. For
			// example, a factor of 0.5 at fade value 0.4 gives alpha 0.2, so partly faded stars
			// keep their relative look.
			float alphaTmp = alpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alphaTmp);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alphaTmp);
		}

		// Name slot i shows the item whose index is nizIndexaDaLiSeTraziDatiPredmet[i], so the
		// found flag is looked up through that mapping and not by i directly.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                // With the cheat on, names of found items are drawn red and the rest white.
                // Without it, found names are fully transparent, so only items still to find stay
                // listed. In every branch the name's width is set to its stored
                // scaleIspisaPredmeta and its height to 1.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alpha);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alpha);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alpha);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
				}
            }
        }


		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		return endFunction;
	}

	/// <summary>
	/// Fades everything except the item-name texts from 0 to 1 over 0.25 s, using the same clock
	/// and done rule as LevelFadeInAll. This lets LevelFadeInImenaPredmeta run its staggered name
	/// animation afterwards. The cheatOn argument is not read anywhere in the body.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
	{
		bool endFunction = false;
		timeOfAnimationFadeIn += Time.deltaTime;
		// The start value is fixed at 0 and the end at 1. For example, 0.125 s gives 0.5, and
		// anything past 0.25 s is clamped to 1.
		float vrednostZatamnjenja = timeOfAnimationFadeIn / 0.25f;
		if (vrednostZatamnjenja > 1f) vrednostZatamnjenja = 1f;
		float alpha = vrednostZatamnjenja;
		if (timeOfAnimationFadeIn > 0.25f) endFunction = true;

		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		score.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		time.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		}

		images = slikaZaHint.GetComponentsInChildren<Image>(); 
		foreach (Image image in images)
			image.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);


		textScore.color = new Color(1, 1, 1, alpha);
		textTime.color = new Color(1, 1, 1, alpha);


		// Unlike LevelFadeInAll, both score-popup arrays are faded over the full
		// UKUPAN_BROJ_PREDMETA range.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		}

		for (int i = 0; i < 8; i++)
		{
			float alphaTmp = alpha * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alphaTmp);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alphaTmp);
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		return endFunction;
	}

	

	/// <summary>
	/// Brings in the item names one after another. Each name starts 0.05 s after the one before it,
	/// fades in over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA and grows from 0.8 to
	/// UVECANJE_ZVEZDICE123 before settling back to normal size. It returns true once the shared
	/// clock passes about 1.8 s, and on that call every name is snapped to scale 1.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
		bool endFunction = false;
        bool cheat = cheatOn;

        float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] vrednostZatamnjenja = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scaleZaIspisPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        // The shared clock drives alpha. The per-name timers in timeZaIspisImenaPredmeta drive
        // scale, and they start counting only once their own delay has passed.
        timeOfAnimationFadeIn += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Name i waits i * 0.05 s. For example, name 3 starts advancing its timer only when
            // the clock reaches 0.15 s. Because the check comes after the clock is advanced, name
            // 0 gains time in the very first call.
            if(timeOfAnimationFadeIn - i * 0.05f >= 0)
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha for each name is its delayed elapsed time divided by the fade length, clamped
            // to 0..1. Names whose delay has not yet passed give a negative value and stay at 0.
            vrednostZatamnjenja[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (vrednostZatamnjenja[i] < 0)
            {
                vrednostZatamnjenja[i] = 0;
            }
            if (vrednostZatamnjenja[i] > 1)
            {
                vrednostZatamnjenja[i] = 1;
            }

            alpha[i] = vrednostZatamnjenja[i];

        }

		// This end time is a fixed number, independent of the fade length and the name count.
		// Names whose delay plus fade length is longer than that are still reported done at this
		// point.
		if (timeOfAnimationFadeIn > 1.8000001f)
			endFunction = true;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scaleZaIspisPredmeta[i] = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Growth phase. At timer 0 the scale is 0.8, and it rises by 0.5 for each full
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA of timer, up to 0.72 s.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                scaleZaIspisPredmeta[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                // Shrink phase. After 0.72 s the scale starts from UVECANJE_ZVEZDICE123 and drops
                // by 0.1 per 0.4 s of timer, divided by the fade length. It is never allowed below
                // 1, so each name settles at normal size.
                scaleZaIspisPredmeta[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleZaIspisPredmeta[i] < 1) scaleZaIspisPredmeta[i] = 1;
            }
        }

        // Forcing scale 1 on the finishing call means names do not stay mid-pulse once the caller
        // stops calling this method.
        if (endFunction)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                scaleZaIspisPredmeta[i] = 1;
        }

        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alpha[i]);
                    // Width is the pulse scale times the name's stored width factor
                    // scaleIspisaPredmeta; height is the pulse scale alone. Colour follows the
                    // same cheat and found rules as LevelFadeInAll, but alpha is per name.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleZaIspisPredmeta[i] * scaleIspisaPredmeta[i], scaleZaIspisPredmeta[i], 1);

                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alpha[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleZaIspisPredmeta[i] * scaleIspisaPredmeta[i], scaleZaIspisPredmeta[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleZaIspisPredmeta[i] * scaleIspisaPredmeta[i], scaleZaIspisPredmeta[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alpha[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleZaIspisPredmeta[i] * scaleIspisaPredmeta[i], scaleZaIspisPredmeta[i], 1);
                }
            }
        }


		return endFunction;
		
    }
	

	/// <summary>
	/// Fades the scene from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25
	/// s on the shared clock. It covers the 3000 score-star objects and does not change the scale
	/// of the item names.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool cheat = cheatOn;
		bool endFunction = false;

		float vrednostZatamnjenja, alpha;
		float startingValue = pocetnaVrednostZatamnjenja;
		float endingValue = krajnjaVrednostZatamnjenja;

		timeOfAnimationFadeIn += Time.deltaTime;

		// Linear decrease. For example, start 1, end 0, after 0.1 s gives 1 - 1 * 0.1 / 0.25 =
		// 0.6. After 0.3 s the raw value would be -0.2.
		vrednostZatamnjenja = startingValue - (startingValue - endingValue) * timeOfAnimationFadeIn / 0.25f;

		// The value is held at the requested end, so a fade to 0.5 stops darkening there instead
		// of overshooting.
		if (vrednostZatamnjenja < endingValue)
			vrednostZatamnjenja = endingValue;

		// A second floor at 0 keeps the colour channels from going negative when the end value
		// itself is below 0.
		if (vrednostZatamnjenja < 0)
			vrednostZatamnjenja = 0;

		alpha = vrednostZatamnjenja;

		if (timeOfAnimationFadeIn > 0.25f)
			endFunction = true;

		
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		score.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		time.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

            if (cheat)
            {
                // Cheat circles are faded only for items that are being sought and not yet found;
                // all other circles keep their current colour. These flags are indexed by item
                // number i, not through the name-slot mapping.
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
            }
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		for (int i = 0; i < 8; i++)
        {
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                // Name colours follow the same cheat and found rules as the fade-ins; found names
                // stay invisible without the cheat.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(1, 0, 0, alpha);
                else
                    ispisPredmeta[i].color = new Color(1, 1, 1, alpha);
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                else
                    ispisPredmeta[i].color = new Color(1, 1, 1, alpha);
            }
        }


		textScore.color = new Color(1, 1, 1, alpha);
		textTime.color = new Color(1, 1, 1, alpha);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);
		}

		for (int i = 0; i < 3000; i++)
		{
			// Each score star's alpha is scaled by its own entry in ZVEZDICA_POEN_ALPHA, so that
			// table needs at least 3000 entries, as do both star arrays.
			prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha * ZVEZDICA_POEN_ALPHA[i]);
			prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha * ZVEZDICA_POEN_ALPHA[i]);
		}

		for (int i = 0; i < 8; i++)
		{
			// The colour these stars keep at the end of the call comes from this loop, so their
			// alpha is the fade value times their alphaZvezdiceZaHint factor.
			float alphaTmp = alpha * alphaZvezdiceZaHint[i];
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alphaTmp);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alphaTmp);
		}

		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja,vrednostZatamnjenja,vrednostZatamnjenja, alpha);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostZatamnjenja, vrednostZatamnjenja, vrednostZatamnjenja, alpha);

		return endFunction;
	}
}
