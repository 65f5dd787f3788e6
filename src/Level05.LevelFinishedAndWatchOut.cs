/*
 * Runs the end-of-level tally and a warning panel. Each frame the tally moves points from the
 * score counter into the level-completed total at a fixed rate. In timed mode it then turns the
 * remaining time into bonus points, flies small stars from both counters toward the big-star
 * slots, and grows up to three big stars as thresholds are crossed. Each moved amount waits in a
 * fixed array of delay slots, so the level-completed number lags by about 1.5 seconds. The
 * warning-panel methods handle hover and click on its OK button and fade the panel in or out, with
 * timers the reset methods zero beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour {

	/// <summary>
	/// Wait before a moved chunk reaches the level-completed total. It is stored per slot at 30 and
	/// 37 and counted down by the slot loop at 56.
	/// </summary>
	private const float MAX_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA_U_LEVEL_COMPLETED=1.5f;
	/// <summary>
	/// Flight time of each small star. Over this span its sideways arc runs a half sine wave and
	/// its alpha falls from 1 to 0.5.
	/// </summary>
	private const float MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME=1.5f;
	/// <summary>
	/// Grow-in time of each big star. Over this span its scale rises linearly from 0 to
	/// UVECANJE_ZVEZDICE123 and its alpha from 0.5 to 1.
	/// </summary>
	private const float MAX_VREME_ANIMACIJE_ZVEZDICE123=0.5f;
	/// <summary>
	/// Length of both warning-panel fades. Alpha moves linearly from 0 to 1, or from 1 to 0, over
	/// this many seconds.
	/// </summary>
	private const float MAX_VREME_FADE_IN_ONA_ZA_WATCH_OUT=0.25f;

	/// <summary>
	/// Call once per frame. Frame time builds up until it reaches
	/// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA, and the whole pass then uses
	/// that summed time. The method returns true only on a pass where no star, delay slot or
	/// big-star growth is still active; on skipped frames it returns false.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena(){

		bool levelCompleted=false;

		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena+=Time.deltaTime;

		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena>=MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA){
		
			// At 4000 points per second, 0.02 s moves 80 points. The cap keeps the shown score
			// from going below zero, so if only 50 remain, 50 move.
			int brojPoenaKojiPrelazi=(int)(4000*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena); // brzina prelaska 4000 poena/sek
			if(brojPoenaKojiPrelazi>brojPoenaKojiSePrikazujuUScore){
				brojPoenaKojiPrelazi=brojPoenaKojiSePrikazujuUScore;
			}

			brojPoenaKojiSePrikazujuUScore-=brojPoenaKojiPrelazi;
			ukupanPrebaceniBrojPoena+=brojPoenaKojiPrelazi;

			if(brojPoenaKojiPrelazi>0){

				// The current pass's time is added on top of the 1.5 s because the slot loop at 56
				// subtracts that same time in this pass, which leaves a net wait of 1.5 s.
				vremeCekanjaZaPrikazPoena[indexZaCekanje]=MAX_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA_U_LEVEL_COMPLETED+ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje]=brojPoenaKojiPrelazi;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje]=true;
				// Each nonzero chunk takes a new slot. indexZaCekanje is only incremented in this
				// method, so the slot arrays must hold every chunk of one tally.
				indexZaCekanje++;

			}else if(currentPlayerTimedRelaxedMode==0){ // ostvareni svi brojevi do kraja predjeni u sekundama pa onorko kao bonus poeni se doda u timed mode

				// Reached only when the score is fully drained and the mode value is 0.
				vremeCekanjaZaPrikazPoena[indexZaCekanje]=MAX_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA_U_LEVEL_COMPLETED+ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				// Time drains at 400 units per second and is capped at what remains; for example,
				// 0.02 s moves 8 units.
				int vremeKojePrelazi=(int)(400*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);// brzina prelaska 400 poena/sek
				if(vremeKojePrelazi>vremeKojeSePrikazujeUTime){
					vremeKojePrelazi=vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime-=vremeKojePrelazi;

				if(vremeKojeSePrikazujeUTime>0){

					brojPoenaKojiPrelazi=vremeKojePrelazi*15; // u sekundama 15 poena za ostvareni broj vremena u sekundi time bonus
					ukupanPrebaceniBrojPoena+=brojPoenaKojiPrelazi;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje]=brojPoenaKojiPrelazi;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje]=true;
					indexZaCekanje++;

				}
			}

			// Each active slot counts down by the pass time. When it drops below zero, its points
			// are added to the shown level-completed total and the slot is freed.
			for(int i=0;i<MAX_BROJ_FREJMOVA_ZA_CEKANJE;i++){
				
				if(uTokuVremeZaCekanjeZaPrikazPoena[i]){
					
					vremeCekanjaZaPrikazPoena[i]-=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(vremeCekanjaZaPrikazPoena[i]<0){
						
						vremeCekanjaZaPrikazPoena[i]=0;
						uTokuVremeZaCekanjeZaPrikazPoena[i]=false;

						brojPoenaIgracaLevelCompleted+=brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i]=0;
						
					}
				}
			
			}

			// One shared timer spaces out the launches of both score stars and time stars, 0.1 s
			// apart.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime-=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

			if(brojPoenaKojiSePrikazujuUScore>0){

				// The target depends on the points moved so far. Up to the one-star threshold a
				// star heads to the star-1 X at Y -40, up to the two-star threshold to (0,0), and
				// above it to the star-3 X at Y -40. The score index is incremented before use,
				// the time index after use at 134.
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime<=0){
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime=0.1f;

					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore]=true;

					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true); // da se na nju primeni sve dalje
				
					if(ukupanPrebaceniBrojPoena<=BROJ_POENA_JEDNA_ZVEZDICA){
					
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=-40f;
					
					}
					if(ukupanPrebaceniBrojPoena>BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena<=BROJ_POENA_DVE_ZVEZDICE){
		
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=0;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=0;

					}
					if(ukupanPrebaceniBrojPoena>BROJ_POENA_DVE_ZVEZDICE){
		
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=-40f;
					}
				}
			}else{

				// Time stars start only after the score is drained, in timed mode, while time
				// remains, and at the same 0.1 s pace.
				if(currentPlayerTimedRelaxedMode==0 && vremeKojeSePrikazujeUTime>0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime<=0)
				{
				
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime=0.1f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime]=true;
				
				
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true); // da se na nju primeni sve dalje
					
					if(ukupanPrebaceniBrojPoena<=BROJ_POENA_JEDNA_ZVEZDICA){
						
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=-40f;
						
					}
					if(ukupanPrebaceniBrojPoena>BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena<=BROJ_POENA_DVE_ZVEZDICE){
						
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=0;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=0;
						
					}
					if(ukupanPrebaceniBrojPoena>BROJ_POENA_DVE_ZVEZDICE){
						
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=-40f;
					}


					indexPoslednjeIspusteneZvezdiceTime++;
				}
			}



			// Each active score star advances by the pass time. After 1.5 s it is hidden and its
			// flag cleared, which frees it for the completion check at 369.
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++){
			
					if(animacijaUTokuScoreLevelCompleted[i]){
						timeOfAnimationZvezdicaIzScore[i]+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
						if(timeOfAnimationZvezdicaIzScore[i]>MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME){
							animacijaUTokuScoreLevelCompleted[i]=false;
							timeOfAnimationZvezdicaIzScore[i]=0;

							zvezdicaScore[i].SetActive(false); // da se više ne iscrtava jer je došla na kraj located in level complete

						
						}else{
							
							// Both X and Y move linearly from the start (X start, Y 544) to the
							// target as t/T goes from 0 to 1. X also gets an amplitude·sin(π·t/T)
							// bulge, scaled by t/T. At t = 0.75 s with T = 1.5, the sine is 1 and
							// the progress is 0.5, so X = start + 0.5·(target − start −
							// amplitude). Score stars subtract the bulge and time stars add it at
							// 200, so the two curve to opposite sides.
							float sinProcenat=3.14f*timeOfAnimationZvezdicaIzScore[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
							
							float iyValue=AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(sinProcenat);
							
							
							trenutnaPozicijaZvezdiceIzScoreKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X+(-iyValue+krajnjaPozicijaZvezdiceIzScoreKoordinataX[i]-POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)*timeOfAnimationZvezdicaIzScore[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
							trenutnaPozicijaZvezdiceIzScoreKoordinataY[i]=544+(krajnjaPozicijaZvezdiceIzScoreKoordinataY[i]-544)*timeOfAnimationZvezdicaIzScore[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
							
							
							
							zvezdicaScore[i].transform.localPosition=new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0);
							
							
							// Alpha falls linearly from 1 at launch to 0.5 when the flight ends.
							alphaZvezdiceIzScore[i]=1-0.5f*timeOfAnimationZvezdicaIzScore[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
							
							if(alphaZvezdiceIzScore[i]<0){
								alphaZvezdiceIzScore[i]=0;
							}
							
							
							zvezdicaScore[i].GetComponent<Renderer>().material.color=new  Color(1f,1f,1f,alphaZvezdiceIzScore[i]);
						}
						
						
					}
			
			}


		
			// Same as the score-star loop, except the start X is the time counter's and the sine
			// bulge is added rather than subtracted.
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++){
				if(animacijaUTokuTimeLevelCompleted[i]){
					timeOfAnimationZvezdicaIzTime[i]+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzTime[i]>MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME){
						animacijaUTokuTimeLevelCompleted[i]=false;
						timeOfAnimationZvezdicaIzTime[i]=0;


						zvezdicaTime[i].SetActive(false); // da se više ne iscrtava jer je došla na kraj located in level complete
			
					}else{

						float sinProcenat=3.14f*timeOfAnimationZvezdicaIzTime[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
						
						float iyValue=AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(sinProcenat);
						
						
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X+(iyValue+krajnjaPozicijaZvezdiceIzTimeKoordinataX[i]-POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X)*timeOfAnimationZvezdicaIzTime[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i]=544+(krajnjaPozicijaZvezdiceIzTimeKoordinataY[i]-544)*timeOfAnimationZvezdicaIzTime[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
						
						
						zvezdicaTime[i].transform.localPosition=new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0);
						
						
						alphaZvezdiceIzTime[i]=1-0.5f*timeOfAnimationZvezdicaIzTime[i]/MAX_VREME_PUTANJE_ZVEZDICE_SCORE_TIME;
						
						if(alphaZvezdiceIzTime[i]<0){
							alphaZvezdiceIzTime[i]=0;
						}
						
						
						zvezdicaTime[i].GetComponent<Renderer>().material.color=new  Color(1f,1f,1f,alphaZvezdiceIzTime[i]);
					}
			}
			}

			// When no delay slot is still active, the shown total is set to the sum of the relaxed
			// and timed totals.
			cekamoPrikazPoena=false;
			for(int i=0;i<MAX_BROJ_FREJMOVA_ZA_CEKANJE;i++){
				if(uTokuVremeZaCekanjeZaPrikazPoena[i]){
					
					cekamoPrikazPoena=true;
				}
			}
			if(cekamoPrikazPoena==false){
				brojPoenaIgracaLevelCompleted=brojPoenaIgracaLevelCompletedIzRelaxedMode+brojPoenaIgracaLevelCompletedIzTimedMode;
			}

			// Each big star starts once, when the shown total reaches its threshold. The
			// in-progress flag stops it restarting every pass, and the placed flag stops it after
			// it finishes. brojZvezdica holds the number of the last star that started; crossing
			// the two-star threshold sets it to 2.
			if(postavljenaZvezdica1==false && brojPoenaIgracaLevelCompleted>=BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku==false){
				
				brojZvezdica=1;

				zvezdica1Velika.SetActive(true);

				timeOfAnimationZvezdica1=0;
				sizeZvezdice1=0;
				alphaZvezdice1=0.5f;
				animiranjeZvezdice1UToku=true;
				
			}
			
			if(postavljenaZvezdica1==false && animiranjeZvezdice1UToku==true){
				
				timeOfAnimationZvezdica1+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// At t = 0.25 s the scale is half of UVECANJE_ZVEZDICE123 and alpha is 0.75. On
				// the first pass after 0.5 s, the star snaps to its final values and is marked
				// placed.
				if(timeOfAnimationZvezdica1<=MAX_VREME_ANIMACIJE_ZVEZDICE123){
					
					sizeZvezdice1=UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica1/MAX_VREME_ANIMACIJE_ZVEZDICE123;
					if(sizeZvezdice1>UVECANJE_ZVEZDICE123){
						sizeZvezdice1=UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice1=0.5f+0.5f*timeOfAnimationZvezdica1/MAX_VREME_ANIMACIJE_ZVEZDICE123;
					if(alphaZvezdice1>1){
						alphaZvezdice1=1;
					}
					
				}else{
					postavljenaZvezdica1=true;
					
					sizeZvezdice1=UVECANJE_ZVEZDICE123;
					alphaZvezdice1=1.0f;
					animiranjeZvezdice1UToku=false;
				}
				

				zvezdica1Velika.GetComponent<Renderer>().material.color=new  Color(1f,1f,1f,alphaZvezdice1);
				zvezdica1Velika.transform.localScale=new Vector3(sizeZvezdice1,sizeZvezdice1,1.0f);
				
				
			}
			


			// Same start-once pattern as star 1, against the two-star threshold.
			if(postavljenaZvezdica2==false && brojPoenaIgracaLevelCompleted>=BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku==false){

				brojZvezdica=2;
				
				
				zvezdica2Velika.SetActive(true);
				
				
				timeOfAnimationZvezdica2=0;
				sizeZvezdice2=0;
				alphaZvezdice2=0.5f;
				animiranjeZvezdice2UToku=true;
				
			}
			
			if(postavljenaZvezdica2==false && animiranjeZvezdice2UToku==true){
				
				timeOfAnimationZvezdica2+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica2<=MAX_VREME_ANIMACIJE_ZVEZDICE123){
					
					sizeZvezdice2=UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica2/MAX_VREME_ANIMACIJE_ZVEZDICE123;
					if(sizeZvezdice2>UVECANJE_ZVEZDICE123){
						sizeZvezdice2=UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice2=0.5f+0.5f*timeOfAnimationZvezdica2/MAX_VREME_ANIMACIJE_ZVEZDICE123;
					if(alphaZvezdice2>1){
						alphaZvezdice2=1;
	
					}
	
					
				}else{
					postavljenaZvezdica2=true;
					
					sizeZvezdice2=UVECANJE_ZVEZDICE123;
					alphaZvezdice2=1.0f;
					animiranjeZvezdice2UToku=false;
				}
				
				zvezdica2Velika.GetComponent<Renderer>().material.color=new  Color(1f,1f,1f,alphaZvezdice2);
				zvezdica2Velika.transform.localScale=new Vector3(sizeZvezdice2,sizeZvezdice2,1.0f);
				
				
			}
			

						
			
			// Star 3 uses BROJ_POENA_TRI_ZVEZDICE, while the small stars choose their target using
			// only the one- and two-star thresholds.
			if(postavljenaZvezdica3==false && brojPoenaIgracaLevelCompleted>=BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku==false){
				
				brojZvezdica=3;

				zvezdica3Velika.SetActive(true);
				
				timeOfAnimationZvezdica3=0;
				sizeZvezdice3=0;
				alphaZvezdice3=0.5f;
				animiranjeZvezdice3UToku=true;
				
			}
			
			if(postavljenaZvezdica3==false && animiranjeZvezdice3UToku==true){
				
				timeOfAnimationZvezdica3+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica3<=MAX_VREME_ANIMACIJE_ZVEZDICE123){
					
					
					sizeZvezdice3=UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica3/MAX_VREME_ANIMACIJE_ZVEZDICE123;
					if(sizeZvezdice3>UVECANJE_ZVEZDICE123){
						sizeZvezdice3=UVECANJE_ZVEZDICE123;
					}

					
					alphaZvezdice3=0.5f+0.5f*timeOfAnimationZvezdica3/MAX_VREME_ANIMACIJE_ZVEZDICE123;
					if(alphaZvezdice3>1){
						alphaZvezdice3=1;
					}
					
				}else{
					postavljenaZvezdica3=true;
					
					sizeZvezdice3=UVECANJE_ZVEZDICE123;
					alphaZvezdice3=1.0f;
					animiranjeZvezdice3UToku=false;
				}

				

				zvezdica3Velika.GetComponent<Renderer>().material.color=new  Color(1f,1f,1f,alphaZvezdice3);
				zvezdica3Velika.transform.localScale=new Vector3(sizeZvezdice3,sizeZvezdice3,1.0f);

			}

			// Rescan for any flying star still active. Together with cekamoPrikazPoena and the
			// three big-star flags, this decides completion at 408.
			animiranjeUTokuIzScore=false;
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++){
				if(animacijaUTokuScoreLevelCompleted[i]){
					
					animiranjeUTokuIzScore=true;
				}
			}
			animiranjeUTokuIzTime=false;
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++){
				if(animacijaUTokuTimeLevelCompleted[i]){
					animiranjeUTokuIzTime=true;
				}
			}

			textScore.text=System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			textLevelCompleted.text=System.Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
			// The time is shown as mm:ss digits. 125 becomes 2 minutes and 5 seconds, so the
			// digits are 0, 2, 0, 5 and the text is the prefix plus "02:05".
			int brojMinuta=(int)vremeKojeSePrikazujeUTime/60;
			int brojSekundi=(int)vremeKojeSePrikazujeUTime%60;
			
			int jedinice=0;
			int desetice=0;
			int jediniceMinuta=0;
			int deseticeMinuta=0;
			
			jedinice=(int)brojSekundi%10;
			desetice=(int)brojSekundi/10;
			jediniceMinuta=(int)brojMinuta%10;
			deseticeMinuta=(int)brojMinuta/10;
			
			if(currentPlayerTimedRelaxedMode==0){ // da ne kuca u relaxed mode jer nema time skale
				textTime.text=stringTimeDveTacke+deseticeMinuta+jediniceMinuta+":"+desetice+jedinice;
			}
			
			
			
			// Completion needs no active small star, no pending slot and no big star growing. Only
			// then are the final points and star count copied to the current player.
			if(animiranjeUTokuIzScore==false && animiranjeUTokuIzTime==false && cekamoPrikazPoena==false && animiranjeZvezdice1UToku==false && animiranjeZvezdice2UToku==false && animiranjeZvezdice3UToku==false){ 
				
				levelCompleted=true;
				
				currentPlayerBrojPoena=brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica=brojZvezdica;
			}else{
				
				levelCompleted=false;
			}
			
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena=0; // nula jer sledeci put ce da nacrta sledecu frejmu .. svakako nece menjati boje prebacivanja poena za 0 promene protekloVremeOdPrethodnogPrebacivanjaPoena
		
		}
		
		return levelCompleted;
		
	}

/// <summary>
/// Clears the big-star flags and timers so a new tally can animate the stars again. Without this, a
/// star whose placed flag is still true never starts again. Size and alpha are set to 1 here, while
/// each star's start sets them to 0 and 0.5.
/// </summary>
public void SetNaInicijalnoParametreVelikihZvezdica(){
		
		postavljenaZvezdica1=false;
		postavljenaZvezdica2=false;
		postavljenaZvezdica3=false;
		animiranjeZvezdice1UToku=false;
		animiranjeZvezdice2UToku=false;
		animiranjeZvezdice3UToku=false;
		
		timeOfAnimationZvezdica1=0;
		timeOfAnimationZvezdica2=0;
		timeOfAnimationZvezdica3=0;
		
		sizeZvezdice1=1.0f;
		sizeZvezdice2=1.0f;
		sizeZvezdice3=1.0f;
		alphaZvezdice1=1.0f;
		alphaZvezdice2=1.0f;
		alphaZvezdice3=1.0f;
		
		
		
}

	



/// <summary>
/// Hit test against both OK copies, the normal one and the one at the hidden location. On a hit,
/// both copies switch to sprite mustraWatchOutOK[1]; on a miss nothing changes, and
/// MouseNotOverWatchOut restores sprite 0.
/// </summary>
public bool MouseOverWatchOut(GameObject pogodjeniObjekat){
		
		bool tacno=false;

		if(watchOutOK==pogodjeniObjekat || watchOutOKSkrivenaLokacija==pogodjeniObjekat){
			
			
			
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			
			
			tacno=true;
			
		}
		
		
		return tacno;
		
	}

	/// <summary>
	/// Returns both OK copies to sprite mustraWatchOutOK[0] without any hit test.
	/// </summary>
	public void MouseNotOverWatchOut(){
		
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		
	}

	/// <summary>
	/// Returns 1 if the clicked object is either OK copy, otherwise 0. Sprites are left as they
	/// are.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat){
		
		
		int menjajLevelPritisnutoDugmeOK=0;
		
		if(watchOutOK==pogodjeniObjekat || watchOutOKSkrivenaLokacija==pogodjeniObjekat){
			
			
			menjajLevelPritisnutoDugmeOK=1;
			
		}
		
		return menjajLevelPritisnutoDugmeOK;
		
		
		
	}


	/// <summary>
	/// Zeroes the fade timer. Call before each fade so the fade-in starts from alpha 0 and the
	/// fade-out from alpha 1.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero(){
		
		timeOfAnimationWatchOut=0;
		
		
	}

	/// <summary>
	/// The arrow's bob timer is kept apart from the fade timer, so the bob can be reset or left
	/// running on its own.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero(){
		
		timeOfAnimationStrelica=0;
		
	}






	/// <summary>
	/// Call once per frame. Returns true on the first frame after the fade timer passes 0.25 s.
	/// Each element gets Color(a,a,a,a), so it goes from transparent black to opaque white as a
	/// rises.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov,Color zavrsniKolorText){
		
		
		
		bool promenaKoloraEnd=false;
		
		
		timeOfAnimationWatchOut+=Time.deltaTime;
		timeOfAnimationStrelica+=Time.deltaTime;
		
		
		// After 0.1 s, alpha is 0.1/0.25 = 0.4; it is clamped at 1 once the fade is over.
		float alpha=timeOfAnimationWatchOut/MAX_VREME_FADE_IN_ONA_ZA_WATCH_OUT;
		if(alpha>1){
			alpha=1;
		}
		
		float alphaWatchOutItems=alpha;
		
		if(timeOfAnimationWatchOut>MAX_VREME_FADE_IN_ONA_ZA_WATCH_OUT){
			promenaKoloraEnd=true;
			
		}
		
		
		
		
		watchOutPozadina.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		
		watchOutOK.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutStrelica.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		
		
		// strelica animacija
		
		//	strelica watch out pomera se gore dole
		
		trenutnaPozicijaXWatchOutStrelica=697;
		// The arrow bobs ±20 units around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 radians per
		// second, a period of about 0.63 s, with X fixed at 697. The hidden copy uses the same
		// point, shifted by the camera X offset and moved down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		trenutnaPozicijaYWatchOutStrelica=WATCH_OUT_STRELICA_KOORDINATA_Y+20*Mathf.Sin(10*timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		
		
		
		
		// The text colours are the given target colours with RGB and alpha scaled by the fade
		// alpha, so they reach their exact targets when alpha is 1.
		float colorTextR=zavrsniColorNaslov.r*alpha;
		float colorTextG=zavrsniColorNaslov.g*alpha;
		float colorTextB=zavrsniColorNaslov.b*alpha;
		float colorTextA=zavrsniColorNaslov.a*alphaWatchOutItems;
		
		
		textUMeniju[0].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
		textUMenijuSkrivenaLokacija[0].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
		// Index 0 takes the title colour and indexes 1 to 9 the body colour, so both text arrays
		// need at least 10 entries.
		for(int i=1;i<10;i++){
			colorTextR=zavrsniKolorText.r*alpha;
			colorTextG=zavrsniKolorText.g*alpha;
			colorTextB=zavrsniKolorText.b*alpha;
			colorTextA=zavrsniKolorText.a*alphaWatchOutItems;
			
			
			textUMeniju[i].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
			textUMenijuSkrivenaLokacija[i].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
			
		}
		
		
		
		
		
		return promenaKoloraEnd;
		
	}
	




/// <summary>
/// Mirror of the fade-in: alpha is 1 − t/0.25, clamped at 0. After 0.1 s it is 0.6. The fade timer
/// must be zeroed first, or the panel starts partly faded.
/// </summary>
public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov,Color zavrsniKolorText){
	

	bool promenaKoloraEnd=false;
		
		
		timeOfAnimationWatchOut+=Time.deltaTime;
		timeOfAnimationStrelica+=Time.deltaTime;
		
		
		float alpha=1-timeOfAnimationWatchOut/MAX_VREME_FADE_IN_ONA_ZA_WATCH_OUT;
		if(alpha<0){
			alpha=0;
		}
		
		float alphaWatchOutItems=alpha;
		
		if(timeOfAnimationWatchOut>MAX_VREME_FADE_IN_ONA_ZA_WATCH_OUT){
		promenaKoloraEnd=true;
		
		}
		
		
		
		
		watchOutPozadina.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		
		watchOutOK.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutStrelica.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color=new  Color(alpha,alpha,alpha,alphaWatchOutItems);
		
		
		// strelica animacija
		
		//	strelica watch out pomera se gore dole
		
		trenutnaPozicijaXWatchOutStrelica=697;
		// Uses the same bob timer as the fade-in, so if it is not reset between fades the arrow
		// carries on from its current phase.
		trenutnaPozicijaYWatchOutStrelica=WATCH_OUT_STRELICA_KOORDINATA_Y+20*Mathf.Sin(10*timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		
		
		
		
		float colorTextR=zavrsniColorNaslov.r*alpha;
		float colorTextG=zavrsniColorNaslov.g*alpha;
		float colorTextB=zavrsniColorNaslov.b*alpha;
		float colorTextA=zavrsniColorNaslov.a*alphaWatchOutItems;
		
		
		textUMeniju[0].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
		textUMenijuSkrivenaLokacija[0].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
		for(int i=1;i<10;i++){
			colorTextR=zavrsniKolorText.r*alpha;
			colorTextG=zavrsniKolorText.g*alpha;
			colorTextB=zavrsniKolorText.b*alpha;
			colorTextA=zavrsniKolorText.a*alphaWatchOutItems;
			
			
			textUMeniju[i].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
			textUMenijuSkrivenaLokacija[i].color=new Color(colorTextR,colorTextG,colorTextB,colorTextA);
			
		}
		
		
		return promenaKoloraEnd;
		
	
	}



}
