/*
 * Runs two per-frame UI sequences: a tally that moves points into a final total with flying and
 * growing stars, and a panel that fades in or out. LevelFinishedAnimirajPrebacivanjePoena is meant
 * to be called every frame; it gathers Time.deltaTime until a minimum interval passes, drains the
 * score counter (and, in mode 0, the time counter) into a total credited after a delay, launches
 * small stars toward the big-star slots, grows the big stars as thresholds are crossed, and
 * returns true once nothing is pending or animating. SetNaInicijalnoParametreVelikihZvezdica
 * clears the big-star state between runs. The watch-out methods highlight and hit-test the OK
 * button and fade the panel over 0.25 s, each drawing a main object and its SkrivenaLokacija twin.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Level07 : MonoBehaviour
{
	/// <summary>
	/// Returns false on every call until the accumulated time reaches the minimum interval; the
	/// whole batch of work below then uses that accumulated time as its step, and true is returned
	/// only on the batch where every counter, queue entry and animation has finished.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool ret = false;
		
		// Time accumulates across frames and is reset only at the end of a processed batch, so
		// short frames are merged into one step.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		
		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
		{
			// Because the step is the time since the last batch, the transfer rate is 4000 points
			// per second whatever the frame rate; for example, a 0.02 s batch moves 80 points.
			int indexDodelePoena = (int)(4000.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			
			// The cap keeps the displayed score from going below zero; a remaining score of 50
			// with a computed 80 moves just 50.
			if(indexDodelePoena > brojPoenaKojiSePrikazujuUScore)
			{
				indexDodelePoena = brojPoenaKojiSePrikazujuUScore;
			}
			
			brojPoenaKojiSePrikazujuUScore -= indexDodelePoena;
			ukupanPrebaceniBrojPoena += indexDodelePoena;
			
			if(indexDodelePoena > 0)
			{
				// Each transfer becomes a queue entry holding its points and a delay; the loop
				// below subtracts this same step in this call, so the points reach the shown total
				// about 1.5 s later.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = indexDodelePoena;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				// Queue slots are used in order and the index only grows here.
				indexZaCekanje++;
			}
			
			else if(currentPlayerTimedRelaxedMode == 0)
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				// Time drains at 400 units per second, each unit worth 15 points; a 0.02 s batch
				// takes 8 units and credits 120 points.
				indexDodelePoena = (int)(400.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				
				if(indexDodelePoena > vremeKojeSePrikazujeUTime)
				{
					indexDodelePoena = vremeKojeSePrikazujeUTime;
				}
				
				vremeKojeSePrikazujeUTime -= indexDodelePoena;
				
				// Points are queued only while time is still left after the subtraction, so the
				// batch that empties the counter adds nothing.
				if(vremeKojeSePrikazujeUTime > 0)
				{
					indexDodelePoena *= 15;
					
					ukupanPrebaceniBrojPoena += indexDodelePoena;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = indexDodelePoena;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
			
			
			
			
			
			// Counts down every active queue entry; when its delay passes zero, its points are
			// added to the shown total and the slot is freed.
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
				{
					vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if(vremeCekanjaZaPrikazPoena[i] < 0.0f)
					{
						vremeCekanjaZaPrikazPoena[i] = 0.0f;
						
						uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
						
						brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i] = 0;
					}
				}
			}
			
			// One small star is released every 0.1 s, from the score side while score remains,
			// otherwise from the time side.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			
			//PITANJE DA LI TREBA IZPUSTATI ZVEZDICE IZ SCORE ILI IZ TIME
			if(brojPoenaKojiSePrikazujuUScore > 0)
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					
					
					// The score-star index is raised before use, so the first star uses the slot
					// after the index's starting value.
					indexPoslednjeIspusteneZvezdiceScore += 1;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					
					
					
					// The flight target depends on the points moved so far: up to the one-star
					// threshold it is the first big star's spot, up to the two-star threshold (0,
					// 0), and above that the third big star's spot.
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X; 
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f; 
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f; 
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f; 
					}
					
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X; 
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f; 
					}
					
				}
				
				
			}
			
			else
			{
				// Time stars are released only in mode 0 and only while time is left.
				if(currentPlayerTimedRelaxedMode == 0)
				{
					if(vremeKojeSePrikazujeUTime > 0)
					{
						if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
						{
							preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
							
							animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
							zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
							
							
							
							if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
							{
								krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X; 
								krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f; 
							}
							
							if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
							{
								krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f; 
								krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f; 
							}
							
							if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
							{
								krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X; 
								krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f; 
							}
							
							// Unlike the score side, the time-star index is raised after the slot
							// is filled.
							indexPoslednjeIspusteneZvezdiceTime += 1;
						}
					}
				}
			}

			//ANIMACIJA ZVEZDICA IZ SCORE
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuScoreLevelCompleted[i] == true)
				{
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if(timeOfAnimationZvezdicaIzScore[i] > 1.50f)
					{
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0.0f;
						
						zvezdicaScore[i].SetActive(false);
					}
					
					else
					{
						// The sine term is 0 at the start and end and peaks at mid-flight, bending
						// the path sideways; at t = 0.75 the progress is 0.5 and the offset is the
						// full amplitude.
						float brojX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / 1.50f);
						
						// X moves from the start point to the target with the offset subtracted,
						// scaled by progress; at t = 1.5 it lands near the target, as sin(3.14) is
						// near 0.
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-brojX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * (timeOfAnimationZvezdicaIzScore[i] / 1.50f);
						// Y moves linearly from 544 down or up to the target Y.
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * (timeOfAnimationZvezdicaIzScore[i] / 1.50f);
						
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0);
						
						// Alpha falls linearly from 1 at launch to 0.5 at landing.
						alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / 1.50f;
						
						if(alphaZvezdiceIzScore[i] < 0.0f)
						{
							alphaZvezdiceIzScore[i] = 0.0f;
						}
						
						
						zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
					}

				}
				
				
			}

			//ANIMACIJA ZVEZDICA IZ TIME
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i] == true)
				{
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if(timeOfAnimationZvezdicaIzTime[i] > 1.50f)
					{
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0.0f;
						
						zvezdicaTime[i].SetActive(false);
					}
					
					else
					{
						float brojX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / 1.50f);
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + (brojX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * (timeOfAnimationZvezdicaIzTime[i] / 1.50f); 
						
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * (timeOfAnimationZvezdicaIzTime[i] / 1.50f); 
						
						
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0); 
						
						alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / 1.50f;
						
						if(alphaZvezdiceIzTime[i] < 0.0f)
						{
							alphaZvezdiceIzTime[i] = 0.0f;
						}
						
						zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
					}
					
				}
				
				
			}
			
			
			
			
			// The queue is scanned again after the countdown to learn whether any credited points
			// are still waiting.
			cekamoPrikazPoena = false;
			
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
				{
					cekamoPrikazPoena = true;
				}
			}
			
			// Once the queue is empty, the shown total is replaced by the sum of the relaxed-mode
			// and timed-mode totals, so the final figure comes from those two values rather than
			// from the summed transfers.
			if(cekamoPrikazPoena == false)
			{
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}
			
			//ZA PRIKAZ VELIKE JEDNE ZVEZDICE
			if(postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
			{
				brojZvezdica = 1;
				zvezdica1Velika.SetActive(true);
				
				timeOfAnimationZvezdica1 = 0.0f;
				sizeZvezdice1 = 0.0f;
				alphaZvezdice1 = 0.5f;
				animiranjeZvezdice1UToku = true;
			}
			
			// Over 0.5 s the star grows from 0 to UVECANJE_ZVEZDICE123 and alpha rises from 0.5 to
			// 1; at 0.25 s it is at half size with alpha 0.75.
			if(postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
			{
				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if(timeOfAnimationZvezdica1 <= 0.5f)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f; 
					
					if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f; 
					
					if(alphaZvezdice1 > 1.0f)
					{
						alphaZvezdice1 = 1.0f;
					}
				}
				
				else
				{
					postavljenaZvezdica1 = true;
					
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1.0f;
					animiranjeZvezdice1UToku = false;
				}
				
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
			}
			
			//ZA PRIKAZ VELIKE DVEJU ZVEZDICA
			if(postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
			{
				brojZvezdica = 2;
				
				
				zvezdica2Velika.SetActive(true);
				
				timeOfAnimationZvezdica2 = 0.0f;
				sizeZvezdice2 = 0.0f;
				alphaZvezdice2 = 0.5f;
				animiranjeZvezdice2UToku = true;
			}
			
			if(postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true)
			{
				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if(timeOfAnimationZvezdica2 <= 0.5f)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
					
					if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f; 
					
					if(alphaZvezdice2 > 1.0f)
					{
						alphaZvezdice2 = 1.0f;
					}
				}
				
				else
				{
					postavljenaZvezdica2 = true;
					
					
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1.0f;
					animiranjeZvezdice2UToku = false;
				}
				
				zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
			}
			
			//ZA PRIKAZ VELIKE TRIJU ZVEZDICA
			if(postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
			{
				brojZvezdica = 3;
				
				
				zvezdica3Velika.SetActive(true);
				
				timeOfAnimationZvezdica3 = 0.0f;
				sizeZvezdice3 = 0.0f;
				alphaZvezdice3 = 0.5f;
				animiranjeZvezdice3UToku = true;
			}
			
			if(postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true)
			{
				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if(timeOfAnimationZvezdica3 <= 0.5f)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
					
					if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f; 
					
					if(alphaZvezdice3 > 1.0f)
					{
						alphaZvezdice3 = 1.0f;
					}
				}
				
				else
				{
					postavljenaZvezdica3 = true;
					
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1.0f;
					animiranjeZvezdice3UToku = false;
				}
				
				zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
			}
			
			
			
			
			
			
			
			
			
			
			
			
			
			
			
			// These flags report whether any small star is still flying; together with the queue
			// and big-star flags they decide the return value.
			animiranjeUTokuIzScore = false;
			
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuScoreLevelCompleted[i] == true)
				{
					animiranjeUTokuIzScore = true;
				}
			}
			
			animiranjeUTokuIzTime = false;
			
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i] == true)
				{
					animiranjeUTokuIzTime = true;
				}
			}
			
			// Both score labels are redrawn from the current counters on every processed batch,
			// then passed to the localization helpers.
			textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

			
			// The time counter is split by 60 into a quotient and remainder; 155 gives 2 and 35,
			// shown as "02:35".
			int sekunde = vremeKojeSePrikazujeUTime / 60; //59 / 60 => 0, 119 / 60 => 1, 155 / 60 => 2, 179 / 60 => 2
			int ostatakDelenja = vremeKojeSePrikazujeUTime % 60; //59 / 60 => 59, 119 / 60 => 59, 155 / 60 => 35, 179 / 60 => 59
			
			// Each part is split into tens and units so both always show two digits.
			int jedinice = ostatakDelenja % 10;
			int desetine = ostatakDelenja / 10;
			int stotine = sekunde % 10;
			int sotine = sekunde / 10;
			
			// The time label is updated only in mode 0, the only mode in which time is drained.
			if(currentPlayerTimedRelaxedMode == 0)
			{
				textTime.text = stringTimeDveTacke + System.Convert.ToString(sotine) + System.Convert.ToString(stotine) + ":" + System.Convert.ToString(desetine) + System.Convert.ToString(jedinice);
			}
			
			
			
			// Completion needs all six conditions; only then are the final points and star count
			// written to the current player.
			if(animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false &&
				animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false)
			{
				ret = true;
				
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			
			else
			{
				ret = false;
			}
			
			// Resetting here starts the next batch's step; doing it earlier would leave every
			// update above with a zero step.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		}
		
		return ret;
	}

	
	
	/// <summary>
	/// Puts the three big stars back to not placed and not animating, so the thresholds can trigger
	/// them again; it must run before the tally starts over, since the tally sets these flags and
	/// never clears them.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		
		timeOfAnimationZvezdica1 = 0.0f;
		timeOfAnimationZvezdica2 = 0.0f;
		timeOfAnimationZvezdica3 = 0.0f;
		
		sizeZvezdice1 = 1.0f;
		sizeZvezdice2 = 1.0f;
		sizeZvezdice3 = 1.0f;
		
		alphaZvezdice1 = 1.0f;
		alphaZvezdice2 = 1.0f;
		alphaZvezdice3 = 1.0f;
	}

	
	/// <summary>
	/// Returns true when the hit object is either copy of the OK button, and switches both copies
	/// to the second sprite in mustraWatchOutOK; nothing changes on a miss.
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
	/// Restores the first sprite on both copies, undoing the highlight.
	/// </summary>
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	
	/// <summary>
	/// Returns 1 when the pressed object is either copy of the OK button, otherwise 0.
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
	/// Must be called before each fade, since both fades measure their 0.25 s from this timer.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0.0f;
	}
	
	/// <summary>
	/// Resets the arrow's bob phase; it is kept apart from the fade timer, so the bob can keep
	/// going across fades.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0.0f;
	}

	/// <summary>
	/// Called each frame; returns true once 0.25 s have passed since the fade timer was reset.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ret = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		// Fade progress runs from 0 to 1 over 0.25 s and is capped at 1; at 0.1 s it is 0.4.
		float koliko = timeOfAnimationWatchOut / 0.25f;

		
		if(koliko > 1)
		{
			koliko = 1.0f;
		}
		
		//FADE IN
		float alpha = koliko;

		if(timeOfAnimationWatchOut > 0.25f)
		{
			ret = true;
		}
		
		// RGB and alpha are both scaled by progress, so the panel comes up from transparent black
		// to full white tint.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		
		
		
		
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow bobs 20 units up and down around its base Y with a period of about 0.63 s (2π
		// / 10).
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		// The twin arrow is shifted by the camera X offset and down by the hidden backdrop's Y, so
		// both copies move together.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		
		// Entry 0 is the title and takes the title colour; entries 1 to 9 take the text colour, so
		// both text arrays need at least 10 entries.
		float redBoja = zavrsniColorNaslov.r * koliko;
		float greenBoja = zavrsniColorNaslov.g * koliko;
		float blueBoja = zavrsniColorNaslov.b * koliko;
		float alphaBoja = zavrsniColorNaslov.a * alpha;

		textUMeniju[0].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
		textUMenijuSkrivenaLokacija[0].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
		
		for(int i = 1; i < 10; i++)
		{
			redBoja = zavrsniKolorText.r * koliko;
			greenBoja = zavrsniKolorText.g * koliko;
			blueBoja = zavrsniKolorText.b * koliko;
			alphaBoja = zavrsniKolorText.a * alpha;
			
			textUMeniju[i].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
			textUMenijuSkrivenaLokacija[i].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
		}
		
		return ret;
	}
	
	
	
	/// <summary>
	/// Mirror of the fade-in: progress runs from 1 down to 0 over 0.25 s, and true is returned
	/// after 0.25 s.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool ret = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		// At 0.1 s this gives 0.6; it is held at 0 after 0.25 s so colours never go negative.
		float koliko = 1.0f - timeOfAnimationWatchOut / 0.25f;

		
		if(koliko < 0.0f)
		{
			koliko = 0.0f;
		}
		
		//FADE OUT
		float alpha = koliko;
		
		if(timeOfAnimationWatchOut > 0.25f)
		{
			ret = true;
		}
		
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		
		watchOutOK.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		
		
		
		
		
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(koliko, koliko, koliko, alpha);
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		float redBoja = zavrsniColorNaslov.r * koliko;
		float greenBoja = zavrsniColorNaslov.g * koliko;
		float blueBoja = zavrsniColorNaslov.b * koliko;
		float alphaBoja = zavrsniColorNaslov.a * alpha;

		textUMeniju[0].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
		textUMenijuSkrivenaLokacija[0].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
		
		for(int i = 1; i < 10; i++)
		{
			redBoja = zavrsniKolorText.r * koliko;
			greenBoja = zavrsniKolorText.g * koliko;
			blueBoja = zavrsniKolorText.b * koliko;
			alphaBoja = zavrsniKolorText.a * alpha;
			
			textUMeniju[i].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
			textUMenijuSkrivenaLokacija[i].color = new Color(redBoja, greenBoja, blueBoja, alphaBoja);
		}
		
		return ret;
	}
}
