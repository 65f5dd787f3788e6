/*
 * Runs the level-completed tally and a warning popup. Each frame,
 * LevelFinishedAnimirajPrebacivanjePoena drains the shown score and then, in mode 0, the remaining
 * time into a completed total. Each drained chunk waits in a slot queue for about 1.5 s while
 * small stars fly out of the score and time readouts. Big stars grow as point thresholds are
 * crossed, and the method reports true once every slot and animation has finished.
 * SetNaInicijalnoParametreVelikihZvezdica resets the big-star state that this reads. The watch-out
 * methods fade a popup in or out over 0.25 s, bob its arrow and swap the OK sprite on hover,
 * always updating both copies of each object.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
	/// <summary>
	/// Per-frame step that returns true only on the step where every transfer and animation has
	/// ended, and that step also stores the final points and stars. Frames shorter than the minimum
	/// interval only add deltaTime and return false, so the work runs in batches that use the
	/// accumulated time as their step.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena() 
	{
		bool rezultat = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)		//sporo bi bilo sto je od 1 sekunde do 30 stotih
		{
			// Drain rate grows with elapsed time: with 0.05 s accumulated, 4000 * 0.05 = 200
			// points leave the score. The cap below keeps the shown score from going negative.
			int brojPoenaKojiPrebacujemoUFrameTJizScore = (int)(4000 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			if(brojPoenaKojiPrebacujemoUFrameTJizScore > brojPoenaKojiSePrikazujuUScore)
			{
				brojPoenaKojiPrebacujemoUFrameTJizScore = brojPoenaKojiSePrikazujuUScore;
			}
			brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaKojiPrebacujemoUFrameTJizScore;
			ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemoUFrameTJizScore;
			int brojPoenaKojiPrebacujemoUFrameTJizTime;
			// Score is drained first; time is drained only once the score is empty and the mode is
			// 0. A queued chunk gets a delay of 1.5 s plus the current step, because the countdown
			// loop below subtracts that same step in this pass.
			if(brojPoenaKojiPrebacujemoUFrameTJizScore > 0)
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUFrameTJizScore;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
			else if(currentPlayerTimedRelaxedMode == 0)
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// Time drains at 400 units per elapsed second, so a 0.05 s step moves 20. Each
				// unit is worth 15 points, so those 20 become 300 points.
				int vremeKojePrebacujemoUFrameTJizTime = (int)(400 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);		//poeni koji ce se prebaciti u sledecem pozivu ove metode za score, a i time, u zavisnosti od slucaja	//Dok su poeni iz score objekta u letu, vreme se ne prikazuje
				if(vremeKojePrebacujemoUFrameTJizTime > vremeKojeSePrikazujeUTime)
				{
					vremeKojePrebacujemoUFrameTJizTime = vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - vremeKojePrebacujemoUFrameTJizTime;
				// The chunk is queued and counted only while some time is still left after the
				// subtraction.
				if(vremeKojeSePrikazujeUTime > 0)
				{
					brojPoenaKojiPrebacujemoUFrameTJizTime = vremeKojePrebacujemoUFrameTJizTime * 15;
					ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemoUFrameTJizTime;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUFrameTJizTime;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
			//brojac obracunat i spreman
			//Sad treba prebaciti poene i u logickom dobu sa brojanjem time sata i paljenjem zvezdica
			int i = 0;
			// Counts down every pending slot. When a slot's delay drops below zero, its points
			// join the completed total and the slot is freed, so the total trails the score
			// readout by about 1.5 s.
			for(i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
				{
					vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(vremeCekanjaZaPrikazPoena[i] < 0)
					{
						vremeCekanjaZaPrikazPoena[i] = 0;
						uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
						brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i] = 0;
					}
				}
			}
			// One shared timer paces launches from both sources at 0.1 s apart, so at most one
			// star leaves per step, and score stars always go before time stars.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			if(brojPoenaKojiSePrikazujuUScore > 0)	//prvo se ispustaju iz score
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					// The score index is raised before it is used, so the first score star takes
					// the slot one past the starting value; the time index below is used first and
					// raised afterwards.
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					// The target depends on points transferred so far. Up to the one-star
					// threshold a star flies to the first big star's x at y -40. Up to the
					// two-star threshold it flies to the origin, and beyond that to the third
					// star's x at y -40.
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}
					if((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					}
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}
				}
			}
			else if((currentPlayerTimedRelaxedMode == 0) && (vremeKojeSePrikazujeUTime > 0))	//onda se ispustaju zvezdice iz time-ja, ali ako je relaxed mode, zvezdice se vise ne ispustaju, nego se sekvenca time sata preskace i direktno se prebacuje u totalCompleted
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)	//poveca se broj poena koji ce se prikazivati u score objektu odmh samo na poeno iz slucaja kada se izpusta sledeca zvezdica
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
					}
					if((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
					}
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
					}
					indexPoslednjeIspusteneZvezdiceTime++;
				}
			}

			//krenula animacija obelezena zvezdica i za score i za time - sad se menjaju koordinate u spiralastom obliku sa krajnjim zvrsavanjem gde je istovremen i pocetak paljenja zvezdice (ili zvezdica - ukljucujuci tu i logiku da se u ovom if-u prave transparentne svetlosti)
			int i1;
			float pomocnaVelicinaSpirale;
			// Each flying star lasts 1.5 s. With p = t / 1.5, it moves linearly from its start
			// toward its target. A sine term of amplitude AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME,
			// also scaled by p, bends the path: at t = 0.75 s the sine is about 1 and p is 0.5, so
			// x is off by half the amplitude. Alpha falls from 1 to 0.5 over the flight.
			for(i1 = 0; i1 < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i1++)
			{
				if(animacijaUTokuScoreLevelCompleted[i1] == true)
				{
					timeOfAnimationZvezdicaIzScore[i1] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					// After 1.5 s the star is hidden and its timer zeroed, so the slot can be
					// launched again.
					if(timeOfAnimationZvezdicaIzScore[i1] > 1.5f)
					{
						animacijaUTokuScoreLevelCompleted[i1] = false;
						timeOfAnimationZvezdicaIzScore[i1] = 0f;
						zvezdicaScore[i1].SetActive(false);
					}
					else
					{
						pomocnaVelicinaSpirale = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i1]/1.5f);
						//X koordinata. Od pocetne do krajnje vrednosti linearno sa vremenom animacije, uz sinusni otklon putanje.
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i1] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ((-pomocnaVelicinaSpirale + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i1] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i1]/1.5f);
						//Y koordinata. Od pocetne do krajnje vrednosti linearno sa vremenom animacije
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i1] = 544.0f + ((krajnjaPozicijaZvezdiceIzScoreKoordinataY[i1] - 544.0f) * timeOfAnimationZvezdicaIzScore[i1]/1.5f);
						zvezdicaScore[i1].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i1], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i1],0.0f); 

						//Alpha
						alphaZvezdiceIzScore[i1] = 1.0f - (0.5f * timeOfAnimationZvezdicaIzScore[i1]/1.5f);	
						if(alphaZvezdiceIzScore[i1] < 0f)
						{
							alphaZvezdiceIzScore[i1] = 0f;
						}
						zvezdicaScore[i1].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[i1]);
					}
				}
			}
			int i2;
			float pomocnaVeliciinaSpirale;
			// Time stars follow the same 1.5 s path from x 697, but the sine term is added rather
			// than subtracted, so they bow the opposite way to score stars.
			for(i2 = 0; i2 < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i2++)
			{
				if(animacijaUTokuTimeLevelCompleted[i2] == true)
				{
					timeOfAnimationZvezdicaIzTime[i2] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzTime[i2] > 1.5f)
					{
						animacijaUTokuTimeLevelCompleted[i2] = false;
						timeOfAnimationZvezdicaIzTime[i2] = 0f;
						zvezdicaTime[i2].SetActive(false);
					}
					else
					{
						pomocnaVeliciinaSpirale = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i2]/1.5f);
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i2] = 697.0f + ((pomocnaVeliciinaSpirale + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i2] - 697.0f) * timeOfAnimationZvezdicaIzTime[i2]/1.5f);
						//Azuriram Y koordinatu. Od pocetne do krajnje vrednosti linearno sa vremenom animacije
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i2] = 544.0f + ((krajnjaPozicijaZvezdiceIzTimeKoordinataY[i2] - 544.0f) * timeOfAnimationZvezdicaIzTime[i2]/1.5f);
						zvezdicaTime[i2].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i2], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i2],0.0f); 

						//Alpha
						alphaZvezdiceIzTime[i2] = 1.0f - (0.5f * timeOfAnimationZvezdicaIzTime[i2]/1.5f);	
						if(alphaZvezdiceIzTime[i2] < 0f)
						{
							alphaZvezdiceIzTime[i2] = 0f;
						}
						zvezdicaTime[i2].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[i2]);
					}
				}
			}

			// While no chunk is pending, the running total is replaced with the sum of the
			// relaxed-mode and timed-mode fields, which are set outside this method.
			cekamoPrikazPoena = false;
			for(i1 = 0; i1 < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i1++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i1] == true)
				{
					cekamoPrikazPoena = true;
				}
			}
			if(cekamoPrikazPoena == false)
			{
				//sad je kompletno prikazan broj poena i u totalCOmpleted objektu
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}
			// Each big star has a trigger block and an animate block. The trigger sets the
			// animating flag first, so the first growth step runs in the same frame. Over 0.5 s,
			// scale rises from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to 1; at 0.25 s that
			// is half size and alpha 0.75. Once postavljenaZvezdica1 is true, the star is not
			// triggered again until the reset method clears it.
			if(postavljenaZvezdica1 == false)
			{
				if((brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) && (animiranjeZvezdice1UToku == false))
				{
					brojZvezdica = 1;
					zvezdica1Velika.SetActive(true);
					timeOfAnimationZvezdica1 = 0f;
					sizeZvezdice1 = 0f;
					alphaZvezdice1 = 0.5f;
					animiranjeZvezdice1UToku = true;
				}
			}
			if(postavljenaZvezdica1 == false)
			{
				if(animiranjeZvezdice1UToku == true)
				{
					timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdica1 <= 0.5f)
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1/0.5f;
						if(sizeZvezdice1 > UVECANJE_ZVEZDICE123)
						{
							sizeZvezdice1 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1/0.5f;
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
					zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
					zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
				}

			}

			// Same as star one, but triggered by the two-star threshold, and it sets brojZvezdica
			// to 2.
			if(postavljenaZvezdica2 == false)
			{
				if((brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (animiranjeZvezdice2UToku == false))
				{
					brojZvezdica = 2;
					zvezdica2Velika.SetActive(true);
					timeOfAnimationZvezdica2 = 0f;
					sizeZvezdice2 = 0f;
					alphaZvezdice2 = 0.5f;
					animiranjeZvezdice2UToku = true;
				}
			}
			if(postavljenaZvezdica2 == false)
			{
				if(animiranjeZvezdice2UToku == true)
				{
					timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdica2 <= 0.5f)
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2/0.5f;
						if(sizeZvezdice2 > UVECANJE_ZVEZDICE123)
						{
							sizeZvezdice2 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2/0.5f;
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
					zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
					zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
				}
				
			}
			
			// Same again for the three-star threshold, setting brojZvezdica to 3.
			if(postavljenaZvezdica3 == false)
			{
				if((brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (animiranjeZvezdice3UToku == false))
				{
					brojZvezdica = 3;
					zvezdica3Velika.SetActive(true);
					timeOfAnimationZvezdica3 = 0f;
					sizeZvezdice3 = 0f;
					alphaZvezdice3 = 0.5f;
					animiranjeZvezdice3UToku = true;
				}
			}
			if(postavljenaZvezdica3 == false)
			{
				if(animiranjeZvezdice3UToku == true)
				{
					timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdica3 <= 0.5f)
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3/0.5f;
						if(sizeZvezdice3 > UVECANJE_ZVEZDICE123)
						{
							sizeZvezdice3 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3/0.5f;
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
					zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
					zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);
				}

			}
			// These flags, cekamoPrikazPoena and the three big-star flags make up the finish
			// condition checked below.
			animiranjeUTokuIzScore = false;
			for(i1 = 0; i1 < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i1++)
			{
				if(animacijaUTokuScoreLevelCompleted[i1] == true)
				{
					animiranjeUTokuIzScore = true;
				}
			}
			animiranjeUTokuIzTime = false;
			for(i1 = 0; i1 < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i1++)
			{
				if(animacijaUTokuTimeLevelCompleted[i1] == true)
				{
					animiranjeUTokuIzTime = true;
				}
			}

			// Readouts refresh on every processed step: the score shows what is still undrained,
			// and the level-completed text shows the total credited so far.
			textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);	//PP ovde uvek ide int
			textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			// The minutes and seconds split divides by 60. The m, l, k, j digits
			// assume both minutes and seconds stay below 100. For example, 125 with a divisor of
			// 60 gives 02:05.
			int minuti = vremeKojeSePrikazujeUTime / 60;					
			int sekunde = vremeKojeSePrikazujeUTime % 60;
			int j = sekunde % 10;
			//Gadje drugu cifru sekundi u time levcompl meniju
			int k = sekunde / 10;
			//Gadje prvu cifru sekundi u time levcompl meniju
			int l = minuti % 10;
			//Gadje drugu cifru minuta u time levcompl meniju
			int m = minuti / 10;
			//Gadje prvu cifru minuta u time levcompl meniju
			if(currentPlayerTimedRelaxedMode == 0)
			{
				// Time text is updated only in mode 0. The four digits give a zero-padded mm:ss
				// after the prefix string.
				textTime.text = stringTimeDveTacke + System.Convert.ToString(m) + System.Convert.ToString(l) + ":" + System.Convert.ToString(k) + System.Convert.ToString(j);
			}

			// Finishing needs no flying star, no pending chunk and no big star still growing. A
			// big star whose threshold was never reached does not hold it back.
			if((animiranjeUTokuIzScore == false) && (animiranjeUTokuIzTime == false) && (cekamoPrikazPoena == false) && (animiranjeZvezdice1UToku == false) && (animiranjeZvezdice2UToku == false) && (animiranjeZvezdice3UToku == false))
			{
				rezultat = true;		// levelFinishedTreba da bude true
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			else
			{
				rezultat = false;		// levelFinishedTreba da bude false
			}
			// The accumulator is cleared only after a processed step, so the next step measures
			// from here.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		}
		return rezultat;
	}
	/// <summary>
	/// Resets big-star state before a new tally. When a star triggers, it assigns its own start
	/// values (size 0, alpha 0.5), so the 1 values set here only hold until then.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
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
		alphaZvezdice1 = 1.0f;
		alphaZvezdice2 = 1.0f;
		alphaZvezdice3 = 1.0f;
	}
	
	/// <summary>
	/// Hovering either copy of the OK button shows the sprite from mustraWatchOutOK[1] on both
	/// copies and returns true.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool rezultat = false;
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			rezultat = true;	//Mis je preko OK dugmeta
		}
		return rezultat;
	}
	public void MouseNotOverWatchOut()
	{
		// Restores the sprite from mustraWatchOutOK[0] on both copies without checking any object,
		// so the caller decides when the pointer has left.
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Returns 1 when pogodjeniObjekat is either OK button instance, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int rezultat = 0;
		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			rezultat = 1;
		}
		return rezultat;
	}		

	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0.0f;		//Da bi pocela od nule WOO animacija
	}
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0.0f;		//Da bi pocela od nule animacija strelice nakon fadovanja animacije za WOO
	}

	/// <summary>
	/// Fade in: alpha = t / 0.25, clamped to 1, so t = 0.1 gives 0.4. RGB is scaled too, so objects
	/// brighten from black as well as becoming opaque. The method returns true on every frame after
	/// 0.25 s, and values stay clamped at full.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool rezultat = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		// The arrow keeps its own timer. It is not reset here, so the bobbing continues across
		// fades unless SetTimeOfAnimationStrelicaToZero is called.
		timeOfAnimationStrelica += Time.deltaTime;
		float alphaKanal = (timeOfAnimationWatchOut / 0.25f);		//Vreme animacije WOO			tj. postigla svoj finalni intezitet za 0.25f sekundi
		if(alphaKanal > 1f)
		{
			alphaKanal = 1f;
		}
		float alphaKanalT = alphaKanal;
		if(timeOfAnimationWatchOut > 0.25f)
		{
			rezultat = true;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		trenutnaPozicijaXWatchOutStrelica = 697.0f;		//Izabrao u editoru
		// The arrow bobs 20 units around its base y; sin(10 t) repeats about every 0.63 s.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f); 
		// The second copy gets the same motion, shifted by the two offset constants.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); 
		float pomocnaR = zavrsniColorNaslov.r * alphaKanal;
		float pomocnaG = zavrsniColorNaslov.g * alphaKanal;
		float pomocnaB = zavrsniColorNaslov.b * alphaKanal;
		float pomocnaA = zavrsniColorNaslov.a * alphaKanalT;
		// Entry 0 takes the title colour and entries 1 to 9 take the text colour, so both text
		// arrays need at least 10 entries.
		textUMeniju[0].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
		textUMenijuSkrivenaLokacija[0].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
		int i;
		for(i = 1; i < 10; i++)
		{
			pomocnaR = zavrsniKolorText.r * alphaKanal;
			pomocnaG = zavrsniKolorText.g * alphaKanal;
			pomocnaB = zavrsniKolorText.b * alphaKanal;
			pomocnaA = zavrsniKolorText.a * alphaKanalT;
			textUMeniju[i].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
			textUMenijuSkrivenaLokacija[i].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
		}
		return rezultat;
	}
	/// <summary>
	/// Mirror of the fade in: alpha = 1 - t / 0.25, floored at 0, so t = 0.1 gives 0.6. Both fades
	/// share timeOfAnimationWatchOut. If it is not zeroed after a fade in, this one starts already
	/// past 0.25 s, at alpha 0.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{		
		bool rezultat = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		float alphaKanal = (1f - timeOfAnimationWatchOut / 0.25f);
		if(alphaKanal < 0)
		{
			alphaKanal = 0;
		}
		float alphaKanalT = alphaKanal;
		if(timeOfAnimationWatchOut > 0.25f)
		{
			rezultat = true;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaKanal, alphaKanal, alphaKanal, alphaKanalT);
		trenutnaPozicijaXWatchOutStrelica = 697.0f;		//Izabrao u editoru
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f); 
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); 
		float pomocnaR = zavrsniColorNaslov.r * alphaKanal;
		float pomocnaG = zavrsniColorNaslov.g * alphaKanal;
		float pomocnaB = zavrsniColorNaslov.b * alphaKanal;
		float pomocnaA = zavrsniColorNaslov.a * alphaKanalT;
		textUMeniju[0].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
		textUMenijuSkrivenaLokacija[0].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
		int i;
		for(i = 1; i < 10; i++)
		{
			pomocnaR = zavrsniKolorText.r * alphaKanal;
			pomocnaG = zavrsniKolorText.g * alphaKanal;
			pomocnaB = zavrsniKolorText.b * alphaKanal;
			pomocnaA = zavrsniKolorText.a * alphaKanalT;
			textUMeniju[i].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
			textUMenijuSkrivenaLokacija[i].GetComponent<Text>().color = new Color(pomocnaR, pomocnaG, pomocnaB, pomocnaA);
		}
		return rezultat;
	}
}
