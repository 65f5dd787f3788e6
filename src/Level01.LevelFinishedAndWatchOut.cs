/*
 * Runs the end-of-level tally and the fade-in and fade-out of a warning popup.
 * LevelFinishedAnimirajPrebacivanjePoena is called every frame and stays idle until enough time
 * has built up. On each step it moves points out of the score display, and in timed mode out of
 * the remaining time, into delayed slots that are credited after 1.5 s. It also launches small
 * stars toward big-star spots, grows the big stars as thresholds are passed, and returns true once
 * nothing is still moving or waiting. SetNaInicijalnoParametreVelikihZvezdica clears the big-star
 * state before a tally, and the SetTimeOf methods zero the timers that the popup fades accumulate.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour {

	//LEVEL-COMPLETED-> BEGIN ==============================================================================
	public bool LevelFinishedAnimirajPrebacivanjePoena() {
		// Stays false on frames skipped by the throttle below, so a caller polling for completion
		// keeps waiting.
		bool rezultat = false;
		// Time builds up across frames; the whole total is then used as the step for every
		// transfer and animation below, and it is zeroed at the end of a processed step.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		// Work happens only once the accumulated time reaches the minimum, so short frames are
		// merged into one larger step.
		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {
			//PREBACIVANJE POENA IZ SCORE-A, PA IZ TIME-A
			int brojPoenaUFrejmu = (int)(4000f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			// Points move at 4000 per second of step. For example, a 0.02 s step gives 80, clamped
			// to what is left in the score display so that value never drops below zero.
			if(brojPoenaUFrejmu > brojPoenaKojiSePrikazujuUScore) brojPoenaUFrejmu = brojPoenaKojiSePrikazujuUScore;
			brojPoenaKojiSePrikazujuUScore -= brojPoenaUFrejmu;
			ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;
			// A non-empty transfer takes the next waiting slot, and its points reach the
			// level-completed total after 1.5 s plus this step. Slots are used in increasing index
			// order.
			if(brojPoenaUFrejmu > 0) {
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
			else if(currentPlayerTimedRelaxedMode == 0) {
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// Time drains at 400 seconds per second of step and pays 15 points per second. For
				// example, a 0.02 s step takes 8 seconds and queues 120 points.
				int brojSekundiUFrejmu = (int)(400f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				if(brojSekundiUFrejmu > vremeKojeSePrikazujeUTime) brojSekundiUFrejmu = vremeKojeSePrikazujeUTime;
				vremeKojeSePrikazujeUTime -= brojSekundiUFrejmu;
				// The wait is written above before this check, but the slot is marked and its
				// points counted only if the time display is still above zero after the
				// subtraction.
				if(vremeKojeSePrikazujeUTime > 0) {
					brojPoenaUFrejmu = brojSekundiUFrejmu * 15;
					ukupanPrebaceniBrojPoena += brojPoenaUFrejmu;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUFrejmu;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}

			//POENI STIZU U LEVEL COMPLETED KAD ISTEKNE VREME CEKANJA
			for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
				if(uTokuVremeZaCekanjeZaPrikazPoena[i]) {
					vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(vremeCekanjaZaPrikazPoena[i] < 0f) {
						vremeCekanjaZaPrikazPoena[i] = 0f;
						uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
						brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i] = 0;
					}
				}
			}

			//ISPUSTANJE NOVE ZVEZDICE
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			// At most one small star starts per 0.1 s: from the score while points remain there,
			// otherwise from the time display in timed mode. Its target depends on the points
			// moved so far: the star-1 spot at or below the one-star threshold, (0,0) up to the
			// two-star threshold, and the star-3 spot above that. The outer spots sit at y -40.
			if(brojPoenaKojiSePrikazujuUScore > 0) {
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					// The score-star index is advanced before its slot is filled, unlike the
					// time-star index, which is advanced after.
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
					}
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					}
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
					}
				}
			}
			else if(currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
				if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
				}
				indexPoslednjeIspusteneZvezdiceTime++;
			}

			//ANIMIRANJE ZVEZDICA IZ SCORE-A
			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
				if(animacijaUTokuScoreLevelCompleted[i]) {
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzScore[i] > 1.5f) {
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0f;
						zvezdicaScore[i].SetActive(false);
					}
					else {
						float odstupanje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-odstupanje + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0f);
						alphaZvezdiceIzScore[i] = 1f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						if(alphaZvezdiceIzScore[i] < 0f) alphaZvezdiceIzScore[i] = 0f;
						zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[i]);
					}
				}
			}

			//ANIMIRANJE ZVEZDICA IZ TIME-A
			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
				if(animacijaUTokuTimeLevelCompleted[i]) {
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzTime[i] > 1.5f) {
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0f;
						zvezdicaTime[i].SetActive(false);
					}
					else {
						float odstupanje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / 1.5f);
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f + (odstupanje + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0f);
						alphaZvezdiceIzTime[i] = 1f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						if(alphaZvezdiceIzTime[i] < 0f) alphaZvezdiceIzTime[i] = 0f;
						zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[i]);
					}
				}
			}

			// Recomputed on every step: true while any slot still waits. Once none wait, the
			// displayed total is replaced by the sum of the relaxed and timed totals.
			cekamoPrikazPoena = false;
			for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
				if(uTokuVremeZaCekanjeZaPrikazPoena[i]) cekamoPrikazPoena = true;
			}
			if(!cekamoPrikazPoena) {
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}

			//VELIKA ZVEZDICA 1
			if(!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku) {
				brojZvezdica = 1;
				zvezdica1Velika.SetActive(true);
				timeOfAnimationZvezdica1 = 0f;
				sizeZvezdice1 = 0f;
				alphaZvezdice1 = 0.5f;
				animiranjeZvezdice1UToku = true;
			}
			// Over 0.5 s the scale grows from 0 to UVECANJE_ZVEZDICE123 and the alpha from 0.5 to
			// 1. For example, at 0.25 s the scale is half and the alpha is 0.75. After that the
			// star is snapped to full and marked as placed.
			if(!postavljenaZvezdica1 && animiranjeZvezdice1UToku) {
				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica1 <= 0.5f) {
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
					if(sizeZvezdice1 > UVECANJE_ZVEZDICE123) sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
					if(alphaZvezdice1 > 1f) alphaZvezdice1 = 1f;
				}
				else {
					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1f;
					animiranjeZvezdice1UToku = false;
				}
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
			}

			//VELIKA ZVEZDICA 2
			if(!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku) {
				brojZvezdica = 2;
				zvezdica2Velika.SetActive(true);
				timeOfAnimationZvezdica2 = 0f;
				sizeZvezdice2 = 0f;
				alphaZvezdice2 = 0.5f;
				animiranjeZvezdice2UToku = true;
			}
			if(!postavljenaZvezdica2 && animiranjeZvezdice2UToku) {
				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica2 <= 0.5f) {
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
					if(sizeZvezdice2 > UVECANJE_ZVEZDICE123) sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
					if(alphaZvezdice2 > 1f) alphaZvezdice2 = 1f;
				}
				else {
					postavljenaZvezdica2 = true;
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1f;
					animiranjeZvezdice2UToku = false;
				}
				zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
			}

			//VELIKA ZVEZDICA 3
			if(!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku) {
				brojZvezdica = 3;
				zvezdica3Velika.SetActive(true);
				timeOfAnimationZvezdica3 = 0f;
				sizeZvezdice3 = 0f;
				alphaZvezdice3 = 0.5f;
				animiranjeZvezdice3UToku = true;
			}
			if(!postavljenaZvezdica3 && animiranjeZvezdice3UToku) {
				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica3 <= 0.5f) {
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
					if(sizeZvezdice3 > UVECANJE_ZVEZDICE123) sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
					if(alphaZvezdice3 > 1f) alphaZvezdice3 = 1f;
				}
				else {
					postavljenaZvezdica3 = true;
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1f;
					animiranjeZvezdice3UToku = false;
				}
				zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);
			}

			// These flags are rebuilt on every step so the completion test below sees only the
			// stars still flying.
			animiranjeUTokuIzScore = false;
			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
				if(animacijaUTokuScoreLevelCompleted[i]) animiranjeUTokuIzScore = true;
			}
			animiranjeUTokuIzTime = false;
			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
				if(animacijaUTokuTimeLevelCompleted[i]) animiranjeUTokuIzTime = true;
			}

			//TEXT
			textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			// The raw number is written first and then handed to the localizing helper with the
			// same value; the level-completed text below is handled the same way.
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			// The remaining time is split using 60 seconds per minute as the divisor. For example,
			// with 125 left, this gives 2 and 5, shown as 02:05.
			int minuti = vremeKojeSePrikazujeUTime / 60;
			int sekunde = vremeKojeSePrikazujeUTime % 60;
			// Minutes and seconds are each split into a tens digit and a units digit, so every
			// field shows two characters while the minutes stay under 100.
			int sekundeJedinice = sekunde % 10;
			int sekundeDesetice = sekunde / 10;
			int minutiJedinice = minuti % 10;
			int minutiDesetice = minuti / 10;
			// The time label changes only in timed mode, and it is prefixed with
			// stringTimeDveTacke.
			if(currentPlayerTimedRelaxedMode == 0) {
				textTime.text = stringTimeDveTacke + System.Convert.ToString(minutiDesetice) + System.Convert.ToString(minutiJedinice) + ":" + System.Convert.ToString(sekundeDesetice) + System.Convert.ToString(sekundeJedinice);
			}

			// Completion needs no flying stars, no waiting slots and no growing big star. Only
			// then are the final points and star count copied into the currentPlayer fields.
			if(!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {
				rezultat = true;
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			else {
				rezultat = false;
			}
			// Zeroing here makes the next step measure only the time since this one.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
		}
		return rezultat;
	}

	/// <summary>
	/// Clears the placed and growing flags so each big star can trigger again in a new tally. If
	/// this is skipped, stars placed earlier stay marked and will not grow. The scale and alpha
	/// return to 1.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica() {
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		timeOfAnimationZvezdica1 = 0f;
		timeOfAnimationZvezdica2 = 0f;
		timeOfAnimationZvezdica3 = 0f;
		sizeZvezdice1 = 1f;
		sizeZvezdice2 = 1f;
		sizeZvezdice3 = 1f;
		alphaZvezdice1 = 1f;
		alphaZvezdice2 = 1f;
		alphaZvezdice3 = 1f;
	}
	//LEVEL-COMPLETED-> END ================================================================================

	//WatchOut - popup screen - BEG
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat) {
		bool rezultat = false;
		// The OK button and its copy at the hidden location count as the same target, and both
		// switch to hover sprite 1 of mustraWatchOutOK.
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			rezultat = true;
		}
		return rezultat;
	}

	public void MouseNotOverWatchOut() {
		// Restores sprite 0 on both OK objects, whichever one was hovered.
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat) {
		int rezultat = 0;
		// Returns 1 for a hit on either OK object and 0 for anything else, including null.
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
			rezultat = 1;
		}
		return rezultat;
	}

	public void SetTimeOfAnimationWatchOutToZero() {
		// Must be called before each fade, because both fades add to this timer and take their
		// alpha from it.
		timeOfAnimationWatchOut = 0f;
	}

	public void SetTimeOfAnimationStrelicaToZero() {
		// The arrow has its own timer, so its bob phase can be reset apart from the fade.
		timeOfAnimationStrelica = 0f;
	}

	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool rezultat = false;
		// Both timers advance together while the fade runs.
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		// Linear fade over 0.25 s, clamped at 1. For example, at 0.1 s the alpha is 0.4. The same
		// value scales RGB and alpha alike, so the popup also darkens toward black.
		float alpha = timeOfAnimationWatchOut / 0.25f;
		if(alpha > 1f) alpha = 1f;
		float alphaTextNaslova = alpha;
		// Returns true once past 0.25 s; the colors are still written at full strength on that
		// call.
		if(timeOfAnimationWatchOut > 0.25f) rezultat = true;
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		//STRELICE
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 radians per second,
		// a period of about 0.63 s, with x fixed at 697.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
		// The copy is shifted by the camera x offset and lowered by the hidden-background y
		// offset, so it moves in step with the main arrow.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

		//TEXT
		//NASLOV
		float redScore = zavrsniColorNaslov.r * alpha;
		float greenScore = zavrsniColorNaslov.g * alpha;
		float blueScore = zavrsniColorNaslov.b * alpha;
		float alfaScore = zavrsniColorNaslov.a * alphaTextNaslova;
		// Entry 0 takes the title color and entries 1 to 9 take the body color, each scaled by the
		// fade. Both text arrays need at least 10 entries.
		textUMeniju[0].color = new Color(redScore, greenScore, blueScore, alfaScore);
		textUMenijuSkrivenaLokacija[0].color = new Color(redScore, greenScore, blueScore, alfaScore);
		for(int i=1; i<10; i++) {
			redScore = zavrsniKolorText.r * alpha;
			greenScore = zavrsniKolorText.g * alpha;
			blueScore = zavrsniKolorText.b * alpha;
			alfaScore = zavrsniKolorText.a * alphaTextNaslova;
			textUMeniju[i].color = new Color(redScore, greenScore, blueScore, alfaScore);
			textUMenijuSkrivenaLokacija[i].color = new Color(redScore, greenScore, blueScore, alfaScore);
		}

		return rezultat;
	}





	/// <summary>
	/// Mirror of the fade-in: the alpha is 1 minus the time over 0.25, clamped at 0. For example,
	/// at 0.1 s it is 0.6. It returns true once past 0.25 s.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool rezultat = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		float alpha = 1f - timeOfAnimationWatchOut / 0.25f;
		if(alpha < 0f) alpha = 0f;
		float alphaTextNaslova = alpha;
		if(timeOfAnimationWatchOut > 0.25f) rezultat = true;
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaTextNaslova);		
		//STRELICE
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow keeps bobbing during the fade, continuing from its own timer unless that timer
		// was reset.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		//TEXT
		float redScore = zavrsniColorNaslov.r * alpha;
		float greenScore = zavrsniColorNaslov.g * alpha;
		float blueScore = zavrsniColorNaslov.b * alpha;
		float alfaScore = zavrsniColorNaslov.a * alphaTextNaslova;
		textUMeniju[0].color = new Color(redScore, greenScore, blueScore, alfaScore);
		textUMenijuSkrivenaLokacija[0].color = new Color(redScore, greenScore, blueScore, alfaScore);
		// Applies the same per-entry coloring as the fade-in, now scaled by the falling alpha.
		for(int i=1; i<10; i++) {
			redScore = zavrsniKolorText.r * alpha;
			greenScore = zavrsniKolorText.g * alpha;
			blueScore = zavrsniKolorText.b * alpha;
			alfaScore = zavrsniKolorText.a * alphaTextNaslova;
			textUMeniju[i].color = new Color(redScore, greenScore, blueScore, alfaScore);
			textUMenijuSkrivenaLokacija[i].color = new Color(redScore, greenScore, blueScore, alfaScore);
		}
		return rezultat;
	}
	//WatchOut - popup screen - END
}
