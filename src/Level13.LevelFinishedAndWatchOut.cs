/*
 * Runs Level13's level-complete tally and its "watch out" panel.
 * LevelFinishedAnimirajPrebacivanjePoena reads Time.deltaTime, so it must be called every frame.
 * It drains the on-screen score, and then in timed mode the remaining time, into a running total.
 * Each drained chunk waits 1.5 s before it shows in the level-completed count, small stars fly out
 * of the score and time readouts, and up to three big stars grow as thresholds are passed.
 * SetNaInicijalnoParametreVelikihZvezdica must run before each new tally, because a placed big
 * star never animates again. The watch-out methods fade a panel in or out over 0.25 s, bob its
 * arrow and swap the OK sprite on hover, applying every change to each object's "SkrivenaLokacija"
 * twin as well.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level13: MonoBehaviour 
{
	/// <summary>
	/// Returns true only on the step where no chunk is pending and no small or big star is
	/// animating; on that step it also stores the final points and star count into the current
	/// player fields.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		// Protekli vreme se obrdjuje u ovoj f-ji, jer imam IF ispod cija funckcionalnost
		// zavisi od odredjenog ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena.
		// Drugim recima, sama obrada prebacivanja poena mora da se obavi u definisanim intervalima.

		bool animacijaJeZavrsena=false;

		// Frame times are summed, and nothing below runs until the sum reaches the minimum
		// interval. The sum is cleared at the end of the processing block, so on every shorter
		// frame the method just returns false.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena+=Time.deltaTime;

		// Eventualnu redukciju brzine ovde mozemo da podesavamo.
		if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena>=MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
		{
			// Transfer rates scale with the elapsed interval and are truncated to whole units. For
			// example, 0.05 s gives 4000*0.05 = 200 points and 400*0.05 = 20 time units.
			int tempBrojPoenaKojeTrebaDaPrebacimoUFrame=(int)(4000.0f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			int tempPreostalVremeKojeTrebaDaPrebacimoUFrame=(int)(400.0f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

			// Clamping keeps the displayed score from going negative, so the last chunk is
			// whatever is left, for example 130 instead of 200.
			if(tempBrojPoenaKojeTrebaDaPrebacimoUFrame>brojPoenaKojiSePrikazujuUScore)
				tempBrojPoenaKojeTrebaDaPrebacimoUFrame=brojPoenaKojiSePrikazujuUScore;

			brojPoenaKojiSePrikazujuUScore-=tempBrojPoenaKojeTrebaDaPrebacimoUFrame;// Umanjujemo za broj poena koji smo prebacili u OVOM frejmu.
			ukupanPrebaceniBrojPoena+=tempBrojPoenaKojeTrebaDaPrebacimoUFrame;// Cuvamo broj svih poena koje smo prebacili - uvecavamo za broj poena koji smo prebacili u OVOM frejmu.

			int tempBrojPoenaKojiBiTrebaloDaSePrebaciUOvomFrameIzTime;

			if(tempBrojPoenaKojeTrebaDaPrebacimoUFrame>0)
			{
				// The delay gets the elapsed interval added because the loop below subtracts that
				// same interval in this call, which leaves a net wait of 1.5 s.
				vremeCekanjaZaPrikazPoena[indexZaCekanje]=1.5f+ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje]=tempBrojPoenaKojeTrebaDaPrebacimoUFrame;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje]=true;
				indexZaCekanje++;
			}
			else
			{
				// Time is converted only once the score is fully drained, and only in mode 0.
				if(currentPlayerTimedRelaxedMode==0)
				{
					vremeCekanjaZaPrikazPoena[indexZaCekanje]=1.5f+ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

					tempPreostalVremeKojeTrebaDaPrebacimoUFrame=(int)(400.0f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

					if(tempPreostalVremeKojeTrebaDaPrebacimoUFrame>vremeKojeSePrikazujeUTime)
						tempPreostalVremeKojeTrebaDaPrebacimoUFrame=vremeKojeSePrikazujeUTime;

					vremeKojeSePrikazujeUTime-=tempPreostalVremeKojeTrebaDaPrebacimoUFrame;

					// Points are queued only if time remains after the subtraction. For example,
					// with 12 units left and a chunk of 20, the chunk is clamped to 12, the time
					// drops to 0, and no slot or points are added.
					if(vremeKojeSePrikazujeUTime>0)
					{
						// A chunk of 20 time units is worth 20*15 = 300 points.
						tempBrojPoenaKojiBiTrebaloDaSePrebaciUOvomFrameIzTime=tempPreostalVremeKojeTrebaDaPrebacimoUFrame*15;// Za 1sec preveremo 15 poena.
						ukupanPrebaceniBrojPoena+=tempBrojPoenaKojiBiTrebaloDaSePrebaciUOvomFrameIzTime;// Cuvamo broj svih poena koje smo prebacili - uvecavamo za broj poena koji smo prebacili u OVOM frejmu.
						brojPoenaKojiPrebacujemoUFrame[indexZaCekanje]=tempBrojPoenaKojiBiTrebaloDaSePrebaciUOvomFrameIzTime;
						uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje]=true;
						indexZaCekanje++;
					}
				}
			}

			// A pending chunk is released into the level-completed count once its countdown drops
			// below zero, and its slot is then marked idle.
			for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i]==true)
				{
					vremeCekanjaZaPrikazPoena[i]-=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

					if(vremeCekanjaZaPrikazPoena[i]<0.0f)
					{
						vremeCekanjaZaPrikazPoena[i]=0.0f;
						uTokuVremeZaCekanjeZaPrikazPoena[i]=false;

						brojPoenaIgracaLevelCompleted+=brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i]=0;
					}
				}
			}

			// One countdown paces star launches for both the score and the time branches.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime-=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

			// Na odredjena vremena od pocetka resavanja nivoa IZPUCAVAMO 1, 2 ili 3 zvezdice, u zavisnosti od ukupnog prebacenog broja poena.
			// Morali smo da sprovedemo u delo ovaj trik izmedju iscrtavanja IZPUCANIH ZVEZDICA i ispred IF-a "if(brojPoenaKojiSePrikazujuUScore>0)"
			// jer ovde se vrsi proveravanje time UKUPNO prebacenih poena (a ne da se prebacuje ono sto je preostalo za prebacivanje)
			// - ukoliko bi ovo ubacili da ispod IF-a "if(brojPoenaKojiSePrikazujuUScore>0)" bili bismo prorezani, jer se u timu proverava
			// ono sto je ostalo za prebacivanje a ne samo UKUPNO prebaceno (videti cemo u else za SCORE).
			if(brojPoenaKojiSePrikazujuUScore>0)
			{
				// While score remains, one star is launched every 0.1 s. The index is incremented
				// before use, so the first star takes the slot after the index's starting value.
				if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime<=0.0f)
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime=0.1f;

					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore]=true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

					// A star's target depends on the total transferred so far: up to the one-star
					// threshold it goes to star 1's X at Y -40, between the thresholds to (0,0),
					// and above the two-star threshold to star 3's X at Y -40. The ranges don't
					// overlap, so exactly one target is set.
					if(ukupanPrebaceniBrojPoena<=BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=-40.0f;
					}
					
					if(ukupanPrebaceniBrojPoena>BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena<=BROJ_POENA_DVE_ZVEZDICE)
					{

						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=0.0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=0.0f;
					}
					
					if(ukupanPrebaceniBrojPoena>BROJ_POENA_DVE_ZVEZDICE)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=-40.0f;
					}
				}
			}
			else
			{
				// Once the score is drained, stars launch from the time readout instead, but only
				// in mode 0 and while time remains. Here the index is incremented after use.
				if(currentPlayerTimedRelaxedMode==0 && vremeKojeSePrikazujeUTime>0)
				{
					if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime<=0.0f)
					{
						preostaloVremeDoIzpustanjaSledeceZvezdiceTime=0.1f;

						animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime]=true;
						zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

						if(ukupanPrebaceniBrojPoena<=BROJ_POENA_JEDNA_ZVEZDICA)
						{
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=-40.0f;
						}
						
						if(ukupanPrebaceniBrojPoena>BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena<=BROJ_POENA_DVE_ZVEZDICE)
						{

							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=0.0f;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=0.0f;
						}
						
						if(ukupanPrebaceniBrojPoena>BROJ_POENA_DVE_ZVEZDICE)
						{
							krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=-40.0f;
						}

						indexPoslednjeIspusteneZvezdiceTime++;
					}
				}
			}

			// Each active score star flies for 1.5 s, after which it is deactivated and its timer
			// cleared.
			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuScoreLevelCompleted[i]==true)
				{
					timeOfAnimationZvezdicaIzScore[i]+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

					if(timeOfAnimationZvezdicaIzScore[i]>1.5f)
					{
						animacijaUTokuScoreLevelCompleted[i]=false;
						timeOfAnimationZvezdicaIzScore[i]=0.0f;
						zvezdicaScore[i].SetActive(false);
					}
					else
					{
						// Half a sine period: 0 at t=0, the full amplitude at t=0.75 and back to
						// roughly 0 at t=1.5, since 3.14 is used for pi.
						float tempHorizontalnaOdstupanjeOdPravePutanje=AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzScore[i]/1.5f);

						// The arc offset is subtracted and also scaled by t/1.5, so score stars
						// bow to one side. At t=0.75, X = start + (end - start - A)*0.5.
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X+
																	(-tempHorizontalnaOdstupanjeOdPravePutanje+
																	krajnjaPozicijaZvezdiceIzScoreKoordinataX[i]-POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)*
																	timeOfAnimationZvezdicaIzScore[i]/1.5f;
						// Y moves linearly from 544 to the target Y.
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i]=544.0f+(krajnjaPozicijaZvezdiceIzScoreKoordinataY[i]-544.0f)*timeOfAnimationZvezdicaIzScore[i]/1.5f;
						zvezdicaScore[i].transform.localPosition=new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);

						// Alpha falls from 1 to 0.5 over the flight; at t=0.75 it is 0.75.
						alphaZvezdiceIzScore[i]=1.0f-0.5f*timeOfAnimationZvezdicaIzScore[i]/1.5f;
						if(alphaZvezdiceIzScore[i]<0.0f)
							alphaZvezdiceIzScore[i]=0.0f;
						zvezdicaScore[i].GetComponent<Renderer>().material.color=new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
					}
				}
			}

			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i]==true)
				{
					timeOfAnimationZvezdicaIzTime[i]+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

					if(timeOfAnimationZvezdicaIzTime[i]>1.5f)
					{
						animacijaUTokuTimeLevelCompleted[i]=false;
						timeOfAnimationZvezdicaIzTime[i]=0.0f;
						zvezdicaTime[i].SetActive(false);
					}
					else
					{
						float tempHorizontalnaOdstupanjeOdPravePutanje=AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[i]/1.5f);

						// Time stars start at X 697 and add the offset instead of subtracting it,
						// so their arc bows to the opposite side.
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i]=697.0f+(tempHorizontalnaOdstupanjeOdPravePutanje+krajnjaPozicijaZvezdiceIzTimeKoordinataX[i]-697.0f)*timeOfAnimationZvezdicaIzTime[i]/1.5f;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i]=544.0f+(krajnjaPozicijaZvezdiceIzTimeKoordinataY[i]-544.0f)*timeOfAnimationZvezdicaIzTime[i]/1.5f;
						zvezdicaTime[i].transform.localPosition=new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);

						alphaZvezdiceIzTime[i]=1.0f-0.5f*timeOfAnimationZvezdicaIzTime[i]/1.5f;
						if(alphaZvezdiceIzTime[i]<0.0f)
							alphaZvezdiceIzTime[i]=0.0f;
						zvezdicaTime[i].GetComponent<Renderer>().material.color=new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
					}
				}
			}

			// The pending flag is rebuilt from the slots on every step.
			cekamoPrikazPoena=false;
			for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
			{
				if(uTokuVremeZaCekanjeZaPrikazPoena[i]==true)
				{
					cekamoPrikazPoena=true;
				}
			}
			// Once nothing is pending, the count is overwritten with the sum of the relaxed and
			// timed totals.
			if(cekamoPrikazPoena==false)
				brojPoenaIgracaLevelCompleted=brojPoenaIgracaLevelCompletedIzRelaxedMode+brojPoenaIgracaLevelCompletedIzTimedMode;

			// Big star 1 starts once the count reaches its threshold, at size 0 and alpha 0.5. The
			// block below then advances it in the same call.
			if(postavljenaZvezdica1==false && brojPoenaIgracaLevelCompleted>=BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku==false)
			{
				brojZvezdica=1;
				zvezdica1Velika.SetActive(true);
				timeOfAnimationZvezdica1=0.0f;
				sizeZvezdice1=0.0f;
				alphaZvezdice1=0.5f;
				animiranjeZvezdice1UToku=true;
			}
			if(postavljenaZvezdica1==false && animiranjeZvezdice1UToku==true)
			{
				timeOfAnimationZvezdica1+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// The grow animation lasts 0.5 s. At t=0.25 the size is half of
				// UVECANJE_ZVEZDICE123 and alpha is 0.75.
				if(timeOfAnimationZvezdica1<=0.5f)
				{
					sizeZvezdice1=UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica1/0.5f;
				
					if(sizeZvezdice1>UVECANJE_ZVEZDICE123)
						sizeZvezdice1=UVECANJE_ZVEZDICE123;

					alphaZvezdice1=0.5f+0.5f*timeOfAnimationZvezdica1/0.5f;
				
					if(alphaZvezdice1>1.0f)
						alphaZvezdice1=1.0f;
				}
				else
				{
					// The final values are fixed here, and postavljenaZvezdica1 blocks a restart
					// until the reset method runs.
					postavljenaZvezdica1=true;
					// Postavljanje konacnih vrednosti.
					sizeZvezdice1=UVECANJE_ZVEZDICE123;
					alphaZvezdice1=1.0f;
					animiranjeZvezdice1UToku=false;
				}
				zvezdica1Velika.GetComponent<Renderer>().material.color=new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
				zvezdica1Velika.transform.localScale=new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
			}

			// Star 2 does not wait for star 1 and can start while it is still growing. The checks
			// run in order 1, 2, 3, so brojZvezdica ends at the highest star triggered.
			if(postavljenaZvezdica2==false && brojPoenaIgracaLevelCompleted>=BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku==false)
			{
				brojZvezdica=2;
				zvezdica2Velika.SetActive(true);
				timeOfAnimationZvezdica2=0.0f;
				sizeZvezdice2=0.0f;
				alphaZvezdice2=0.5f;
				animiranjeZvezdice2UToku=true;
			}
			if(postavljenaZvezdica2==false && animiranjeZvezdice2UToku==true)
			{
				timeOfAnimationZvezdica2+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica2<=0.5f)
				{
					sizeZvezdice2=UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica2/0.5f;
				
					if(sizeZvezdice2>UVECANJE_ZVEZDICE123)
						sizeZvezdice2=UVECANJE_ZVEZDICE123;

					alphaZvezdice2=0.5f+0.5f*timeOfAnimationZvezdica2/0.5f;
				
					if(alphaZvezdice2>1.0f)
						alphaZvezdice2=1.0f;
				}
				else
				{
					postavljenaZvezdica2=true;
					// Postavljanje konacnih vrednosti.
					sizeZvezdice2=UVECANJE_ZVEZDICE123;
					alphaZvezdice2=1.0f;
					animiranjeZvezdice2UToku=false;
				}
				zvezdica2Velika.GetComponent<Renderer>().material.color=new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
				zvezdica2Velika.transform.localScale=new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
			}

			// Star 3 follows the same pattern with the three-star threshold.
			if(postavljenaZvezdica3==false && brojPoenaIgracaLevelCompleted>=BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku==false)
			{
				brojZvezdica=3;
				zvezdica3Velika.SetActive(true);
				timeOfAnimationZvezdica3=0.0f;
				sizeZvezdice3=0.0f;
				alphaZvezdice3=0.5f;
				animiranjeZvezdice3UToku=true;
			}
			if(postavljenaZvezdica3==false && animiranjeZvezdice3UToku==true)
			{
				timeOfAnimationZvezdica3+=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if(timeOfAnimationZvezdica3<=0.5f)
				{
					sizeZvezdice3=UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica3/0.5f;
				
					if(sizeZvezdice3>UVECANJE_ZVEZDICE123)
						sizeZvezdice3=UVECANJE_ZVEZDICE123;

					alphaZvezdice3=0.5f+0.5f*timeOfAnimationZvezdica3/0.5f;
				
					if(alphaZvezdice3>1.0f)
						alphaZvezdice3=1.0f;
				}
				else
				{
					postavljenaZvezdica3=true;
					// Postavljanje konacnih vrednosti.
					sizeZvezdice3=UVECANJE_ZVEZDICE123;
					alphaZvezdice3=1.0f;
					animiranjeZvezdice3UToku=false;
				}
				zvezdica3Velika.GetComponent<Renderer>().material.color=new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
				zvezdica3Velika.transform.localScale=new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
			}

			// The flags for score-star and time-star flights are recomputed from their arrays,
			// like the pending flag above.
			animiranjeUTokuIzScore=false;
			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuScoreLevelCompleted[i]==true)
				{
					animiranjeUTokuIzScore=true;
				}
			}

			animiranjeUTokuIzTime=false;
			for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i]==true)
				{
					animiranjeUTokuIzTime=true;
				}
			}

			// Both readouts show the current values, and the localisation helpers receive the same
			// numbers.
			textScore.text=System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			textLevelCompleted.text=System.Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

			// The displayed time is split by 60 into a whole part and a remainder. Each part is then shown as two digits.
			int sekunde=(int)(vremeKojeSePrikazujeUTime/60);
			// For example, 125 gives 2 and 5, and the text reads stringTimeDveTacke followed by
			// "02:05".
			int deseti=vremeKojeSePrikazujeUTime%60;

			int jedinice=deseti%10;
			int desetice=deseti/10;

			int jedinice2=sekunde%10;
			int desetice2=sekunde/10;

			// The time text is only rewritten in mode 0.
			if(currentPlayerTimedRelaxedMode==0)
				textTime.text=stringTimeDveTacke+System.Convert.ToString(desetice2)+System.Convert.ToString(jedinice2)+":"+System.Convert.ToString(desetice)+System.Convert.ToString(jedinice);

			// Completion needs all six conditions at once, so it waits for the slowest chunk and
			// the slowest star.
			if(animiranjeUTokuIzScore==false && 
			   animiranjeUTokuIzTime==false && 
			   cekamoPrikazPoena==false && 
			   animiranjeZvezdice1UToku==false && 
			   animiranjeZvezdice2UToku==false && 
			   animiranjeZvezdice3UToku==false)
			{
				animacijaJeZavrsena=true;
				currentPlayerBrojPoena=brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica=brojZvezdica;
			}
			else
			{
				animacijaJeZavrsena=false;
			}

			// Clearing the sum starts the next interval from zero.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena=0.0f;
		}

		return animacijaJeZavrsena;
	}

	/// <summary>
	/// The size and alpha set to 1 here are replaced by 0 and 0.5 when a star's animation actually
	/// starts.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		postavljenaZvezdica1=false;
		postavljenaZvezdica2=false;
		postavljenaZvezdica3=false;
		
		animiranjeZvezdice1UToku=false;
		animiranjeZvezdice2UToku=false;
		animiranjeZvezdice3UToku=false;
		
		timeOfAnimationZvezdica1=0.0f;
		timeOfAnimationZvezdica2=0.0f;
		timeOfAnimationZvezdica3=0.0f;
		
		sizeZvezdice1=1.0f;
		sizeZvezdice2=1.0f;
		sizeZvezdice3=1.0f;

		alphaZvezdice1=1.0f;
		alphaZvezdice2=1.0f;
		alphaZvezdice3=1.0f;
	}

	/// <summary>
	/// A hit on either twin of the OK button switches both to sprite 1 of the pattern array and
	/// returns true.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool mouseIznadWatchOut=false;

		if(watchOutOK==pogodjeniObjekat || watchOutOKSkrivenaLokacija==pogodjeniObjekat)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite=mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseIznadWatchOut=true;
		}
		
		return mouseIznadWatchOut;
	}

	public void MouseNotOverWatchOut()
	{
		// Sprite 0 is restored on both twins without any hit test.
		watchOutOK.GetComponent<SpriteRenderer>().sprite=mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	// Funckiju drzimo odvojenu od komponente MouseOverWatchOut, jer mozda ispadne da
	// pored OK dugmeta ubacimo jos jedno dugme.
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		// Returns 1 for the OK button or its twin, and 0 for any other object.
		int dugmePritisnuto=0;
		if(watchOutOK==pogodjeniObjekat || watchOutOKSkrivenaLokacija==pogodjeniObjekat)
		{
			dugmePritisnuto=1;
		}

		return dugmePritisnuto;
	}

	/// <summary>
	/// The fades only ever add to this timer, so it must be reset before each fade in or out.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut=0.0f;
	}

	/// <summary>
	/// The arrow has its own timer, so its bobbing keeps its phase across fades unless this is
	/// called.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica=0.0f;
	}

	/// <summary>
	/// Fades the panel in from black and fully transparent to full colour over 0.25 s, returning
	/// true once that time has passed.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool finished=false;

		timeOfAnimationWatchOut+=Time.deltaTime;
		timeOfAnimationStrelica+=Time.deltaTime;

		// At t=0.1, intensity is 0.4. Both RGB and alpha use this value.
		float intenzitetBoje=timeOfAnimationWatchOut/0.25f;
		if(intenzitetBoje>1.0f)
			intenzitetBoje=1.0f;

		float alpha=intenzitetBoje;

		// Finished becomes true on the first call past 0.25 s, and by then intensity is already
		// clamped to 1.
		if(timeOfAnimationWatchOut>0.25f)
		{
			finished=true;
		}

		watchOutPozadina.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutOK.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutStrelica.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);

		trenutnaPozicijaXWatchOutStrelica=697.0f;
		// The arrow bobs 20 units around its base Y at 10 rad/s, a period of about 0.63 s.
		trenutnaPozicijaYWatchOutStrelica=WATCH_OUT_STRELICA_KOORDINATA_Y+20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		// The twin arrow is shifted by the hidden camera's X and lowered by the hidden
		// background's end Y.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

		float colorR=zavrsniColorNaslov.r*intenzitetBoje;
		float colorG=zavrsniColorNaslov.g*intenzitetBoje;
		float colorB=zavrsniColorNaslov.b*intenzitetBoje;
		float colorA=zavrsniColorNaslov.a*alpha;
		// Entry 0 gets the title colour and entries 1 to 9 the body colour, so both text arrays
		// need at least 10 elements.
		textUMeniju[0].color=new Color(colorR, colorG, colorB, colorA);
		textUMenijuSkrivenaLokacija[0].color=new Color(colorR, colorG, colorB, colorA);
		for(int i=1; i<10; i++)
		{
			colorR=zavrsniKolorText.r*intenzitetBoje;
			colorG=zavrsniKolorText.g*intenzitetBoje;
			colorB=zavrsniKolorText.b*intenzitetBoje;
			colorA=zavrsniKolorText.a*alpha;
			textUMeniju[i].color=new Color(colorR, colorG, colorB, colorA);
			textUMenijuSkrivenaLokacija[i].color=new Color(colorR, colorG, colorB, colorA);
		}

		return finished;
	}

	/// <summary>
	/// The reverse of the fade in, using the same timers, objects and colours.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool finished=false;
		
		timeOfAnimationWatchOut+=Time.deltaTime;
		timeOfAnimationStrelica+=Time.deltaTime;
		
		// At t=0.1, intensity is 0.6; it is clamped at 0 once t passes 0.25.
		float intenzitetBoje=1.0f-timeOfAnimationWatchOut/0.25f;
		if(intenzitetBoje<0.0f)
			intenzitetBoje=0.0f;
		
		float alpha=intenzitetBoje;
		
		// Finished becomes true on the same step that intensity reaches 0.
		if(timeOfAnimationWatchOut>0.25f)
		{
			finished=true;
		}
		
		watchOutPozadina.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutOK.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutStrelica.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(intenzitetBoje, intenzitetBoje, intenzitetBoje, alpha);
		
		trenutnaPozicijaXWatchOutStrelica=697.0f;
		trenutnaPozicijaYWatchOutStrelica=WATCH_OUT_STRELICA_KOORDINATA_Y+20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

		float colorR=zavrsniColorNaslov.r*intenzitetBoje;
		float colorG=zavrsniColorNaslov.g*intenzitetBoje;
		float colorB=zavrsniColorNaslov.b*intenzitetBoje;
		float colorA=zavrsniColorNaslov.a*alpha;
		textUMeniju[0].color=new Color(colorR, colorG, colorB, colorA);
		textUMenijuSkrivenaLokacija[0].color=new Color(colorR, colorG, colorB, colorA);
		for(int i=1; i<10; i++)
		{
			colorR=zavrsniKolorText.r*intenzitetBoje;
			colorG=zavrsniKolorText.g*intenzitetBoje;
			colorB=zavrsniKolorText.b*intenzitetBoje;
			colorA=zavrsniKolorText.a*alpha;
			textUMeniju[i].color=new Color(colorR, colorG, colorB, colorA);
			textUMenijuSkrivenaLokacija[i].color=new Color(colorR, colorG, colorB, colorA);
		}
		
		return finished;
	}
}
