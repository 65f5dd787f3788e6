/*
 * Runs the end-of-level tally, plus the warning panel's fades and OK button handling, using state
 * kept in the class's shared fields. Each tally call adds Time.deltaTime, so it expects one call
 * per frame. It drains the shown score, and in timed mode then the shown time, into points that
 * reach the level-complete total after a 1.5 second delay. Meanwhile small stars fly out of the
 * score or time box, and large stars pop in as thresholds are crossed. The tally returns true only
 * when every delay and animation has ended, and then stores the final points and star count on the
 * current player. The warning panel fades over 0.25 seconds once its timers are zeroed through the
 * two setters.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {
	
	/// <summary>
	/// Returns false on every throttled frame, and on every processed frame while anything is still
	/// pending. True marks the end of the tally.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena() {
		
		bool retVal = false;
		
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		
		// Frame time builds up and the body runs only once it reaches
		// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA. That built-up time is the
		// step for everything below, so each rate here is per second of step.
		if( ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA ) {
			
			//saberemo koliko poena treba da se baci iz score i time column
			
			//POENI I ANIMACIJE LETECIH ZVEZDICA
			//prva samo animacija poena iz score column
			
			int brojPoenaKojiCeSePreneti = (int)(4000 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			
			// Score drains at 4000 points per second, clamped to what the box still shows. With a
			// 0.02 s step, 80 points move; if only 50 remain, 50 move and the box reaches 0.
			if( brojPoenaKojiCeSePreneti > brojPoenaKojiSePrikazujuUScore ) {
				brojPoenaKojiCeSePreneti = brojPoenaKojiSePrikazujuUScore; 
			}

			brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiCeSePreneti;

			ukupanPrebaceniBrojPoena += brojPoenaKojiCeSePreneti;
			
			// Each nonzero transfer takes the next delay slot. The wait is 1.5 plus the step
			// because the countdown loop below subtracts the step in this same pass, so the net
			// delay is 1.5 seconds. indexZaCekanje only increases within this method.
			if( brojPoenaKojiCeSePreneti > 0 ) {
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiCeSePreneti; 
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;				
				indexZaCekanje++;
			} else {
				
				// The time box drains only once the score box is empty, and only in timed mode
				// (value 0). It drains at 400 units per second, each unit worth 15 points: a 0.02
				// s step takes 8 units and queues 120 points.
				if( currentPlayerTimedRelaxedMode == 0 ) {
					vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					int brojPoenaKojiCeSePrevestiIzTime = (int) (400 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
					if( brojPoenaKojiCeSePrevestiIzTime > vremeKojeSePrikazujeUTime) {
						brojPoenaKojiCeSePrevestiIzTime = vremeKojeSePrikazujeUTime;
					}
					
					vremeKojeSePrikazujeUTime -= brojPoenaKojiCeSePrevestiIzTime;
					
					if( vremeKojeSePrikazujeUTime > 0 ) {
						brojPoenaKojiCeSePreneti = (brojPoenaKojiCeSePrevestiIzTime * 15);
						
						// The amount is added to ukupanPrebaceniBrojPoena at once, so small-star
						// targets already count it, while the shown total waits for the delay.
						ukupanPrebaceniBrojPoena += brojPoenaKojiCeSePreneti;
						
						brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiCeSePreneti;
						uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
						indexZaCekanje++;
					}					
				} 
			}
			
			// Counts down each active slot by the step. A slot whose wait falls below zero adds
			// its points to brojPoenaIgracaLevelCompleted and is freed, so the shown total rises
			// 1.5 seconds after the points leave the box.
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
				if( uTokuVremeZaCekanjeZaPrikazPoena[i] ) {
					vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if( vremeCekanjaZaPrikazPoena[i] < 0.0f ) {						
						vremeCekanjaZaPrikazPoena[i] = 0.0f;
						uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
						
						brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i] = 0;		
					}
				}
			}
			
			// One shared timer releases a small star every 0.1 seconds. Stars come from the score
			// box while it still shows points, otherwise from the time box in timed mode while
			// time remains.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			
			if( brojPoenaKojiSePrikazujuUScore > 0) {
				if( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f ) {					
					
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					
					// The score star index is advanced before use, while the time star index is
					// used first and advanced at the end of its branch.
					indexPoslednjeIspusteneZvezdiceScore++;
					
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					
					// The landing spot depends on points already transferred. Up to
					// BROJ_POENA_JEDNA_ZVEZDICA the star aims at the first large star's X at Y
					// -40. Up to BROJ_POENA_DVE_ZVEZDICE it aims at (0, 0), and beyond that at the
					// third star's X at Y -40. The three ranges don't overlap, so exactly one
					// applies.
					if( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
					}
					
					if( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;
					}
					
					if( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE ) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40;
					}
				}
			} else if( currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 ) {
				// Uses the same landing ranges as the score branch, written into the time star
				// arrays.
				if( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f ) {

					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					
					if( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}
					
					if( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;
					}
					
					if( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE ) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40;
					}

					indexPoslednjeIspusteneZvezdiceTime++;
				}
			}
				
			//ovde manipulisem zvezdicama iz score
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ ) {
				if( animacijaUTokuScoreLevelCompleted[i] ) {
					
					// Each flying star lives for 1.5 seconds of step time. After that it is hidden
					// and its slot is cleared for reuse.
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if( timeOfAnimationZvezdicaIzScore[i] > 1.5f ) {
						
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0;
						zvezdicaScore[i].SetActive(false);
						
					} else {											
						// The sideways bulge is AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME times
						// sin(3.14 * t / 1.5): largest at t = 0.75 and near zero at t = 0 and t =
						// 1.5.
						float kolikoGlobamo = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
						
						// X runs linearly from the start to the target with the bulge subtracted,
						// the whole offset scaled by t / 1.5. At t = 0.75 the star is halfway
						// across with half the amplitude pulled off, which bows the path. Y runs
						// linearly from 544 to the target Y.
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ( - kolikoGlobamo + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544 + ( krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;;
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0);
						
						// Opacity falls linearly from 1 to 0.5 over the flight.
						alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						if( alphaZvezdiceIzScore[i] < 0 ) {
							alphaZvezdiceIzScore[i] = 0;
						}
						
						zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);	
											
					}
				}
			}
			
			//ovde manipulisem zvezdicama iz time
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++ ) {
				if( animacijaUTokuTimeLevelCompleted[i] ) {
					
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if( timeOfAnimationZvezdicaIzTime[i] > 1.5f ) {
						
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0;
						
						zvezdicaTime[i].SetActive(false);
						
					} else {																			
						float kolikoGlobamo = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / 1.5f);							
																		
						// Time stars start at X 697 and add the bulge instead of subtracting it,
						// so their path bows the opposite way from score stars.
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + ( kolikoGlobamo + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f ) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;	
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544 + ( krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0);
						
						alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						if( alphaZvezdiceIzTime[i] < 0 ) {
							alphaZvezdiceIzTime[i] = 0;
						}
						
						zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);						
					}					
				}
			}
			
			// While any delay slot is active, the shown total grows from the queue. Once none are,
			// it is set to the sum of the relaxed and timed totals, so the final figure comes from
			// those two fields.
			cekamoPrikazPoena = false;
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
				if( uTokuVremeZaCekanjeZaPrikazPoena[i] ) {
					cekamoPrikazPoena = true;
				}	
			}

			if( !cekamoPrikazPoena) {
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode; 
			}
			

			// za dovoljan broj poena izvrsiti animiranje velike zvezdice		
			if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku) {
				
				// Each large star starts once the shown total reaches its threshold, beginning at
				// scale 0 and alpha 0.5. brojZvezdica is set as each one starts, so the highest
				// threshold reached decides the final count.
				brojZvezdica = 1;
				zvezdica1Velika.SetActive(true);
				
				timeOfAnimationZvezdica1 = 0;
				
				sizeZvezdice1 = 0;
				alphaZvezdice1 = 0.5f;
				
				animiranjeZvezdice1UToku = true;
			}
			
			// Over 0.5 seconds the scale grows linearly to UVECANJE_ZVEZDICE123 and alpha to 1; at
			// 0.25 s the scale is half of it and alpha is 0.75. Afterwards the star is pinned at
			// full size and marked placed. It does not animate again until
			// SetNaInicijalnoParametreVelikihZvezdica clears the flags.
			if ( !postavljenaZvezdica1 && animiranjeZvezdice1UToku ) {
				
				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if( timeOfAnimationZvezdica1 <= 0.5f ) {
										
					sizeZvezdice1 = 1 * UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;	
					if( sizeZvezdice1 > UVECANJE_ZVEZDICE123 ) {
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;	
					if( alphaZvezdice1 > 1.0f ) {
						alphaZvezdice1 = 1.0f;
					}

				} else {					
					postavljenaZvezdica1 = true;					
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;					
					alphaZvezdice1 = 1.0f;					
					animiranjeZvezdice1UToku = false;				
				}
			
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1);
			}
			
			
			// The second and third stars repeat the first star's trigger and growth, each with its
			// own threshold and fields.
			if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku) {
				
				brojZvezdica = 2;
				zvezdica2Velika.SetActive(true);
				
				timeOfAnimationZvezdica2 = 0;

				sizeZvezdice2 = 0;
				alphaZvezdice2 = 0.5f;
				
				animiranjeZvezdice2UToku = true;
			}
			
			if ( !postavljenaZvezdica2 && animiranjeZvezdice2UToku ) {
				
				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				 
				if( timeOfAnimationZvezdica2 <= 0.5f ) {
										
					sizeZvezdice2 = 1 *  UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;	
					if( sizeZvezdice2 > UVECANJE_ZVEZDICE123 ) {
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;	
					if( alphaZvezdice2 > 1.0f ) {
						alphaZvezdice2 = 1.0f;
					}

					
				} else {					
					postavljenaZvezdica2 = true;					
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;					
					alphaZvezdice2 = 1.0f;					
					animiranjeZvezdice2UToku = false;				
				}
				
				zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1);
			}
				
			if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku) {
				
				brojZvezdica = 3;
				zvezdica3Velika.SetActive(true);
				
				timeOfAnimationZvezdica3 = 0;
				
				sizeZvezdice3 = 0;
				alphaZvezdice3 = 0.5f;
				
				animiranjeZvezdice3UToku = true;
			}
			
			if ( !postavljenaZvezdica3 && animiranjeZvezdice3UToku ) {
				
				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if( timeOfAnimationZvezdica3 <= 0.5f ) {
										
					sizeZvezdice3 = 1 * UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;	
					if( sizeZvezdice3 > UVECANJE_ZVEZDICE123 ) {
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;	
					if( alphaZvezdice3 > 1.0f ) {
						alphaZvezdice3 = 1.0f;
					}
					
				} else {					
					postavljenaZvezdica3 = true;					
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;					
					alphaZvezdice3 = 1.0f;					
					animiranjeZvezdice3UToku = false;				
				}
				
				zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1);
			}				
						
			// These flags are recomputed on each processed pass and feed the finish test below.
			animiranjeUTokuIzScore = false;
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++ ) {
				if( animacijaUTokuScoreLevelCompleted[i] ) {
					animiranjeUTokuIzScore = true;
					break;
				}
			}
			
			animiranjeUTokuIzTime = false;
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++ ) {
				if( animacijaUTokuTimeLevelCompleted[i] ) {
					animiranjeUTokuIzTime = true;
					break;
				}
			}
		
			// Score and total are written as plain numbers, then handed to the localizing helpers
			// with the same values.
			textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);			
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
			// The time value is split by 60 into a whole part and a remainder,
			// each shown as two digits; 754 shows as 12:34.
			int sekunde = vremeKojeSePrikazujeUTime / 60;
			// The remainder fills the right-hand pair and the quotient the left-hand pair, each
			// split into tens and units digits.
			int decimilSekunde = vremeKojeSePrikazujeUTime % 60;
			
			int decimilSekundePrva = decimilSekunde % 10;
			int decimilSekundeDruga = decimilSekunde / 10;
			
			int sekundePrva = sekunde % 10;
			int sekundeDruga = sekunde / 10;			
			//00:23
			if( currentPlayerTimedRelaxedMode == 0 ) {
				// The time text is rewritten only in timed mode, with stringTimeDveTacke placed
				// before the digits.
				textTime.text = ( stringTimeDveTacke + Convert.ToString(sekundeDruga) + Convert.ToString(sekundePrva) + ":" + Convert.ToString(decimilSekundeDruga) + Convert.ToString(decimilSekundePrva) );
			}
			
			// The tally ends only when no small star is flying, no delay slot is waiting and no
			// large star is growing. Only then are the final points and star count copied to the
			// current player.
			if( !animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku ) {				
				retVal = true;
				
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			} else {
				retVal = false;
			}
			
			// The step is cleared only after a processed pass, so throttled frames keep adding up
			// toward the next one.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		}	
		
		return retVal;
	}
	
	/// <summary>
	/// Clears the placed and in-progress flags of all three large stars so each can trigger on the
	/// next tally. Size and alpha return to 1, though a trigger sets them to 0 and 0.5 anyway.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica() {
		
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
	/// The OK button exists twice: a visible one and a copy at the hidden location. Hitting either
	/// swaps both to the sprite taken from mustraWatchOutOK[1] and returns true. A miss changes
	/// nothing, so MouseNotOverWatchOut is what restores sprite 0.
	/// </summary>
	public bool MouseOverWatchOut( GameObject pogodjeniObjekat ) {
		
		bool retVal = false;
		
		if( watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat ) {
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;	
			
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			
			retVal = true;
		}
		
		return retVal;
	}
	
	public void MouseNotOverWatchOut( ) {
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;	
		
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when either copy of the OK button is the hit object, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeWatchOut( GameObject pogodjeniObjekat ) {
		int retVal = 0;
		
		if( watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat ) {
			retVal = 1;
		}
		
		return retVal;
	}
	
	/// <summary>
	/// Both timers must be zeroed before a fade starts, since the fade methods only add to them.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero() {
		timeOfAnimationWatchOut = 0;
	}
	
	public void SetTimeOfAnimationStrelicaToZero() {
		timeOfAnimationStrelica = 0;
	}
	
	/// <summary>
	/// Fades the panel in over 0.25 seconds, returning true on each call once the timer passes
	/// 0.25.
	/// </summary>
	public bool LevelFadeInWatchOut( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		
		bool retVal = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;		
		timeOfAnimationStrelica += Time.deltaTime;		
		
		// The same value drives RGB and alpha, so the panel comes up from black and transparent to
		// full color: at 0.1 s every channel is 0.4.
		float alpha = timeOfAnimationWatchOut / 0.25f;
		if( alpha > 1 ) {
			alpha = 1;
		}
		float alphaAlternate = alpha;

		if( timeOfAnimationWatchOut > 0.25f ) {
			retVal = true;
		}
		 
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow stays at X 697 and bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y with
		// sin(10 t), one cycle about every 0.63 s. Its timer is reset separately from the fade
		// timer.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
			
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1 );
		// The hidden copy follows the same arrow, shifted right by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1 );
		
		// Entry 0 of each text array takes zavrsniColorNaslov scaled by the fade. A title color of
		// (1, 0.5, 0, 1) at 0.4 becomes (0.4, 0.2, 0, 0.4).
		float krajnjiRed = zavrsniColorNaslov.r * alpha;
		float krajnjiGreen = zavrsniColorNaslov.g * alpha;
		float krajnjiBlue = zavrsniColorNaslov.b * alpha;
		float krajnjiAlpha = zavrsniColorNaslov.a * alphaAlternate;
		
		textUMeniju[0].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );		
		textUMenijuSkrivenaLokacija[0].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );
	
		// Entries 1 to 9 take the body color, so both text arrays need at least ten elements.
		for( int i = 1; i < 10; i++ ) {
			krajnjiRed = zavrsniKolorText.r * alpha;
			krajnjiGreen = zavrsniKolorText.g * alpha;
			krajnjiBlue = zavrsniKolorText.b * alpha;
			krajnjiAlpha = zavrsniKolorText.a * alphaAlternate;
			
			textUMeniju[i].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );			
			textUMenijuSkrivenaLokacija[i].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );	
		}
		
		
		return retVal;
	}
	
	/// <summary>
	/// Mirrors the fade-in with alpha = 1 - t / 0.25, clamped at 0, returning true once past 0.25
	/// s. At 0.1 s every channel is 0.6.
	/// </summary>
	public bool LevelFadeOutWatchOut( Color zavrsniColorNaslov, Color zavrsniKolorText ) {
		
		bool retVal = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;		
		timeOfAnimationStrelica += Time.deltaTime;		
		
		float alpha = 1.0f - timeOfAnimationWatchOut / 0.25f;
		if( alpha < 0 ) {
			alpha = 0;
		}
		float alphaAlternate = alpha;
		
		if( timeOfAnimationWatchOut > 0.25f ) {
			retVal = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color( alpha, alpha, alpha, alphaAlternate );
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1 );
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3( trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1 );
		
		float krajnjiRed = zavrsniColorNaslov.r * alpha;
		float krajnjiGreen = zavrsniColorNaslov.g * alpha;
		float krajnjiBlue = zavrsniColorNaslov.b * alpha;
		float krajnjiAlpha = zavrsniColorNaslov.a * alphaAlternate;
		
		textUMeniju[0].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );		
		textUMenijuSkrivenaLokacija[0].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );
		
		for( int i = 1; i < 10; i++ ) {
			krajnjiRed = zavrsniKolorText.r * alpha;
			krajnjiGreen = zavrsniKolorText.g * alpha;
			krajnjiBlue = zavrsniKolorText.b * alpha;
			krajnjiAlpha = zavrsniKolorText.a * alphaAlternate;
			
			textUMeniju[i].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );			
			textUMenijuSkrivenaLokacija[i].color = new Color( krajnjiRed, krajnjiGreen, krajnjiBlue, krajnjiAlpha );	
		}
		
		return retVal;
	}
}
