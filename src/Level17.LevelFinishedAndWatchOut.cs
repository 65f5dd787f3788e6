/*
 * Runs the scoring tally on the level-completed screen and the fade of a "watch out" panel.
 * LevelFinishedAnimirajPrebacivanjePoena is polled every frame and only does work once enough time
 * has built up. Each step drains the displayed score, and in timed mode the remaining time after
 * it, into a queue of delayed point chunks. It spawns small stars that fly toward the big-star
 * slots, grows up to three big stars as thresholds are crossed, and refreshes the texts. The
 * watch-out methods swap button sprites on hover, hit-test clicks and fade the panel in and out;
 * each watched object has a hidden-location twin that gets the same update.
 */
using UnityEngine;


public partial class Level17 : MonoBehaviour {

	/// <summary>
	/// Returns true only on a processed step where nothing is still queued, flying or growing, and
	/// then copies the final points and star count into currentPlayer fields. Frames that only add
	/// to the time accumulator return false, and so do steps with anything still pending. The
	/// caller must keep polling until it sees true.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool animacijaJosUToku = false;
		
		// Frame times add up here and are used as one step once they pass the minimum, so every
		// rate below is scaled by the real time since the last processed step.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena + Time.deltaTime;
		
		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
		{
			// Points drain at 4000 per second, clamped to what is left; e.g. 0.05 s gives 200
			// points, but if only 120 remain, 120 move.
			int brojPoenaZaPrebacivanje = (int)(4000 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			if(brojPoenaZaPrebacivanje > brojPoenaKojiSePrikazujuUScore)
			{
				brojPoenaZaPrebacivanje = brojPoenaKojiSePrikazujuUScore;
			}
			brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaZaPrebacivanje;
			
			ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaZaPrebacivanje;
			
			
			// Each non-empty chunk gets its own queue slot with a delay of 1.5 s plus this step's
			// time; the countdown loop below subtracts the same step time at once, so the net
			// delay is 1.5 s. indexZaCekanje only grows, so the arrays must hold every chunk of
			// the run.
			if(brojPoenaZaPrebacivanje > 0)
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f+ ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaZaPrebacivanje;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
			else
			{
				// Only when the score is already drained, in timed mode, remaining time converts
				// at 400 units per second; e.g. 0.05 s moves 20 units, worth 20*15 = 300 points. A
				// chunk is queued only while some time is still left after the subtraction.
				if(currentPlayerTimedRelaxedMode == 0) //TIMED MODE
				{
					vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f+ ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					int vremeZaPrebacivanjeUFrame = (int)(400 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
					if(vremeZaPrebacivanjeUFrame > vremeKojeSePrikazujeUTime)
					{
						vremeZaPrebacivanjeUFrame = vremeKojeSePrikazujeUTime;
					}
					vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - vremeZaPrebacivanjeUFrame;
					
					if(vremeKojeSePrikazujeUTime > 0)
					{
						brojPoenaZaPrebacivanje = vremeZaPrebacivanjeUFrame*15;  //svima po 15
						ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaZaPrebacivanje;
						
						brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaZaPrebacivanje;
						uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
						indexZaCekanje++;
					}
				}
			}
			
			int brojac;
			// Counts down every pending chunk; once its delay passes zero its points are added to
			// the shown level-completed total and the slot is freed.
			for(brojac = 0; brojac < MAX_BROJ_FREJMOVA_ZA_CEKANJE; brojac++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[brojac] == true)
				{
					vremeCekanjaZaPrikazPoena[brojac] = vremeCekanjaZaPrikazPoena[brojac] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(vremeCekanjaZaPrikazPoena[brojac] < 0)
					{
						vremeCekanjaZaPrikazPoena[brojac] = 0;
						uTokuVremeZaCekanjeZaPrikazPoena[brojac] = false;
						
						brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[brojac];
						brojPoenaKojiPrebacujemoUFrame[brojac] = 0;
					}
				}
			}
			
			// Small-star emitter clock: while score remains, one star leaves every 0.1 s, so the
			// star count follows the tally's duration rather than the point count.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			if(brojPoenaKojiSePrikazujuUScore > 0)
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					// The index is moved before use here, while the time-star branch uses the
					// index and moves it afterwards.
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					
					// The target slot depends on the running transferred total: up to the one-star
					// threshold it goes to slot 1 at y -40, up to two stars to the centre (0,0),
					// and above that to slot 3 at y -40.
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
			else
			{
				// Time stars are emitted only after the score is empty, in timed mode, and while
				// displayed time remains. They use the same 0.1 s clock and the same slot rules.
				if(currentPlayerTimedRelaxedMode == 0)  //TIMED mode
				{
					if(vremeKojeSePrikazujeUTime > 0)
					{
						if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
						{
							preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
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
				}
			}
			
			
			
			
			
			// Each flying score star lives 1.5 s. Y moves in a straight line from 544 to its
			// target. X moves linearly too, with a sine bulge subtracted, so the path arcs to one
			// side. E.g. at t = 0.75 s the fraction is 0.5 and sin is about 1, so X = start +
			// (target - start - amplitude)*0.5 and alpha = 0.75. When its time is up the star is
			// hidden and its slot freed.
			for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac++)
			{
				if(animacijaUTokuScoreLevelCompleted[brojac] == true)
				{
					timeOfAnimationZvezdicaIzScore[brojac] = timeOfAnimationZvezdicaIzScore[brojac] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if(timeOfAnimationZvezdicaIzScore[brojac] > 1.5f)
					{
						animacijaUTokuScoreLevelCompleted[brojac] = false;
						timeOfAnimationZvezdicaIzScore[brojac] = 0;
						
						zvezdicaScore[brojac].SetActive(false);
					}
					else
					{
						float amplitudaPutanja = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzScore[brojac]/1.5f);
						
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[brojac] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-amplitudaPutanja + krajnjaPozicijaZvezdiceIzScoreKoordinataX[brojac] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)*timeOfAnimationZvezdicaIzScore[brojac]/1.5f;
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[brojac] = 544 + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[brojac] - 544)*timeOfAnimationZvezdicaIzScore[brojac]/1.5f;
						zvezdicaScore[brojac].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[brojac], trenutnaPozicijaZvezdiceIzScoreKoordinataY[brojac], 0f);
						
						
						alphaZvezdiceIzScore[brojac] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzScore[brojac]/1.5f;
						if(alphaZvezdiceIzScore[brojac] < 0)
						{
							alphaZvezdiceIzScore[brojac] = 0;
						}
						
						zvezdicaScore[brojac].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzScore[brojac]);
					}
				}
			}
			
			
			// Time stars start at x 697 and add the bulge instead of subtracting it, so they arc
			// to the opposite side of the score stars.
			for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; brojac++)
			{
				if(animacijaUTokuTimeLevelCompleted[brojac] == true)
				{
					timeOfAnimationZvezdicaIzTime[brojac] = timeOfAnimationZvezdicaIzTime[brojac] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if(timeOfAnimationZvezdicaIzTime[brojac] > 1.5f)
					{
						animacijaUTokuTimeLevelCompleted[brojac] = false;
						timeOfAnimationZvezdicaIzTime[brojac] = 0;
						
						zvezdicaTime[brojac].SetActive(false);
					}
					else
					{
						float amplitudaPutanja = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[brojac]/1.5f);
						
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[brojac] = 697 + (amplitudaPutanja + krajnjaPozicijaZvezdiceIzTimeKoordinataX[brojac] - 697)*timeOfAnimationZvezdicaIzTime[brojac]/1.5f;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[brojac] = 544 + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[brojac] - 544)*timeOfAnimationZvezdicaIzTime[brojac]/1.5f;
						zvezdicaTime[brojac].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[brojac], trenutnaPozicijaZvezdiceIzTimeKoordinataY[brojac], 0f);
						
						alphaZvezdiceIzTime[brojac] = 1.0f - 0.5f*timeOfAnimationZvezdicaIzTime[brojac]/1.5f;
						if(alphaZvezdiceIzTime[brojac] < 0)
						{
							alphaZvezdiceIzTime[brojac] = 0;
						}
						
						zvezdicaTime[brojac].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzTime[brojac]);
					}
				}
			}
			
			// Set true if any delayed point chunk is still pending.
			cekamoPrikazPoena = false;
			for(brojac = 0; brojac < MAX_BROJ_FREJMOVA_ZA_CEKANJE; brojac++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[brojac] == true)
				{
					cekamoPrikazPoena = true;
				}
			}
			
			
			if(cekamoPrikazPoena == false)  //zato sto zvezdice imaju vremensko kasnjenje da se upale, pa hocu da se prikazu sve zvezdice prvo pa da se ukupan score prikaze
			{
				// Replaces the running sum from the countdown loop with the two per-mode fields
				// once the queue is empty.
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}
			
			
			// A big star starts when the shown total reaches its threshold. It then grows in 0.5 s
			// from scale 0 to UVECANJE_ZVEZDICE123 while alpha goes from 0.5 to 1; e.g. at 0.25 s
			// it is at half scale and alpha 0.75. brojZvezdica is set when a star starts, so a
			// later star raises it.
			if(postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
			{
				brojZvezdica = 1;
				zvezdica1Velika.SetActive(true);
				timeOfAnimationZvezdica1 = 0f;
				sizeZvezdice1 = 0f;
				alphaZvezdice1 = 0.5f;
				animiranjeZvezdice1UToku = true;
			}
			if(postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
			{
				timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica1 <= 0.5f)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica1/0.5f;
					if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice1 = 0.5f + 0.5f*timeOfAnimationZvezdica1/0.5f;
					if(alphaZvezdice1 > 1)
					{
						alphaZvezdice1 = 1;
					}
				}
				else
				{
					// After 0.5 s the star is locked at full size and opacity, and
					// postavljenaZvezdica1 keeps this star from starting again.
					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1;
					animiranjeZvezdice1UToku = false;
				}
				
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
			}
			
			
			// Same grow pattern for the second star. It runs on its own flags, so big stars can
			// animate at the same time once the total crosses several thresholds.
			if(postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
			{
				brojZvezdica = 2;
				zvezdica2Velika.SetActive(true);
				timeOfAnimationZvezdica2 = 0f;
				sizeZvezdice2 = 0f;
				alphaZvezdice2 = 0.5f;
				animiranjeZvezdice2UToku = true;
			}
			if(postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true)
			{
				timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica2 <= 0.5f)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica2/0.5f;
					if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice2 = 0.5f + 0.5f*timeOfAnimationZvezdica2/0.5f;;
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
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
			}
			
			
			// The third star uses BROJ_POENA_TRI_ZVEZDICE here. The small-star slot choice above
			// only compares against the one- and two-star thresholds.
			if(postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
			{
				brojZvezdica = 3;
				zvezdica3Velika.SetActive(true);
				timeOfAnimationZvezdica3 = 0f;
				sizeZvezdice3 = 0f;
				alphaZvezdice3 = 0.5f;
				animiranjeZvezdice3UToku = true;
			}
			if(postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true)
			{
				timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica3 <= 0.5f)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica3/0.5f;
					if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice3 = 0.5f + 0.5f*timeOfAnimationZvezdica3/0.5f;;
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
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);
			}
			
			
			
			// These two flags record whether any small star is still flying; they feed the
			// completion check below.
			animiranjeUTokuIzScore = false;
			for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; brojac++)
			{
				if(animacijaUTokuScoreLevelCompleted[brojac] == true)
				{
					animiranjeUTokuIzScore = true;
				}
			}
			
			animiranjeUTokuIzTime = false;
			for(brojac = 0; brojac < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; brojac++)
			{
				if(animacijaUTokuTimeLevelCompleted[brojac] == true)
				{
					animiranjeUTokuIzTime = true;
				}
			}
			
			// Both texts are refreshed on every processed step. The localize calls run after the
			// plain number is set, so they get the final word on the shown text.
			textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
			// Splits seconds into two minute digits and two second digits; e.g. 125 gives minutes
			// 2 and seconds 5, which print as "02:05" after the stringTimeDveTacke prefix.
			int vremeZaprikaz = vremeKojeSePrikazujeUTime/60;
			int vremeMinAndSec = vremeKojeSePrikazujeUTime%60;
			int vremeMinAndSecFinalA = vremeMinAndSec%10; 
			int vremeMinAndSecFinalB = vremeMinAndSec/10;
			int vremeFinalA = vremeZaprikaz%10; 
			int vremeFinalB = vremeZaprikaz/10;
			if(currentPlayerTimedRelaxedMode == 0) //TIMED mode
			{
				textTime.text = stringTimeDveTacke + System.Convert.ToString(vremeFinalB) + System.Convert.ToString(vremeFinalA) + ":" + System.Convert.ToString(vremeMinAndSecFinalB) + System.Convert.ToString(vremeMinAndSecFinalA);
			}
			

			
			// Finishes only when no chunk is queued, no small star is flying and no big star is
			// still growing.
			if((animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false))
			{
				animacijaJosUToku = true;
				
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			else
			{	
				animacijaJosUToku = false;
			}
			
			// Clears the accumulator so the next step measures only the time that passes after
			// this one.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		}
		
		return animacijaJosUToku;
	}
	
	
	/// <summary>
	/// Clears the big-star flags so the thresholds can fire again. Size and alpha are set to 1
	/// here, and the start branch sets its own 0 and 0.5 when a star begins. brojZvezdica and the
	/// small-star arrays are left unchanged.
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
		
		alphaZvezdice1 = 1;
		alphaZvezdice2 = 1;
		alphaZvezdice3 = 1;
	}
	
	
	/// <summary>
	/// A hit on either OK copy shows the hover sprite, taken from template 1, on both copies so
	/// they stay alike; returns true on a hit.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool ret = false;
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			
			ret = true;
		}
		return ret;
	}
	
	
	/// <summary>
	/// Puts the normal sprite from template 0 on both copies, whatever is under the pointer.
	/// </summary>
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	
	/// <summary>
	/// Returns 1 when either OK copy was hit and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int ret = 0;
		
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			ret = 1;
		}
		
		return ret;
	}
	
	
	/// <summary>
	/// Both fade methods count up from this timer, so it must be zeroed before each fade starts.
	/// Otherwise a fade-out after a finished fade-in would begin fully transparent and end at once.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0;
	}
	
	
	/// <summary>
	/// The arrow's bob phase runs on this separate timer, so the bob continues across fades unless
	/// this is reset.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0;
	}
	
	
	/// <summary>
	/// Fades in over 0.25 s and returns true once the timer passes 0.25. The same factor is used
	/// for RGB and alpha, so objects go from transparent black to opaque white; e.g. at 0.1 s every
	/// channel is 0.4.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ret = false;
		
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		
		float alphaFadaOut = timeOfAnimationWatchOut/0.25f;
		if(alphaFadaOut > 1)
		{
			alphaFadaOut = 1;
		}
		float jacinaIliAlphaWatchOutBoje = alphaFadaOut;
		if(timeOfAnimationWatchOut > 0.25f)
		{
			ret = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		
		trenutnaPozicijaXWatchOutStrelica = 697;
		// The arrow stays at x 697 and bobs 20 units up and down at 10 rad/s, about 0.63 s per
		// cycle. Its twin is moved by the camera X offset and down by the hidden background's Y
		// constant.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		
		
		// Entry 0 of both text arrays takes the title colour scaled by the fade, and entries 1 to
		// 9 take the body colour, so both arrays need at least ten entries.
		float alpha3 = zavrsniColorNaslov.r*alphaFadaOut;
		float alpha4 = zavrsniColorNaslov.g*alphaFadaOut;
		float alpha5 = zavrsniColorNaslov.b*alphaFadaOut;
		float alpha6 = zavrsniColorNaslov.a*jacinaIliAlphaWatchOutBoje;
		textUMeniju[0].color = new Color(alpha3, alpha4, alpha5, alpha6);
		textUMenijuSkrivenaLokacija[0].color = new Color(alpha3, alpha4, alpha5, alpha6);
		
		int brojac;
		for(brojac = 1; brojac < 10; brojac++)
		{
			alpha3 = zavrsniKolorText.r*alphaFadaOut;
			alpha4 = zavrsniKolorText.g*alphaFadaOut;
			alpha5 = zavrsniKolorText.b*alphaFadaOut;
			alpha6 = zavrsniKolorText.a*jacinaIliAlphaWatchOutBoje;
			
			textUMeniju[brojac].color = new Color(alpha3, alpha4, alpha5, alpha6);
			textUMenijuSkrivenaLokacija[brojac].color = new Color(alpha3, alpha4, alpha5, alpha6);
		}
		
		return ret;
	}
	
	
	/// <summary>
	/// Mirror of the fade-in: the factor falls from 1 to 0 over 0.25 s and is clamped at 0. It
	/// returns true after 0.25 s, by which time everything is transparent black.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ret = false;
		
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		
		float alphaFadaOut = 1.0f - timeOfAnimationWatchOut/0.25f;
		if(alphaFadaOut < 0)
		{
			alphaFadaOut = 0;
		}
		float jacinaIliAlphaWatchOutBoje = alphaFadaOut;
		if(timeOfAnimationWatchOut > 0.25f)
		{
			ret = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaFadaOut, alphaFadaOut, alphaFadaOut, jacinaIliAlphaWatchOutBoje);
		
		// The arrow keeps bobbing during the fade-out with the same motion as during the fade-in.
		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		
		
		// The text colours are scaled in the same way as in the fade-in, so the title and the nine
		// body lines fade out together with the panel.
		float alpha3 = zavrsniColorNaslov.r*alphaFadaOut;
		float alpha4 = zavrsniColorNaslov.g*alphaFadaOut;
		float alpha5 = zavrsniColorNaslov.b*alphaFadaOut;
		float alpha6 = zavrsniColorNaslov.a*jacinaIliAlphaWatchOutBoje;
		textUMeniju[0].color = new Color(alpha3, alpha4, alpha5, alpha6);
		textUMenijuSkrivenaLokacija[0].color = new Color(alpha3, alpha4, alpha5, alpha6);
		
		int brojac;
		for(brojac = 1; brojac < 10; brojac++)
		{
			alpha3 = zavrsniKolorText.r*alphaFadaOut;
			alpha4 = zavrsniKolorText.g*alphaFadaOut;
			alpha5 = zavrsniKolorText.b*alphaFadaOut;
			alpha6 = zavrsniKolorText.a*jacinaIliAlphaWatchOutBoje;
			
			textUMeniju[brojac].color = new Color(alpha3, alpha4, alpha5, alpha6);
			textUMenijuSkrivenaLokacija[brojac].color = new Color(alpha3, alpha4, alpha5, alpha6);
		}
		
		return ret;
	}
}
