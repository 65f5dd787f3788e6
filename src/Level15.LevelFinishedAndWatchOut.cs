/*
 * Runs Level15's level-completed score tally and fades the warning panel in and out, both driven
 * one frame at a time. LevelFinishedAnimirajPrebacivanjePoena is polled every frame. It drains the
 * on-screen score, and in timed mode the remaining time, into a queue that credits points to the
 * level-completed total 1.5 s later. Meanwhile it launches small stars toward the big stars, grows
 * each big star as its threshold is crossed, and returns true once nothing is pending.
 * SetNaInicijalnoParametreVelikihZvezdica clears the big-star flags before a tally. The
 * warning-panel methods handle hover and press on both copies of the OK button and fade every
 * panel element over 0.25 s, using timers that the two SetTimeOfAnimation methods zero.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour
{
	/// <summary>
	/// Returns true only in the call where every queued point is credited and every star animation
	/// has stopped, and at that point it also stores the player's score and star count. Calls whose
	/// accumulated time is below the minimum step do nothing and return false.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool levelFinishedAnimFinished = false;
		
		// Work is batched: frames shorter than
		// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA add up here, and every timer
		// below advances by this whole accumulated step rather than by one frame's delta.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		
		if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
		{
			// Score drains at 4000 points per second of step, truncated to an int; for example, a
			// 0.02 s step moves 80 points. The clamp below keeps the displayed score from going
			// negative.
			int brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima = (int)(4000 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			
			if (brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima > brojPoenaKojiSePrikazujuUScore)
			{
				brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima = brojPoenaKojiSePrikazujuUScore;
			}
			// The displayed score drops at once, but the same points reach
			// brojPoenaIgracaLevelCompleted only when their queue slot expires.
			// ukupanPrebaceniBrojPoena counts everything moved so far and decides where new stars
			// fly.
			brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima;
			ukupanPrebaceniBrojPoena += brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima;
			
			int vremeKojeSeUoveFrejmuPrebacujeUFrejmovima;
			
			// A step that moves score points queues them; otherwise, in timed mode, remaining time
			// is converted instead, so time is converted only in steps that move no score.
			if (brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima > 0)
			{
				// The wait is 1.5 s plus this step because the countdown loop below subtracts this
				// same step in this call, leaving an effective 1.5 s delay. indexZaCekanje only
				// ever increases in this method.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
			else if(currentPlayerTimedRelaxedMode == 0)
			{
				// The slot's wait is written before it is known whether anything gets queued; if
				// no entry is added, its flag stays false and the countdown ignores it.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// Time drains at 400 units per second of step, and each unit becomes 15 points;
				// for example, a 0.02 s step converts 8 units into 120 points.
				vremeKojeSeUoveFrejmuPrebacujeUFrejmovima = (int)(400 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				
				if (vremeKojeSeUoveFrejmuPrebacujeUFrejmovima > vremeKojeSePrikazujeUTime)
				{
					vremeKojeSeUoveFrejmuPrebacujeUFrejmovima = vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime -= vremeKojeSeUoveFrejmuPrebacujeUFrejmovima;
				
				if(vremeKojeSePrikazujeUTime > 0)
				{
					brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima = vremeKojeSeUoveFrejmuPrebacujeUFrejmovima * 15;
					ukupanPrebaceniBrojPoena += brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSeUoveFrejmuPrebacujeUFrejmovima;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
			// Counts down every active slot. Once a slot's wait falls below zero, its points are
			// added to the level-completed total and the slot is cleared, so that total trails the
			// displayed score by about 1.5 s.
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i])
				{
					vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if(vremeCekanjaZaPrikazPoena[i] < 0)
					{
						vremeCekanjaZaPrikazPoena[i] = 0;
						uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
						brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i] = 0;
					}
				}
			}
			
			// One launch timer serves both the score stars and the time stars. It runs every step
			// but restarts only when a star leaves, so at most one star is launched per 0.10 s.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			
			// Score stars fly while displayed score remains. Time stars fly only after the score
			// has reached zero, only in timed mode, and only while time is left.
			if (brojPoenaKojiSePrikazujuUScore > 0)
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.10f;
					// The score index is incremented before use, whereas the time index below is
					// incremented after use.
					indexPoslednjeIspusteneZvezdiceScore ++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
				
					// The target depends on the total moved so far: up to the one-star threshold
					// goes to star 1's x at y -40, up to the two-star threshold goes to (0, 0),
					// and anything above goes to star 3's x at y -40.
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
					}
				}
			}
			else if(currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0)
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.10f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}
					indexPoslednjeIspusteneZvezdiceTime++;
				}
			}

			
			// Each flying score star lives for 1.5 s of accumulated time, after which it is
			// deactivated and its slot becomes free for reuse.
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			{
				if (animacijaUTokuScoreLevelCompleted[i])
				{
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if (timeOfAnimationZvezdicaIzScore[i] > 1.5f)
					{
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0;
						zvezdicaScore[i].SetActive(false);
					}
					else
					{
						// x moves linearly from the start toward the target over 1.5 s, minus a
						// sideways bulge AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*sin(3.14*t/1.5)
						// that is also scaled by t/1.5. At t = 0.75 s the sine is about 1, so x is
						// halfway along, minus half the amplitude.
						float faktorAmplitudePutanjeZvezdiceScoreTime = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin((3.14f * timeOfAnimationZvezdicaIzScore[i])/(1.5f));
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X 
							+ (-faktorAmplitudePutanjeZvezdiceScoreTime + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)
								* timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						
						// y falls linearly from 544 to the target y over the same 1.5 s.
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544 + 
								(krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0);
						// Alpha fades linearly from 1 to 0.5 across the flight.
						alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						
						if (alphaZvezdiceIzScore[i] < 0)
						{
							alphaZvezdiceIzScore[i] = 0;
						}
						zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
					}
				}
			}


			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			{
				if (animacijaUTokuTimeLevelCompleted[i])
				{
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if (timeOfAnimationZvezdicaIzTime[i] > 1.5f)
					{
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0;
						zvezdicaTime[i].SetActive(false);
					}
					else
					{
						float faktorAmplitudePutanjeZvezdiceScoreTime = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin((3.14f * timeOfAnimationZvezdicaIzTime[i])/(1.5f));
						// Time stars start from x 697 and add the bulge instead of subtracting it,
						// so they curve to the opposite side of the score stars.
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697 + (faktorAmplitudePutanjeZvezdiceScoreTime + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544 + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0);
						alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						
						if (alphaZvezdiceIzTime[i] < 0)
						{
							alphaZvezdiceIzTime[i] = 0;
						}
						zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
					}
				}

			}
			// Stays true while any queued batch of points has not yet been credited.
			cekamoPrikazPoena = false;
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i])
				{
					cekamoPrikazPoena = true;
				}
			}
			if(!cekamoPrikazPoena)
			{
				// Once the queue is empty, the displayed total is replaced by the sum of the
				// relaxed-mode and timed-mode fields rather than kept as the sum of credited
				// batches.
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}
			//Kraj animacije brojanja bodova
			
			//Da li je kraj animacije izlaska zvezdica
			if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku)
			{

				// Starts only when the total has reached the threshold and star 1 is neither
				// finished nor already running. brojZvezdica is overwritten, so if several
				// thresholds are crossed in one step it ends at the highest.
				brojZvezdica = 1;
				zvezdica1Velika.SetActive(true);
				
				timeOfAnimationZvezdica1 = 0;
				sizeZvezdice1 = 0;
				alphaZvezdice1 = 0.5f;
				animiranjeZvezdice1UToku = true;
			}
			
			// This runs in the same call that starts the animation, so the first step already
			// counts. Over 0.5 s the size grows linearly from 0 to UVECANJE_ZVEZDICE123 and alpha
			// rises from 0.5 to 1; at 0.25 s the star is half size with alpha 0.75. After 0.5 s
			// both snap to their final values and the star is marked placed.
			if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku)
			{
				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				if (timeOfAnimationZvezdica1 <= 0.5f)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;

					if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
					
					if(alphaZvezdice1 > 1)
					{
						alphaZvezdice1 = 1;
					}
				}
				else
				{
					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1;
					animiranjeZvezdice1UToku = false;
				}
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1);	
			}
			
			
			// Same trigger and growth as star 1, gated on the two-star threshold.
			if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku)
			{
				brojZvezdica = 2;
				zvezdica2Velika.SetActive(true);
				
				timeOfAnimationZvezdica2 = 0;
				sizeZvezdice2 = 0;
				alphaZvezdice2 = 0.5f;
				animiranjeZvezdice2UToku = true;
			}

			if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku)
			{
				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				if (timeOfAnimationZvezdica2 <= 0.5f)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;

					if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
					
					if(alphaZvezdice2 > 1)
					{
						alphaZvezdice2 = 1;
					}
				}
				else
				{
					postavljenaZvezdica2 = true;
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1;
					animiranjeZvezdice2UToku = false;
				}
				zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1);	
			}
			
			
			// Same trigger and growth as star 1, gated on the three-star threshold.
			if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku)
			{
				brojZvezdica = 3;
				zvezdica3Velika.SetActive(true);
				
				timeOfAnimationZvezdica3 = 0;
				sizeZvezdice3 = 0;
				alphaZvezdice3 = 0.5f;
				animiranjeZvezdice3UToku = true;
			}

			if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku)
			{
				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				if (timeOfAnimationZvezdica3 <= 0.5f)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;

					if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
					
					if(alphaZvezdice3 > 1)
					{
						alphaZvezdice3 = 1;
					}
				}
				else
				{
					postavljenaZvezdica3 = true;
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1;
					animiranjeZvezdice3UToku = false;
				}
				zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1);	
			}
				
			// Rebuilt from scratch each step because the flight loops above clear their flags
			// independently.
			animiranjeUTokuIzScore = false;
			
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuScoreLevelCompleted[i])
				{
					animiranjeUTokuIzScore = true;
				}
			}
			
			animiranjeUTokuIzTime = false;

			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i])
				{
					animiranjeUTokuIzTime = true;
				}
			}
				
			// Prikazi poene u listama
			textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			// The delayed total shown here lags the score text by the 1.5 s queue wait.
			textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
			// Remaining time units are split into whole seconds and a remainder using
			// 60 as the divisor. Each part is shown as exactly two digits, so
			// values of 100 or more in either part lose digits.
			int sekunde = vremeKojeSePrikazujeUTime/60;
			int frejmovi = vremeKojeSePrikazujeUTime%60;
			
			int frejmoviJedinice = frejmovi % 10;
			int frejmoviDesetice = frejmovi / 10;
			
			int sekundeJedinice = sekunde % 10;
			int sekundeDesetice = sekunde / 10; 
			
			if(currentPlayerTimedRelaxedMode == 0)
			{
				// Only timed mode updates the time text; the two-digit fields come from the
				// 60-based split above.
				textTime.text = stringTimeDveTacke + Convert.ToString(sekundeDesetice) + Convert.ToString(sekundeJedinice) + ":" + Convert.ToString(frejmoviDesetice) + Convert.ToString(frejmoviJedinice);
			}
			
			// All six conditions must clear together. The score and star count are saved only in
			// the step where this block is entered.
			if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku)
			{
				// Za kraj animacije
				levelFinishedAnimFinished = true;
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			else
			{
				levelFinishedAnimFinished = false;
			}
			
			// The accumulator is cleared only after a processed step, so time from frames below
			// the minimum carries into the next step.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		}
		return levelFinishedAnimFinished;
	}
    
	/// <summary>
	/// Makes all three big stars able to trigger again. The size and alpha set here are replaced
	/// with 0 and 0.5 whenever a star's animation starts, and no GameObject is touched.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		
		timeOfAnimationZvezdica1 = 0;
		timeOfAnimationZvezdica2 = 0;
		timeOfAnimationZvezdica3 = 0;

        sizeZvezdice1 = 1;
        sizeZvezdice2 = 1;
        sizeZvezdice3 = 1;

        alphaZvezdice1 = 1.0f;
        alphaZvezdice2 = 1.0f;
        alphaZvezdice3 = 1.0f;	
	}

    /// <summary>
    /// Matches either the visible OK button or its hidden-location copy and switches both to the
    /// second sprite in mustraWatchOutOK. Nothing here switches them back; MouseNotOverWatchOut
    /// restores the first sprite.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool macisNaOKWatchOut = false;
		if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			macisNaOKWatchOut = true;
		}
		return macisNaOKWatchOut;
	}
	
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when either OK copy was pressed and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int pritisnutiOsvojeniCvet = 0;
		
		if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			pritisnutiOsvojeniCvet = 1;
		}
		
		return pritisnutiOsvojeniCvet;
	}

	/// <summary>
	/// Needed before each fade, because both fades measure progress from this timer and report
	/// finished once it passes 0.25 s.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0;
	}
	
	/// <summary>
	/// Controls only the phase of the arrow's bobbing, independent of the fade timer.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0;
	}
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeInWatchOutFinished = false;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

        // The fade factor is t/0.25, clamped to 1, and serves as the RGB and the alpha of every
        // panel sprite, so they go from transparent black to opaque white; at t = 0.1 s the factor
        // is 0.4.
        float watchOutPozadinaFadeInWatchOutColor = timeOfAnimationWatchOut / 0.25f;

        if (watchOutPozadinaFadeInWatchOutColor > 1)
        {
            watchOutPozadinaFadeInWatchOutColor = 1;
        }

		float watchOutPozadinaFadeInWatchOutAlpha = watchOutPozadinaFadeInWatchOutColor;

		// Reported only when strictly past 0.25 s, so the call that sets full brightness may still
		// return false.
		if (timeOfAnimationWatchOut > 0.25f)
		{
			fadeInWatchOutFinished = true;
		}

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);

		watchOutOK.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);

		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);

		trenutnaPozicijaXWatchOutStrelica = 697;
		// The arrow bobs ±20 units around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 rad/s, a period of
		// about 0.63 s, and x is pinned at 697.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);

		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		// The hidden copy follows the visible arrow, shifted by the camera x offset and by minus
		// the hidden background's final y.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

		// The four factors are the title colour's r, g, b and a, each multiplied by the fade, so
		// text reaches zavrsniColorNaslov exactly at full fade.
		float faktorx181Boje =	zavrsniColorNaslov.r * watchOutPozadinaFadeInWatchOutColor;
		float faktorx181Alpha =	zavrsniColorNaslov.g * watchOutPozadinaFadeInWatchOutColor;
		float faktorx181Positio =	zavrsniColorNaslov.b * watchOutPozadinaFadeInWatchOutColor;
		float faktorx181Scale =	zavrsniColorNaslov.a * watchOutPozadinaFadeInWatchOutAlpha;
		
		textUMeniju[0].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
		
		textUMenijuSkrivenaLokacija[0].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
		
		// Entries 1 through 9 use the body colour and entry 0 the title colour, so both text
		// arrays need at least 10 elements.
		for (int i = 1; i < 10; i++)
		{
			faktorx181Boje =	zavrsniKolorText.r * watchOutPozadinaFadeInWatchOutColor;
			faktorx181Alpha =	zavrsniKolorText.g * watchOutPozadinaFadeInWatchOutColor;
			faktorx181Positio =	zavrsniKolorText.b * watchOutPozadinaFadeInWatchOutColor;
			faktorx181Scale =	zavrsniKolorText.a * watchOutPozadinaFadeInWatchOutAlpha;

			textUMeniju[i].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
			
			textUMenijuSkrivenaLokacija[i].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
		}
		
		return fadeInWatchOutFinished;
	}

	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeInWatchOutFinished = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		// Mirrors the fade-in: the factor is 1 - t/0.25, clamped to 0, so at t = 0.1 s it is 0.6.
		// If the timer was not zeroed first, the panel starts partly faded or is already finished.
		float watchOutPozadinaFadeInWatchOutColor = 1.0f - timeOfAnimationWatchOut / 0.25f;

        if (watchOutPozadinaFadeInWatchOutColor < 0)
        {
            watchOutPozadinaFadeInWatchOutColor = 0;
        }

		float watchOutPozadinaFadeInWatchOutAlpha = watchOutPozadinaFadeInWatchOutColor;
		
		// The return value again means the 0.25 s has passed; here that leaves every element at
		// zero alpha.
		if (timeOfAnimationWatchOut > 0.25f)
		{
			fadeInWatchOutFinished = true;
		}

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutColor, watchOutPozadinaFadeInWatchOutAlpha);

		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

		// Same scaling as the fade-in, now running from the full title colour down to zero.
		float faktorx181Boje =	zavrsniColorNaslov.r * watchOutPozadinaFadeInWatchOutColor;
		float faktorx181Alpha =	zavrsniColorNaslov.g * watchOutPozadinaFadeInWatchOutColor;
		float faktorx181Positio =	zavrsniColorNaslov.b * watchOutPozadinaFadeInWatchOutColor;
		float faktorx181Scale =	zavrsniColorNaslov.a * watchOutPozadinaFadeInWatchOutAlpha;
		
		textUMeniju[0].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
		
		textUMenijuSkrivenaLokacija[0].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
		
		// Body text entries 1 through 9 fade with the same factor as the title.
		for (int i = 1; i < 10; i++)
		{
			faktorx181Boje =	zavrsniKolorText.r * watchOutPozadinaFadeInWatchOutColor;
			faktorx181Alpha =	zavrsniKolorText.g * watchOutPozadinaFadeInWatchOutColor;
			faktorx181Positio =	zavrsniKolorText.b * watchOutPozadinaFadeInWatchOutColor;
			faktorx181Scale =	zavrsniKolorText.a * watchOutPozadinaFadeInWatchOutAlpha;
			
			textUMeniju[i].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
			
			textUMenijuSkrivenaLokacija[i].color = new Color(faktorx181Boje, faktorx181Alpha, faktorx181Positio, faktorx181Scale);
		}
		
		return fadeInWatchOutFinished;
	}
}
