/*
 * Runs the level-completed tally one throttled step per call, plus the watch-out panel's hover,
 * click and fade handling. Each processed step moves points out of brojPoenaKojiSePrikazujuUScore
 * into delayed slots that land in brojPoenaIgracaLevelCompleted about 1.5 s later. When
 * currentPlayerTimedRelaxedMode is 0 and the score is empty, it converts remaining seconds from
 * vremeKojeSePrikazujeUTime the same way. Meanwhile small stars fly from the score or time readout
 * and big stars grow in as thresholds are crossed. The watch-out methods recolour every panel
 * object together with its SkrivenaLokacija twin, so both copies always match.
 */
using System;
using UnityEngine;

public partial class Level16 : MonoBehaviour
{
	/// <summary>
	/// Call once per frame until it returns true. Work happens only when enough time has
	/// accumulated, and all rates scale with that accumulated interval, so the tally speed does not
	/// depend on frame rate. Returns true only after every pending slot, flying star and big-star
	/// growth has finished, and on that call it copies the final points and star count into the
	/// currentPlayer fields.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool akoSuPrebaceniPoeniIVremeVrati = false;
		
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		
		// Below the minimum interval nothing is updated and false is returned, while the elapsed
		// time keeps accumulating for the next call.
		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
		{
			// Transfer rate is 4000 points per second of interval. For example, 0.05 s gives 200
			// points, clamped to what is left so the displayed score never drops below zero.
			int brojPoenaKojiPrebacimoUFrame = (int)(4000f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			
			if(brojPoenaKojiPrebacimoUFrame > brojPoenaKojiSePrikazujuUScore)
			{
				brojPoenaKojiPrebacimoUFrame = brojPoenaKojiSePrikazujuUScore;
			}
			
			brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiPrebacimoUFrame;
			ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacimoUFrame;
			
			// The wait stored here is 1.5 s plus this interval, and the loop below subtracts the
			// same interval during this call. The net delay is therefore 1.5 s, which matches the
			// flight time of the small stars.
			if(brojPoenaKojiPrebacimoUFrame > 0)
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.50f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacimoUFrame;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				
				indexZaCekanje ++;
			}
			else if(currentPlayerTimedRelaxedMode == 0)
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.50f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				int vremePrebacujemo = (int)(400f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				
				if(vremePrebacujemo > vremeKojeSePrikazujeUTime)
				{
					vremePrebacujemo = vremeKojeSePrikazujeUTime;
				}
				
				vremeKojeSePrikazujeUTime -= vremePrebacujemo;
				
				if(vremeKojeSePrikazujeUTime > 0)
				{
					brojPoenaKojiPrebacimoUFrame = vremePrebacujemo * 15;
					ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacimoUFrame;//moramo da dodamo ukupnom prebacenom broju poena zbog zvezdica
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacimoUFrame;
					
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					
					indexZaCekanje ++;
				}
			}
			
			// Each active slot counts down by the interval. Once it goes below zero, its points
			// are added to the level-completed total and the slot is cleared, so it no longer
			// holds back completion.
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i ++)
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
			
			// A single countdown paces both kinds of small star, so at most one star is launched
			// every 0.10 s. Score stars take priority, and time stars start only once the score
			// reaches zero.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			
			if(brojPoenaKojiSePrikazujuUScore > 0)
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.10f;
					
					// This index is incremented before use, whereas the time-star index is
					// incremented after use. The score index must therefore start one below the
					// first slot it should fill.
					indexPoslednjeIspusteneZvezdiceScore ++;
					
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					
					// The target depends on the running transferred total. A total at or below the
					// one-star threshold aims at the first X with Y of -40. A total up to the
					// two-star threshold aims at (0,0). Anything higher aims at the third X with Y
					// of -40.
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
					
