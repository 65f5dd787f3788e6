/*
 * Runs the end-of-level tally and the warning popup for Level10, and reads Time.deltaTime, so it
 * expects a call on every frame. LevelFinishedAnimirajPrebacivanjePoena drains the displayed
 * score, and in timed mode the remaining time, into the level-completed total through a 1.5 s
 * delay queue. It also flies small stars from the score and time readouts toward the big star
 * slots, pops big stars as point marks are crossed, and returns true once nothing is pending.
 * SetNaInicijalnoParametreVelikihZvezdica clears the big-star state. The watch-out methods handle
 * hover, click and 0.25 s fades of an OK button, an arrow, a background and menu texts, each drawn
 * twice, once normally and once at a hidden location.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour {

	/// <summary>
	/// Returns true only on a processed pass where all work has finished; on any frame below the
	/// time threshold it returns false, even when everything is already done.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena() {
		bool Done = false;

		// Frame times pile up here until they reach
		// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA. Each processed pass then
		// uses the whole pile as its time step and clears it at the end, so every timer below
		// advances by the same amount.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;

		if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {
			// Score drains at 4000 points per second of step, capped at what remains. For example,
			// a 0.05 s step moves 200 points; with only 120 left it moves 120 and the score
			// reaches zero.
			int brojPoenaZaPrebaciti = (int)(4000.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			if (brojPoenaZaPrebaciti > brojPoenaKojiSePrikazujuUScore) {
				brojPoenaZaPrebaciti = brojPoenaKojiSePrikazujuUScore;
			}
			brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaZaPrebaciti;
			ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaZaPrebaciti;

			if (brojPoenaZaPrebaciti > 0) {
				// The chunk is queued in the next slot instead of being added at once. The delay
				// is 1.5 plus the step because the countdown loop below subtracts that same step
				// in this pass, which leaves 1.5 s. indexZaCekanje only grows here, one slot per
				// queuing pass.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaZaPrebaciti;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			} else {
				// Only after the score is empty, and only in timed mode (value 0), the remaining
				// seconds drain at 400 per second of step, each second worth 15 points. A 0.05 s
				// step moves 20 seconds, or 300 points.
				if (currentPlayerTimedRelaxedMode == 0) {
					vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					int brojSekundiZaPrebaciti = (int)(400.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
					if (brojSekundiZaPrebaciti > vremeKojeSePrikazujeUTime) {
						brojSekundiZaPrebaciti = vremeKojeSePrikazujeUTime;
					}
					vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiZaPrebaciti;

					// The chunk is queued only while some seconds are still left after the
					// subtraction.
					if (vremeKojeSePrikazujeUTime > 0) {
						brojPoenaZaPrebaciti = brojSekundiZaPrebaciti * 15;
						ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaZaPrebaciti;
						brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaZaPrebaciti;
						uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
						indexZaCekanje++;
					}
				}
			}

			// Counts each queued chunk down. When its delay runs out, its points are added to the
			// shown level-completed total and the slot is freed, so that total lags the score
			// readout by about 1.5 s.
			for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
				if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
					vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (vremeCekanjaZaPrikazPoena[i] < 0.0f) {
						vremeCekanjaZaPrikazPoena[i] = 0.0f;
						uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
						brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i] = 0;
					}
				}
			}

			// One timer spaces out star launches from both readouts, so at most one star leaves
			// every 0.1 s.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

			// Stars leave the score while it still has points; otherwise they leave the time
			// readout, in timed mode and while seconds remain.
			if (brojPoenaKojiSePrikazujuUScore > 0) {
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					// The index is raised before use, so the slot after the last launched one is
					// taken; the time branch below uses its index first and raises it afterwards.
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					// The target depends on the running transferred total. Up to the one-star mark
					// the star heads to the first big star's X at Y -40. Between the one- and
					// two-star marks it heads to (0,0). Above the two-star mark it heads to the
					// third big star's X at Y -40.
					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}
				}
			} else {
				if (currentPlayerTimedRelaxedMode == 0) {
					if (vremeKojeSePrikazujeUTime > 0) {
						if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
							preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
							animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
							zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
							if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
								krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
								krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
							}
							if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
								krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
								krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
							}
							if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
								krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
								krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
							}
							indexPoslednjeIspusteneZvezdiceTime++;
						}
					}
				}
			}

			// Each small star flies for 1.5 s, then is hidden and its slot freed for reuse.
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
				if (animacijaUTokuScoreLevelCompleted[i] == true) {
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdicaIzScore[i] > 1.5f) {
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0.0f;
						zvezdicaScore[i].SetActive(false);
					} else {
						// Y runs straight from 544 to the target. X runs from the start to the
						// target with a sine offset subtracted, and that offset is also scaled by
						// progress. At 0.75 s the sine is near 1, so X is pulled by half the
						// amplitude; at 1.5 s the sine is near 0 and the star sits at its target.
						float trenutnaAmplitudaScoreZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / 1.5f);    // Traced 3.14 not Pi !!!! 
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-trenutnaAmplitudaScoreZvezdice + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);
						// Alpha falls from 1 to 0.5 over the flight, so the clamp at 0 is never
						// reached within 1.5 s.
						alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
						if (alphaZvezdiceIzScore[i] < 0.0f) {
							alphaZvezdiceIzScore[i] = 0.0f;
						}
						zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
					}
				}
			}

			// Same flight for stars leaving the time readout, starting at X 697 with the sine
			// offset added, so they bend the other way.
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
				if (animacijaUTokuTimeLevelCompleted[i] == true) {
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdicaIzTime[i] > 1.5f) {
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0.0f;
						zvezdicaTime[i].SetActive(false);
					} else {
						float trenutnaAmplitudaScoreZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / 1.5f);    // Traced 3.14 not Pi !!!! 
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + (trenutnaAmplitudaScoreZvezdice + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
						alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
						if (alphaZvezdiceIzTime[i] < 0.0f) {
							alphaZvezdiceIzTime[i] = 0.0f;
						}
						zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
					}
				}
			}

			// Set while any queued chunk is still waiting for its delay.
			cekamoPrikazPoena = false;
			for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
				if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
					cekamoPrikazPoena = true;
				}
			}

			// With nothing waiting, the shown total is replaced by the sum of the relaxed and
			// timed totals, so that sum, not the queued chunks, fixes the final value.
			if (cekamoPrikazPoena == false) {
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}

			// Big star 1 starts once the shown total reaches the one-star mark.
			// postavljenaZvezdica1 and the running flag keep it from starting twice, and
			// brojZvezdica records the highest star started so far.
			if (postavljenaZvezdica1 == false) {
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) {
					if (animiranjeZvezdice1UToku == false) {
						brojZvezdica = 1;
						zvezdica1Velika.SetActive(true);
						timeOfAnimationZvezdica1 = 0.0f;
						sizeZvezdice1 = 0.0f;
						alphaZvezdice1 = 0.5f;
						animiranjeZvezdice1UToku = true;
					}
				}
			}

			if (postavljenaZvezdica1 == false) {
				if (animiranjeZvezdice1UToku == true) {
					// The pop lasts 0.5 s, with scale going from 0 to UVECANJE_ZVEZDICE123 and
					// alpha from 0.5 to 1. At 0.25 s the scale is half and alpha 0.75. Past 0.5 s
					// the final values are set and the star is marked placed, which shuts off both
					// blocks for it.
					timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdica1 <= 0.5f) {
						sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
						if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
							sizeZvezdice1 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
						if (alphaZvezdice1 > 1.0f) {
							alphaZvezdice1 = 1.0f;
						}
					} else {
						postavljenaZvezdica1 = true;
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
						alphaZvezdice1 = 1.0f;
						animiranjeZvezdice1UToku = false;
					}
					zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0F, 1.0F, 1.0F, alphaZvezdice1);
					zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
				}
			}

			// Same start and pop for big star 2 at the two-star mark.
			if (postavljenaZvezdica2 == false) {
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) {
					if (animiranjeZvezdice2UToku == false) {
						brojZvezdica = 2;
						zvezdica2Velika.SetActive(true);
						timeOfAnimationZvezdica2 = 0.0f;
						sizeZvezdice2 = 0.0f;
						alphaZvezdice2 = 0.5f;
						animiranjeZvezdice2UToku = true;
					}
				}
			}

			if (postavljenaZvezdica2 == false) {
				if (animiranjeZvezdice2UToku == true) {
					timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdica2 <= 0.5f) {
						sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
						if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
							sizeZvezdice2 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
						if (alphaZvezdice2 > 1.0f) {
							alphaZvezdice2 = 1.0f;
						}
					} else {
						postavljenaZvezdica2 = true;
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
						alphaZvezdice2 = 1.0f;
						animiranjeZvezdice2UToku = false;
					}
					zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0F, 1.0F, 1.0F, alphaZvezdice2);
					zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
				}
			}

			// Same start and pop for big star 3 at the three-star mark.
			if (postavljenaZvezdica3 == false) {
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) {
					if (animiranjeZvezdice3UToku == false) {
						brojZvezdica = 3;
						zvezdica3Velika.SetActive(true);
						timeOfAnimationZvezdica3 = 0.0f;
						sizeZvezdice3 = 0.0f;
						alphaZvezdice3 = 0.5f;
						animiranjeZvezdice3UToku = true;
					}
				}
			}

			if (postavljenaZvezdica3 == false) {
				if (animiranjeZvezdice3UToku == true) {
					timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdica3 <= 0.5f) {
						sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
						if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
							sizeZvezdice3 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
						if (alphaZvezdice3 > 1.0f) {
							alphaZvezdice3 = 1.0f;
						}
					} else {
						postavljenaZvezdica3 = true;
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
						alphaZvezdice3 = 1.0f;
						animiranjeZvezdice3UToku = false;
					}
					zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0F, 1.0F, 1.0F, alphaZvezdice3);
					zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
				}
			}

			// Rebuilt every pass from the slot arrays, so the finish check below sees the current
			// state.
			animiranjeUTokuIzScore = false;
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
				if (animacijaUTokuScoreLevelCompleted[i] == true) {
					animiranjeUTokuIzScore = true;
				}
			}

			animiranjeUTokuIzTime = false;
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
				if (animacijaUTokuTimeLevelCompleted[i] == true) {
					animiranjeUTokuIzTime = true;
				}
			}

			// Readouts are rewritten on every processed pass, then handed with the same numbers to
			// the localizing helpers.
			textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);

			textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

			// Whole seconds split into minutes and seconds using 60 as the
			// divisor, then each part split into tens and units so both print as two digits. The
			// digit split only gives two characters per part while each part stays below 100.
			int ukupanBrojMinuta = vremeKojeSePrikazujeUTime / 60;
			int sekunde = vremeKojeSePrikazujeUTime % 60;
			int sekundeJedinice = sekunde % 10;
			int sekundeDecimale = sekunde / 10;
			int minutiJedinice = ukupanBrojMinuta % 10;
			int minutiDecimale = ukupanBrojMinuta / 10;
			// Time text changes only in timed mode; the digits above are computed either way.
			if (currentPlayerTimedRelaxedMode == 0) {
				textTime.text = stringTimeDveTacke + System.Convert.ToString(minutiDecimale) + System.Convert.ToString(minutiJedinice) + ":" + System.Convert.ToString(sekundeDecimale) + System.Convert.ToString(sekundeJedinice);
			}

			// Finished only when no small star is flying, no chunk is waiting and no big star is
			// popping. Only then are the final points and star count copied to the player's
			// fields.
			if (animiranjeUTokuIzScore == false) {
				if (animiranjeUTokuIzTime == false) {
					if (cekamoPrikazPoena == false) {
						if (animiranjeZvezdice1UToku == false) {
							if (animiranjeZvezdice2UToku == false) {
								if (animiranjeZvezdice3UToku == false) {
									Done = true;
									currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
									currentPlayerOsvojenBrojZvezdica = brojZvezdica;
								} else {
									Done = false;
								}
							} else {
								Done = false;
							}
						} else {
							Done = false;
						}
					} else {
						Done = false;
					}
				} else {
					Done = false;
				}
			} else {
				Done = false;
			}

			// Clearing the pile makes the next pass wait for a fresh full threshold of frame time.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		}

		return Done;
	}

	/// <summary>
	/// Clears big-star state so all three pops can run again. The start blocks set size 0 and alpha
	/// 0.5 themselves, so the 1.0 values here only hold until a pop begins.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica() {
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
	/// Either the OK button or its hidden-location copy counts as a hit. Both then get sprite 1 of
	/// mustraWatchOutOK so the two copies look the same. Nothing is restored on a miss;
	/// MouseNotOverWatchOut does that.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat) {
		bool returnThis = false;

		if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			returnThis = true;
		} 

		return returnThis;
	}

	/// <summary>
	/// Puts sprite 0 back on both copies, undoing the hover look.
	/// </summary>
	public void MouseNotOverWatchOut() {
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Uses the same hit rule as the hover check, but returns an int instead of a bool.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat) {
		int returnThis = 0; // ovaj return govori da se nije desilo nista, ako je ustanovljen pritisak na dugme OK onda se return menja u 1

		if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
			returnThis = 1;
		} 

		return returnThis;
	}

	/// <summary>
	/// The fades add frame time to this timer, so it must be zeroed before each fade-in or
	/// fade-out.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero() {
		timeOfAnimationWatchOut = 0.0F;
	}

	/// <summary>
	/// Kept apart from the fade timer, so the arrow's bobbing phase can be reset on its own.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero() {
		timeOfAnimationStrelica = 0.0F;
	}

	/// <summary>
	/// Fades in over 0.25 s, with intensity t / 0.25 clamped at 1; 0.1 s gives 0.4. Done turns true
	/// only once t passes 0.25, which can be one call after full intensity is first shown.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool Done = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		float currentIntensity = timeOfAnimationWatchOut / 0.25F;
		if (currentIntensity > 1.0F) {
			currentIntensity = 1.0F;
		}

		float currentAlpha = currentIntensity;
		if (timeOfAnimationWatchOut > 0.25F) {
			Done = true;
		}

		// Intensity goes into RGB as well as alpha, so items rise from black as well as from
		// transparent.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);

		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow bobs 20 units above and below its base Y at 10 rad/s, a period of about 0.63
		// s.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		// The hidden copy is shifted right by the camera X offset and down by the hidden
		// background's end Y.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + Level10.POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

		// The title (index 0) uses one colour and entries 1 to 9 use another, both scaled by
		// intensity, so both text arrays need at least 10 entries.
		float red = zavrsniColorNaslov.r * currentIntensity;
		float green = zavrsniColorNaslov.g * currentIntensity;
		float blue = zavrsniColorNaslov.b * currentIntensity;
		float transparency = zavrsniColorNaslov.a * currentAlpha;
		textUMeniju[0].color = new Color(red, green, blue, transparency);
		textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, transparency);

		for (int i = 1; i < 10; i++) {
			red = zavrsniKolorText.r * currentIntensity;
			green = zavrsniKolorText.g * currentIntensity;
			blue = zavrsniKolorText.b * currentIntensity;
			transparency = zavrsniKolorText.a * currentAlpha;
			textUMeniju[i].color = new Color(red, green, blue, transparency);
			textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, transparency);
		}

		return Done;
	}

	/// <summary>
	/// Mirrors the fade-in with intensity 1 - t / 0.25 clamped at 0; 0.1 s gives 0.6. Done again
	/// turns true once t passes 0.25.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool Done = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		float currentIntensity = (1.0F - timeOfAnimationWatchOut / 0.25F);
		if (currentIntensity < 0.0F) {
			currentIntensity = 0.0F;
		}

		float currentAlpha = currentIntensity;
		if (timeOfAnimationWatchOut > 0.25F) {
			Done = true;
		}

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(currentIntensity, currentIntensity, currentIntensity, currentAlpha);

		// The arrow keeps bobbing on its own timer while everything fades out.
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + Level10.POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

		float red = zavrsniColorNaslov.r * currentIntensity;
		float green = zavrsniColorNaslov.g * currentIntensity;
		float blue = zavrsniColorNaslov.b * currentIntensity;
		float transparency = zavrsniColorNaslov.a * currentAlpha;
		textUMeniju[0].color = new Color(red, green, blue, transparency);
		textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, transparency);

		for (int i = 1; i < 10; i++) {
			red = zavrsniKolorText.r * currentIntensity;
			green = zavrsniKolorText.g * currentIntensity;
			blue = zavrsniKolorText.b * currentIntensity;
			transparency = zavrsniKolorText.a * currentAlpha;
			textUMeniju[i].color = new Color(red, green, blue, transparency);
			textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, transparency);
		}

		return Done;
	}
}
