/*
 * Runs the Level08 level-completed points tally and the watch-out popup, each as a step meant to
 * be called once per frame that returns true when its animation is over. The tally drains the
 * displayed score in time-based chunks, and when currentPlayerTimedRelaxedMode is 0 it also drains
 * the remaining time. Each chunk waits 1.5 seconds while a small star flies from the score or time
 * readout toward a big-star slot, then joins the level-completed total. That total in turn grows
 * the three big stars at their thresholds. SetNaInicijalnoParametreVelikihZvezdica clears the
 * big-star state for a new tally. The watch-out helpers reset two clocks, fade the popup's sprites
 * and ten text lines in or out over 0.25 seconds, and test pointer hits on the OK button and its
 * copy at the hidden location.
 */
using System;
using UnityEngine;

using UnityEngine.UI; // ovo je za tekst

	public partial class Level08 : MonoBehaviour {

	/// <summary>
	/// Returns false until no small star is flying, no chunk is pending and no big star is growing;
	/// then it copies the final points and star count into currentPlayerBrojPoena and
	/// currentPlayerOsvojenBrojZvezdica. Frame time is pooled in
	/// ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena, and every rate below is scaled by that
	/// pooled time rather than by a single frame.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool rezultat;

		rezultat = false;

		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena + Time.deltaTime;

		// Below the threshold the pool keeps growing and the call returns false without touching
		// any other state; the pool is zeroed only near the end of this branch.
		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
		{
			// Score drains at 4000 points per second of pooled time, clamped to what is left: with
			// 0.05 s pooled and 150 shown, 200 is cut to 150 and the shown score reaches 0.
			int drugaPomocna = (int)(4000f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

			if(drugaPomocna > brojPoenaKojiSePrikazujuUScore)
			{
				drugaPomocna = brojPoenaKojiSePrikazujuUScore;
			}

			brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - drugaPomocna;
			// ukupanPrebaceniBrojPoena is the running total moved so far, and it decides where
			// each new small star lands.
			ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + drugaPomocna;

			// A positive chunk takes the next pending slot. Its wait is 1.5 plus the pool because
			// the pending loop below subtracts the pool in this same call, leaving exactly the
			// 1.5-second flight of a small star.
			if(drugaPomocna > 0)
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = drugaPomocna;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}
			else if(currentPlayerTimedRelaxedMode == 0)
			{
				// Once the score is empty and currentPlayerTimedRelaxedMode is 0, remaining time
				// is converted instead at 400 units per second, each unit worth 15 points. For
				// example, 0.05 s converts 20 units into 300 points.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				int prvaPomocna = (int)(400f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				if(prvaPomocna > vremeKojeSePrikazujeUTime)
				{
					prvaPomocna = vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - prvaPomocna;
				
				if(vremeKojeSePrikazujeUTime > 0)
				{
					drugaPomocna = prvaPomocna * 15;
					ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + drugaPomocna;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = drugaPomocna;

					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}
					
			int indexzaCekanje;
			// Counts every pending chunk down by the pool. When one runs out its slot is freed and
			// its points land in brojPoenaIgracaLevelCompleted, so the level-completed total rises
			// as the stars arrive.
			for(indexzaCekanje = 0; indexzaCekanje < MAX_BROJ_FREJMOVA_ZA_CEKANJE; indexzaCekanje++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[indexzaCekanje] == true)
				{
					vremeCekanjaZaPrikazPoena[indexzaCekanje] = vremeCekanjaZaPrikazPoena[indexzaCekanje] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(vremeCekanjaZaPrikazPoena[indexzaCekanje] < 0)
					{
						vremeCekanjaZaPrikazPoena[indexzaCekanje] = 0;
						uTokuVremeZaCekanjeZaPrikazPoena[indexzaCekanje] = false;
						brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[indexzaCekanje];
						brojPoenaKojiPrebacujemoUFrame[indexzaCekanje] = 0;
					}
				}
			}
			
			// One emission clock serves both star kinds. A new small star leaves at most once per
			// 0.1 seconds of pooled time: from the score readout while points remain there,
			// otherwise from the time readout.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			if(brojPoenaKojiSePrikazujuUScore > 0)
			{
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					// The score-star index is advanced before use, whereas the time-star branch
					// below uses its index and then advances it.
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					// The landing target follows the transferred total. Up to
					// BROJ_POENA_JEDNA_ZVEZDICA it is ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X at Y
					// -40, up to BROJ_POENA_DVE_ZVEZDICE it is (0,0), and above that it is
					// ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X at Y -40.
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
					}
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					}
					if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
					}
				}
			}
			else if(vremeKojeSePrikazujeUTime > 0 && currentPlayerTimedRelaxedMode == 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
			{
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
				// Time stars use the same three landing targets, chosen from the same transferred
				// total.
				if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
				}
				if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
				{
					krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
				}
				indexPoslednjeIspusteneZvezdiceTime++;
			}



			// Each flying score star lives for 1.5 seconds of pooled time. After that its flag and
			// clock are cleared and its object is hidden, so the slot stops animating.
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			{	
				if(animacijaUTokuScoreLevelCompleted[i] == true)
				{
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzScore[i] <= 1.5f)
					{
						// The sideways bulge is A·sin(3.14·t/1.5), which is zero at launch and
						// landing and largest at t = 0.75. At that midpoint X is start plus half
						// of (end − start − A), so the path bows away from a straight line while Y
						// runs linearly from 544 to the target.
						float stvarnaAmplitudaPutanjeZvezdiceScoreTime = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
						
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + 
						(-stvarnaAmplitudaPutanjeZvezdiceScoreTime + (krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)) * timeOfAnimationZvezdicaIzScore[i] / 1.5f; //suptilna promena putanje
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544 + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0);
	
						// Alpha falls linearly from 1 at launch to 0.5 on landing; at t = 0.75 it
						// is 0.75.
						alphaZvezdiceIzScore[i] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						if(alphaZvezdiceIzScore[i] < 0)
						{
							alphaZvezdiceIzScore[i] = 0;
						}
						
						zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color (1,1,1,alphaZvezdiceIzScore[i]);
						
					}
					else
					{
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0;
						zvezdicaScore[i].SetActive(false);
					}
				}
			}


			// Time stars follow the same 1.5-second lifecycle as score stars.
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i] == true)
				{
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzTime[i] <= 1.5f)
					{
						// Time stars start at X 697 and add the bulge rather than subtract it, so
						// their path bows to the opposite side of the straight line from score
						// stars.
						float stvarnaAmplitudaPutanjeZvezdiceTimeTime = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / 1.5f);
						
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697 + 
						(stvarnaAmplitudaPutanjeZvezdiceTimeTime + (krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697)) * timeOfAnimationZvezdicaIzTime[i] / 1.5f; //suptilna promena putanje
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544 + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0);
		
						alphaZvezdiceIzTime[i] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						if(alphaZvezdiceIzTime[i] < 0)
						{
							alphaZvezdiceIzTime[i] = 0;
						}
						
						zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color (1,1,1,alphaZvezdiceIzTime[i]);
						
					}
					else
					{
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0;
						zvezdicaTime[i].SetActive(false);
					}
				}
			}

			// This scan runs after this call's countdown, so a chunk that landed just now no
			// longer counts as waiting.
			cekamoPrikazPoena = false;
			int indiexZaCekanje;
			for(indiexZaCekanje = 0; indiexZaCekanje < MAX_BROJ_FREJMOVA_ZA_CEKANJE; indiexZaCekanje++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[indiexZaCekanje] == true)
				{
					cekamoPrikazPoena = true; 
				}
			}

			// Once nothing is pending, the shown total is replaced by
			// brojPoenaIgracaLevelCompletedIzRelaxedMode plus
			// brojPoenaIgracaLevelCompletedIzTimedMode. The final figure therefore comes from
			// those two fields, not from the chunks summed above.
			if(cekamoPrikazPoena == false)
			{			
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}

			// A big star starts only when the total has reached its threshold and the star is
			// neither placed nor animating. brojZvezdica is set at that start, so if several
			// thresholds are crossed in one call, the last star checked decides the count.
			if(postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
			{	
				brojZvezdica = 1;			
				zvezdica1Velika.SetActive(true);
				timeOfAnimationZvezdica1 = 0;
				sizeZvezdice1 = 0;
				alphaZvezdice1 = 0.5f;
				animiranjeZvezdice1UToku = true;
			}
			
			//postavi animaciju za zvezdicu1
			if(postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
			{
				// Over 0.5 seconds the star grows from 0 to UVECANJE_ZVEZDICE123 and its alpha
				// rises from 0.5 to 1; at t = 0.25 the scale is half of UVECANJE_ZVEZDICE123 and
				// alpha is 0.75. The first call past 0.5 snaps both to their end values and marks
				// the star placed, which stops this block from running again.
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
					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1;
					animiranjeZvezdice1UToku = false;
				}
		
				// Color and scale are written on every animating call, including the final one, so
				// the snapped end values reach the object.
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (1,1,1,alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1,sizeZvezdice1,1);
			}				
			
			
			//prikazi zvezdicu2
			if(postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
			{	
				// Star 2 follows the same start and 0.5-second growth as star 1, keyed to
				// BROJ_POENA_DVE_ZVEZDICE.
				brojZvezdica = 2;			
				zvezdica2Velika.SetActive(true);
				timeOfAnimationZvezdica2 = 0;
				sizeZvezdice2 = 0;
				alphaZvezdice2 = 0.5f;
				animiranjeZvezdice2UToku = true;
			}
			
			//postavi animaciju za zvezdicu2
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
					alphaZvezdice2 = 0.5f + 0.5f*timeOfAnimationZvezdica2/0.5f;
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
		
				zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (1,1,1,alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2,sizeZvezdice2,1);
			}		
			
			//prikazi zvezdicu3
			if(postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
			{	
				// Star 3 repeats the pattern at BROJ_POENA_TRI_ZVEZDICE.
				brojZvezdica = 3;			
				zvezdica3Velika.SetActive(true);
				timeOfAnimationZvezdica3 = 0;
				sizeZvezdice3 = 0;
				alphaZvezdice3 = 0.5f;
				animiranjeZvezdice3UToku = true;
			}
			
			//postavi animaciju za zvezdicu3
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
					alphaZvezdice3 = 0.5f + 0.5f*timeOfAnimationZvezdica3/0.5f;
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
		
				zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (1,1,1,alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3,sizeZvezdice3,1);
			}

			// These two flags record whether any small star of either kind is still flying, and
			// they feed the completion test below.
			animiranjeUTokuIzScore = false;
			int pomocnaScore;
			for(pomocnaScore = 0; pomocnaScore < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; pomocnaScore++)
			{
				if(animacijaUTokuScoreLevelCompleted[pomocnaScore] == true)
				{
					animiranjeUTokuIzScore = true;
				}
			}

			animiranjeUTokuIzTime = false;
			int pomocnaTime;
			for(pomocnaTime = 0; pomocnaTime < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; pomocnaTime++)
			{
				if(animacijaUTokuTimeLevelCompleted[pomocnaTime] == true)
				{
					animiranjeUTokuIzTime = true;
				}
			}

			// Both readouts are written as plain numbers and then passed to
			// LokalizujPrikazTextScore and LokalizujPrikazTextLevelCompleted with the same value.
			textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
			
			if(currentPlayerTimedRelaxedMode == 0)
			{
				// The remaining seconds are split by 60 into minutes (brojSekundi) and seconds
				// (brojStovki). Each is shown as two digits, so values of 100 or more lose their
				// leading digit.
				int brojSekundi = vremeKojeSePrikazujeUTime/60;
				int brojStovki = vremeKojeSePrikazujeUTime % 60;
								
				// For 125 remaining, brojSekundi is 2 and brojStovki is 5, giving the digits 0, 2,
				// 0 and 5 shown as 02:05 after stringTimeDveTacke.
				int pomocna1 = brojStovki % 10;
				int pomocna2 = brojStovki / 10;

				int pomocna3 = brojSekundi % 10;
				int pomocna4 = brojSekundi / 10;				
				
				textTime.text = stringTimeDveTacke  + Convert.ToString(pomocna4) + Convert.ToString(pomocna3) + ":" + Convert.ToString(pomocna2) + Convert.ToString(pomocna1);
			}

			// The pool is zeroed here, inside the threshold branch, so each processed call
			// consumes exactly the time gathered since the previous processed call.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
			
			// Completion needs no flying small star, no pending chunk and no big star mid-growth;
			// only then are the level-completed total and star count copied to the player fields.
			if(animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false 
		  	&& cekamoPrikazPoena == false  
	    	&& animiranjeZvezdice1UToku == false 
			&& animiranjeZvezdice2UToku == false
			&& animiranjeZvezdice3UToku == false)
			{
				rezultat = true;
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;

			}
			else
			{
				rezultat = false;
			}
		}

		return rezultat;
	}

	/// <summary>
	/// Clears the placed and animating flags of all three big stars so a new tally can start them
	/// again. Size and alpha are set to 1 here, but each star's start in the tally sets them to 0
	/// and 0.5 before they are used.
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
	/// Returns true when the hit object is the OK button or its copy at the hidden location, and
	/// then shows mustraWatchOutOK[1]'s sprite on both. A miss changes nothing; restoring
	/// mustraWatchOutOK[0]'s sprite is left to MouseNotOverWatchOut.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool rezultat;

		rezultat = false;

		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			rezultat = true;
		}
		return rezultat;
	}


	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Uses the same hit test as MouseOverWatchOut, returning 1 for either copy of the OK button
	/// and 0 otherwise, and leaves the sprites unchanged.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int rezultat;

		rezultat = 0;

		if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			rezultat = 1;
		}
		return rezultat;
	}

	/// <summary>
	/// Both fade methods add frame time to timeOfAnimationWatchOut, so it has to be zeroed before
	/// each fade in or out. timeOfAnimationStrelica has its own reset, so the fade clock can
	/// restart without restarting the arrow's bob.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0;
	}

	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0;
	}



	/// <summary>
	/// Fades in over 0.25 seconds and returns true on the first call after the clock passes 0.25,
	/// by which point the factor is already clamped to 1. The same factor drives RGB and alpha of
	/// the six sprites, so they brighten from black as they become opaque; at 0.1 s both are 0.4.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{	
		bool rezultat;

		rezultat = false;

		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		float alphaWatchOut = timeOfAnimationWatchOut / 0.25f;
		if(alphaWatchOut > 1)
		{
			alphaWatchOut = 1;
		}

		float colorWatchOut = alphaWatchOut;

		if(timeOfAnimationWatchOut > 0.25f)
		{
			rezultat = true;
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
	
		trenutnaPozicijaXWatchOutStrelica = 697;
		// The arrow bobs 20 units about WATCH_OUT_STRELICA_KOORDINATA_Y at an angular rate of 10
		// per second, a period of about 0.63 s. Its copy is shifted right by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
	
		// Text entry 0 takes zavrsniColorNaslov and entries 1 to 9 take zavrsniKolorText, with all
		// four channels scaled by the fade factor, so both text arrays need at least ten entries.
		float redTxt = zavrsniColorNaslov.r * alphaWatchOut;
		float greenTxt = zavrsniColorNaslov.g * alphaWatchOut;
		float blueTxt = zavrsniColorNaslov.b * alphaWatchOut;	
		float alphaTxt = zavrsniColorNaslov.a * alphaWatchOut;
	
		textUMeniju[0].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);
		textUMenijuSkrivenaLokacija[0].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);

		for(int i = 1; i <= 9; i++)
		{
			redTxt = zavrsniKolorText.r * alphaWatchOut;
			greenTxt = zavrsniKolorText.g * alphaWatchOut;
			blueTxt = zavrsniKolorText.b * alphaWatchOut;	
			alphaTxt = zavrsniKolorText.a * alphaWatchOut;
		
			textUMeniju[i].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);
			textUMenijuSkrivenaLokacija[i].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);
		}

		return rezultat;

	}

	/// <summary>
	/// Mirrors LevelFadeInWatchOut with the factor 1 − t/0.25, clamped at 0; at 0.1 s everything is
	/// at 0.6. It returns true once the clock passes 0.25, when the factor is already 0, and the
	/// arrow keeps bobbing while it fades.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{	
		bool rezultat;

		rezultat = false;

		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
		timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
		float alphaWatchOut = 1 - timeOfAnimationWatchOut/0.25f;
		if(alphaWatchOut < 0)
		{
			alphaWatchOut = 0;
		}

		float colorWatchOut = alphaWatchOut;

		if(timeOfAnimationWatchOut > 0.25f)
		{
			rezultat = true;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (colorWatchOut,colorWatchOut,colorWatchOut,alphaWatchOut);

		trenutnaPozicijaXWatchOutStrelica = 697;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		
		// With the same color arguments as the fade-in, the text retraces the fade-in's colors in
		// reverse.
		float redTxt = zavrsniColorNaslov.r * alphaWatchOut;
		float greenTxt = zavrsniColorNaslov.g * alphaWatchOut;
		float blueTxt = zavrsniColorNaslov.b * alphaWatchOut;	
		float alphaTxt = zavrsniColorNaslov.a * alphaWatchOut;
	
		textUMeniju[0].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);
		textUMenijuSkrivenaLokacija[0].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);

		for(int i = 1; i <= 9; i++)
		{
			redTxt = zavrsniKolorText.r * alphaWatchOut;
			greenTxt = zavrsniKolorText.g * alphaWatchOut;
			blueTxt = zavrsniKolorText.b * alphaWatchOut;	
			alphaTxt = zavrsniKolorText.a * alphaWatchOut;
		
			textUMeniju[i].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);
			textUMenijuSkrivenaLokacija[i].color =  new Color(redTxt,greenTxt,blueTxt, alphaTxt);
		}

		return rezultat;

	}
	
}