					indexPoslednjeIspusteneZvezdiceTime ++;
				}
			}
			
			// Each flight lasts 1.5 s with progress p equal to elapsed time over 1.5. Y moves
			// linearly from 544 to its target. X moves linearly as well but with an extra term of
			// minus the amplitude times sin(3.14·p) times p, so the curve bows sideways and still
			// meets the target at p=1. At p=0.5 the X offset is half the amplitude. Alpha falls
			// linearly from 1 to 0.5, so the clamp at zero is never reached within a flight.
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++)
			{
				if(animacijaUTokuScoreLevelCompleted[i])
				{
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					// A finished star is hidden and its timer is zeroed, which lets a later launch
					// reuse the same index cleanly.
					if(timeOfAnimationZvezdicaIzScore[i] > 1.50f)
					{
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0;
						zvezdicaScore[i].SetActive(false);
					}
					else
					{
						float amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / 1.50f);
						
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-amplituda + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / 1.50f;
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544 + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzScore[i] / 1.50f;
						
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0);
						
						alphaZvezdiceIzScore[i] = 1 - 0.50f * timeOfAnimationZvezdicaIzScore[i] / 1.50f;
						
						if(alphaZvezdiceIzScore[i] < 0)
						{
							alphaZvezdiceIzScore[i] = 0;
						}
						
						zvezdicaScore[i].gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzScore[i]);
					}
				}
			}
			
			// Time stars follow the same path rules but start at X 697 and add the amplitude term.
			// Their curve therefore bows to the opposite side from the score stars.
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++)
			{
				if(animacijaUTokuTimeLevelCompleted[i])
				{
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if(timeOfAnimationZvezdicaIzTime[i] > 1.50f)
					{
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0;
						zvezdicaTime[i].SetActive(false);
					}
					else
					{
						float amplituda = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / 1.50f);
						
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697 + (amplituda + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697) * timeOfAnimationZvezdicaIzTime[i] / 1.50f;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544 + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzTime[i] / 1.50f;
						
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0);
						
						alphaZvezdiceIzTime[i] = 1 - 0.50f * timeOfAnimationZvezdicaIzTime[i] / 1.50f;
						
						if(alphaZvezdiceIzTime[i] < 0)
						{
							alphaZvezdiceIzTime[i] = 0;
						}
						
						zvezdicaTime[i].gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzTime[i]);
					}
				}
			}
			
			// This flag stays true while any delayed slot is still pending. It blocks completion,
			// and it also blocks the total from being overwritten below.
			cekamoPrikazPoena = false;
			
			for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i ++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i])
				{
					cekamoPrikazPoena = true;
				}
			}
			
			// Once nothing is pending, the displayed total is replaced by the sum of the two mode
			// fields rather than kept as the sum of the landed slots.
			if(!cekamoPrikazPoena)
			{
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}
			
			// Each big star triggers once, when the level-completed total reaches its threshold.
			// The trigger sets brojZvezdica to that star's number and starts it at scale 0 and
			// alpha 0.5.
			if(!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku)
			{
				brojZvezdica = 1;
				
				zvezdica1Velika.SetActive(true);
				animiranjeZvezdice1UToku = true ;
				timeOfAnimationZvezdica1 = 0;
				sizeZvezdice1 = 0;
				alphaZvezdice1 = 0.50f;
			}
			
			// Growth lasts 0.5 s. Scale rises linearly to UVECANJE_ZVEZDICE123 and alpha rises
			// from 0.5 to 1, so at 0.25 s the star is at half scale with alpha 0.75. After that,
			// postavljenaZvezdica1 locks the final values and stops both the trigger and the
			// animation until the reset method runs.
			if(!postavljenaZvezdica1 && animiranjeZvezdice1UToku)
			{
				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if(timeOfAnimationZvezdica1 <= 0.50f)
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.50f;
					
					if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice1 = 0.50f + 0.50f * timeOfAnimationZvezdica1 / 0.50f;
					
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
				
				zvezdica1Velika.gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice1);
	
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1);
			}
			
			// The second big star follows the same trigger and growth rules against the two-star
			// threshold. Because the thresholds are checked in ascending order, brojZvezdica ends
			// at the highest tier reached.
			if(!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku)
			{
				brojZvezdica = 2;
				
				zvezdica2Velika.SetActive(true);
				animiranjeZvezdice2UToku = true ;
				timeOfAnimationZvezdica2 = 0;
				sizeZvezdice2 = 0;
				alphaZvezdice2 = 0.50f;
			}
			
			if(!postavljenaZvezdica2 && animiranjeZvezdice2UToku)
			{
				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if(timeOfAnimationZvezdica2 <= 0.50f)
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.50f;
					
					if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice2 = 0.50f + 0.50f * timeOfAnimationZvezdica2 / 0.50f;
					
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
				
				zvezdica2Velika.gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice2);
				
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1);
			}
			
			// The third big star follows the same trigger and growth rules against the three-star
			// threshold.
			if(!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku)
			{
				brojZvezdica = 3;
				
				zvezdica3Velika.SetActive(true);
				animiranjeZvezdice3UToku = true ;
				timeOfAnimationZvezdica3 = 0;
				sizeZvezdice3 = 0;
				alphaZvezdice3 = 0.50f;
			}
			
			if(!postavljenaZvezdica3 && animiranjeZvezdice3UToku)
			{
				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if(timeOfAnimationZvezdica3 <= 0.50f)
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.50f;
					
					if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}
					
					alphaZvezdice3 = 0.50f + 0.50f * timeOfAnimationZvezdica3 / 0.50f;
					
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
				
				zvezdica3Velika.gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice3);
				
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1);
			}
				
			// The loop stops at the first score star still flying, because one is enough to keep
			// the tally running.
			animiranjeUTokuIzScore = false;
			
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i ++)
			{
				if(animacijaUTokuScoreLevelCompleted[i])
				{
					animiranjeUTokuIzScore = true;
					break;
				}
			}
			
			animiranjeUTokuIzTime = false;
			
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i ++)
			{
				if(animacijaUTokuTimeLevelCompleted[i])
				{
					animiranjeUTokuIzTime = true;
					break;
				}
			}
			
			// Both totals are redrawn on every processed step. The Lokalizuj calls receive the
			// same values that were just written as plain text.
			textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
			
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
			// Seconds are split into two minute digits and two second digits. For example, 125 s
			// gives 2 min and 5 s, which displays as 02:05 after the stringTimeDveTacke prefix.
			int VremeZaMinutePrikaz = vremeKojeSePrikazujeUTime / 60;
			int PreostaliSekundPrikaz = vremeKojeSePrikazujeUTime % 60;
			
			int JediniceSekundiPrikaz = PreostaliSekundPrikaz % 10;
			int DeseticeSekundiPrikaz = PreostaliSekundPrikaz / 10;
			int JediniceMinutiPrikaz = VremeZaMinutePrikaz % 10;
			int DeseticeMinutiPrikaz = VremeZaMinutePrikaz / 10;
			
			// The time readout is rewritten only in the mode where time is converted into points.
			if(currentPlayerTimedRelaxedMode == 0)
			{
				textTime.text = stringTimeDveTacke + Convert.ToString(DeseticeMinutiPrikaz) + Convert.ToString(JediniceMinutiPrikaz) + ":" + Convert.ToString(DeseticeSekundiPrikaz) + Convert.ToString(JediniceSekundiPrikaz);
			}
			
			// Completion requires that no small star is flying, no slot is pending and none of the
			// three big stars is still growing.
			if(!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku)
			{
				akoSuPrebaceniPoeniIVremeVrati = true;
				
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			else
			{
				akoSuPrebaceniPoeniIVremeVrati = false;
			}
			
			// The accumulator is cleared only after a processed step, so the next step measures
			// the interval from here.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
		}
		
		return akoSuPrebaceniPoeniIVremeVrati;
	}

	/// <summary>
	/// Call before a new tally so the big-star triggers can fire again. The scale and alpha of 1
	/// set here are replaced by 0 and 0.5 when a trigger fires.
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
	/// The OK button and its SkrivenaLokacija twin both count as hits, and both switch to
	/// mustraWatchOutOK[1] so the two copies stay identical. Returns whether the sprite was
	/// swapped.
	/// </summary>
	public	bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool isSetSpriteForMouseOver = false;
		
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			
			isSetSpriteForMouseOver = true;
		}
		
		return isSetSpriteForMouseOver;
	}
	
	/// <summary>
	/// Both copies are restored to mustraWatchOutOK[0] unconditionally, whichever object the
	/// pointer is over.
	/// </summary>
	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when either OK copy was hit, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int idDugmettaVertaTrue = 0;
		
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			idDugmettaVertaTrue = 1;
		}
		
		return idDugmettaVertaTrue;
	}
	
	/// <summary>
	/// Both fades read this accumulated timer against 0.25 s, so it must be zeroed before each
	/// fade. Otherwise a fade would begin already finished.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0;
	}
	
	/// <summary>
	/// The arrow's bobbing phase comes from this timer, and the fades only ever add to it.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0;
	}

	/// <summary>
	/// Over 0.25 s the brightness factor rises linearly from 0 and is clamped at 1. For example, at
	/// 0.1 s it is 0.4. The factor is used for RGB and alpha alike, so every object goes from
	/// transparent black to its full colour. The method reports finished only once the timer
	/// strictly exceeds 0.25.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeInFinished = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float boja = timeOfAnimationWatchOut / 0.25f;
		
		if(boja > 1)
		{
			boja = 1;
		}
		
		float alphaBoja = boja;
		
		if(timeOfAnimationWatchOut > 0.25f)
		{
			fadeInFinished = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja); 
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja); 
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		
		// The arrow stays at X 697 and bobs up to 20 units around its base Y, following sin(10·t),
		// which repeats about every 0.63 s. The twin copy is shifted by the hidden-background
		// camera X and the final hidden-background Y.
		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + (20 * Mathf.Sin(10 * timeOfAnimationStrelica));
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

		// Entry 0 takes the title colour scaled by the factor, and entries 1 through 9 take the
		// text colour. Both text arrays must therefore hold at least ten elements.
		float redValueColor = zavrsniColorNaslov.r * boja;
		float greenValueColor = zavrsniColorNaslov.g * boja;
		float blueValueColor = zavrsniColorNaslov.b * boja;
		float alphaTextColor = zavrsniColorNaslov.a * alphaBoja;
		
		textUMeniju[0].color = new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
		textUMenijuSkrivenaLokacija[0].color = new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
		
		for(int i = 1 ; i < 10; i ++)
		{
			redValueColor = zavrsniKolorText.r * boja;
			greenValueColor = zavrsniKolorText.g * boja;
			blueValueColor = zavrsniKolorText.b * boja;
			alphaTextColor = zavrsniKolorText.a * alphaBoja;
			
			textUMeniju[i].color = new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
			textUMenijuSkrivenaLokacija[i].color = new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
		}
		
		return fadeInFinished;
	}
	
	/// <summary>
	/// This mirrors the fade-in, with the factor running from 1 down to 0 over 0.25 s. For example,
	/// at 0.1 s it is 0.6. The arrow keeps bobbing throughout the fade.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fadeOutFinished = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float boja = 1 - (timeOfAnimationWatchOut / 0.25f);
		
		if(boja < 0)
		{
			boja = 0;
		}
		
		float alphaBoja = boja;
		
		if(timeOfAnimationWatchOut > 0.25f)
		{
			fadeOutFinished = true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja); 
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja); 
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alphaBoja);
		
		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + (20 * Mathf.Sin(10 * timeOfAnimationStrelica));
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		float redValueColor = zavrsniColorNaslov.r * boja;
		float greenValueColor = zavrsniColorNaslov.g * boja;
		float blueValueColor = zavrsniColorNaslov.b * boja;
		float alphaTextColor = zavrsniColorNaslov.a * alphaBoja;
		
		textUMeniju[0].color = new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
		textUMenijuSkrivenaLokacija[0].color = new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
		
		for(int i = 1 ; i < 10; i ++)
		{
			redValueColor = zavrsniKolorText.r * boja;
			greenValueColor = zavrsniKolorText.g * boja;
			blueValueColor = zavrsniKolorText.b * boja;
			alphaTextColor = zavrsniKolorText.a * alphaBoja;

			textUMeniju[i].color = new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
			textUMenijuSkrivenaLokacija[i].color =  new Color(redValueColor, greenValueColor, blueValueColor, alphaTextColor);
		}
		
		return fadeOutFinished;
	}
}
