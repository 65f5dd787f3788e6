/*
 * Drives the end-of-level tally and the warning pop-up, both stepped once per call from outside.
 * The tally moves the shown score, and in timed mode the leftover time, into the level-completed
 * total, spawning small stars that fly toward the big-star slots. Each moved amount reaches the
 * total only after a delay, and big stars grow in as the total passes each threshold. The pop-up
 * code highlights and hit-tests its OK button, whose main and hidden-location copies are handled
 * together, and fades the pop-up in or out over a quarter second. Timers are fields, so the reset
 * methods must run before each sequence starts.
 */
using UnityEngine;

public partial class Level03 : MonoBehaviour {

	/// <summary>
	/// Advances the tally by one step and returns true only on a processed step where every
	/// transfer, delay and star animation has finished; the caller should keep calling it each
	/// frame until then. Frame time is summed, and work happens only once the sum reaches the
	/// minimum step, after which the sum is cleared.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena(){
		bool returnValue = false;
		// The sum is cleared only after a processed step, so each amount below uses the whole time
		// since the previous one.
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {
				// Score moves at 4000 points per second of elapsed step time: a 0.05 s step moves
				// 200 points, clamped to what is still shown, so with 150 left only 150 move.
				int brojPoenaKojiTrebaDaSePrebaciNaKraju = (int) (4000.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				if (brojPoenaKojiTrebaDaSePrebaciNaKraju > brojPoenaKojiSePrikazujuUScore) {
					brojPoenaKojiTrebaDaSePrebaciNaKraju = brojPoenaKojiSePrikazujuUScore;
				}
				brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiTrebaDaSePrebaciNaKraju;
				// The running transferred total only picks the landing spot of the flying stars;
				// the shown level total grows separately, once the delay slot below expires.
				ukupanPrebaceniBrojPoena += brojPoenaKojiTrebaDaSePrebaciNaKraju;
				
				int vremeKojeTrebaDaSePrebaciNaKraju;
				// Moved points go into a delay slot instead of straight into the total. Slots are
				// taken in order and indexZaCekanje is not reset or wrapped here, so every
				// processing step that moves anything uses a new slot.
				if (brojPoenaKojiTrebaDaSePrebaciNaKraju > 0) {
					vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiTrebaDaSePrebaciNaKraju;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					++indexZaCekanje;
				} else if(currentPlayerTimedRelaxedMode == 0) {
					vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					// Time drains at 400 units per second, and each unit is worth 15 points: a
					// 0.05 s step drains 20 units and schedules 300 points.
					vremeKojeTrebaDaSePrebaciNaKraju = (int) (400.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
					if (vremeKojeTrebaDaSePrebaciNaKraju > vremeKojeSePrikazujeUTime) {
						vremeKojeTrebaDaSePrebaciNaKraju = vremeKojeSePrikazujeUTime;
					}
					vremeKojeSePrikazujeUTime -= vremeKojeTrebaDaSePrebaciNaKraju;
					// The check runs on the time left after subtracting, so the step that drains
					// the last units schedules no points and takes no slot, though the wait value
					// above has already been written.
					if (vremeKojeSePrikazujeUTime > 0) {
						brojPoenaKojiTrebaDaSePrebaciNaKraju = vremeKojeTrebaDaSePrebaciNaKraju * 15;
						ukupanPrebaceniBrojPoena += brojPoenaKojiTrebaDaSePrebaciNaKraju;
						brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiTrebaDaSePrebaciNaKraju;
						uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
						++indexZaCekanje;
					}
				}

				// Each wait starts at 1.5 s plus this step and loses this step right away, so
				// points reach brojPoenaIgracaLevelCompleted roughly 1.5 s after they leave the
				// score.
				for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; ++i) {
					if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
						vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
						if (vremeCekanjaZaPrikazPoena[i] < 0.0f) {
							vremeCekanjaZaPrikazPoena[i] = 0.0f;
							uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
							brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
							brojPoenaKojiPrebacujemoUFrame[i] = 0;
						}
					}
				}

				// One countdown paces both kinds of small star, at one per 0.1 s while something
				// is still being moved.
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// Score stars are released first, while any score is left; time stars come only
				// after the score reaches zero.
				if (brojPoenaKojiSePrikazujuUScore > 0) {
					if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
						preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
						// Score stars pre-increment their index, while time stars below use theirs
						// and then increment it.
						++indexPoslednjeIspusteneZvezdiceScore;
						animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
						zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
						// The landing spot follows the transferred total: up to the one-star
						// threshold the star aims at the first big star, above the two-star
						// threshold at the third, otherwise at the origin.
						if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
							krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
						}
						if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
							krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
							krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
						}
						if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
							krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
							krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
						}
					}
				} else if ((currentPlayerTimedRelaxedMode == 0) && (vremeKojeSePrikazujeUTime > 0) && (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)) {
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
					}
					if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
					}
					++indexPoslednjeIspusteneZvezdiceTime;
				}

				// Each flying star lives 1.5 s, then it is deactivated and its slot becomes free.
				for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++i) {
					if (animacijaUTokuScoreLevelCompleted[i] == true) {
						timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
						if (timeOfAnimationZvezdicaIzScore[i] > 1.5f) {
							animacijaUTokuScoreLevelCompleted[i] = false;
							timeOfAnimationZvezdicaIzScore[i] = 0.0f;
							zvezdicaScore[i].SetActive(false);
						} else {
							// The sine arc is zero at both ends and peaks at mid-flight, which
							// bends the path sideways.
							float putanjaX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
							// Because the arc is also scaled by t/1.5, at t = 0.75 the star is
							// halfway to its target and shifted by half the amplitude; score stars
							// subtract the arc and time stars add it, so they bend opposite ways.
							trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ((-putanjaX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
							// Y goes linearly from 544 to the target Y over the 1.5 s.
							trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + ((krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
							zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);
							// Alpha falls from 1 to about 0.67 at t = 1.5, so the clamp to zero is
							// never reached within a star's lifetime.
							alphaZvezdiceIzScore[i] = 1.0f - ((1.5f - 1.0f) * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
							if (alphaZvezdiceIzScore[i] < 0.0f) {
								alphaZvezdiceIzScore[i] = 0.0f;
							}
							zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
						}
					}
				}
				for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ++i) {
					if (animacijaUTokuTimeLevelCompleted[i] == true) {
						timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
						if (timeOfAnimationZvezdicaIzTime[i] > 1.5f) {
							animacijaUTokuTimeLevelCompleted[i] = false;
							timeOfAnimationZvezdicaIzTime[i] = 0.0f;
							zvezdicaTime[i].SetActive(false);
						} else {
							float putanjaX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / 1.5f);
							// Time stars start from X 697 instead of the score start position.
							trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + ((putanjaX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f);
							trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + ((krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f);
							zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
							alphaZvezdiceIzTime[i] = 1.0f - ((1.5f - 1.0f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f);
							if (alphaZvezdiceIzTime[i] < 0.0f) {
								alphaZvezdiceIzTime[i] = 0.0f;
							}
							zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
						}
					}
				}
			
				// True while any delayed amount is still pending.
				cekamoPrikazPoena = false;
				for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; ++i) {
					if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
						cekamoPrikazPoena = true;
					}
				}
				
				// Once nothing is pending, the shown total is replaced by the sum of the
				// relaxed-mode and timed-mode totals, not by the amount added up through the delay
				// slots.
				if (cekamoPrikazPoena == false) {
					brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
				}
				
				// A big star starts its grow-in once the shown total reaches its threshold; the
				// placed flag keeps it from starting again until
				// SetNaInicijalnoParametreVelikihZvezdica clears it. brojZvezdica records the
				// highest star started.
				if ((postavljenaZvezdica1 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) && (animiranjeZvezdice1UToku == false)) {
					brojZvezdica = 1;
					zvezdica1Velika.SetActive (true);
					timeOfAnimationZvezdica1 = 0.0f;
					sizeZvezdice1 = 0.0f;
					alphaZvezdice1 = 0.5f;
					animiranjeZvezdice1UToku = true;
				}
				if ((postavljenaZvezdica1 == false) && (animiranjeZvezdice1UToku == true)) {
					timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					// Over 0.5 s the size grows linearly from 0 to UVECANJE_ZVEZDICE123 and alpha
					// from 0.5 to 1: at 0.25 s the size is half and alpha is 0.75.
					if (timeOfAnimationZvezdica1 <= 0.5f) {
						sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
						if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
							sizeZvezdice1 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice1 = 0.5f + (0.5f * (timeOfAnimationZvezdica1 / 0.5f));
						if (alphaZvezdice1 > 1.0f) {
							alphaZvezdice1 = 1.0f;
						}
					} else {
						// The first step past 0.5 s snaps the star to its final size and alpha and
						// marks it placed.
						postavljenaZvezdica1 = true;
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
						alphaZvezdice1 = 1.0f;
						animiranjeZvezdice1UToku = false;
					}
					zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice1);
					zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1.0f);
				}
				
				// Same grow-in as the first big star, keyed to the two-star threshold.
				if ((postavljenaZvezdica2 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (animiranjeZvezdice2UToku == false)) {
					brojZvezdica = 2;
					zvezdica2Velika.SetActive (true);
					timeOfAnimationZvezdica2 = 0.0f;
					sizeZvezdice2 = 0.0f;
					alphaZvezdice2 = 0.5f;
					animiranjeZvezdice2UToku = true;
				}
				if ((postavljenaZvezdica2 == false) && (animiranjeZvezdice2UToku == true)) {
					timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdica2 <= 0.5f) {
						sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
						if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
							sizeZvezdice2 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice2 = 0.5f + (0.5f * (timeOfAnimationZvezdica2 / 0.5f));
						if (alphaZvezdice2 > 1.0f) {
							alphaZvezdice2 = 1.0f;
						}
					} else {
						postavljenaZvezdica2 = true;
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
						alphaZvezdice2 = 1.0f;
						animiranjeZvezdice2UToku = false;
					}
					zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice2);
					zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1.0f);
				}
				
				// Same grow-in again, keyed to the three-star threshold.
				if ((postavljenaZvezdica3 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (animiranjeZvezdice3UToku == false)) {
					brojZvezdica = 3;
					zvezdica3Velika.SetActive (true);
					timeOfAnimationZvezdica3 = 0.0f;
					sizeZvezdice3 = 0.0f;
					alphaZvezdice3 = 0.5f;
					animiranjeZvezdice3UToku = true;
				}
				if ((postavljenaZvezdica3 == false) && (animiranjeZvezdice3UToku == true)) {
					timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdica3 <= 0.5f) {
						sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
						if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
							sizeZvezdice3 = UVECANJE_ZVEZDICE123;
						}
						alphaZvezdice3 = 0.5f + (0.5f * (timeOfAnimationZvezdica3 / 0.5f));
						if (alphaZvezdice3 > 1.0f) {
							alphaZvezdice3 = 1.0f;
						}
					} else {
						postavljenaZvezdica3 = true;
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
						alphaZvezdice3 = 1.0f;
						animiranjeZvezdice3UToku = false;
					}
					zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice3);
					zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1.0f);
				}
				
				// These flags are rebuilt from scratch each processed step, so finished animations
				// drop out on their own.
				animiranjeUTokuIzScore = false;
				for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++i) {
					if (animacijaUTokuScoreLevelCompleted[i] == true) {
						animiranjeUTokuIzScore = true;
					}
				}
				
				animiranjeUTokuIzTime = false;
				for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ++i) {
					if (animacijaUTokuTimeLevelCompleted[i] == true) {
						animiranjeUTokuIzTime = true;
					}
				}
				
				
				// PRIKAZ POENA I VREMENA U "TOP OSD ELEMENTS"
				textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
				// The plain number is written first, and the localizing call then receives the
				// same value.
				LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
				textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
				LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
				
				// The shown time is split using 60 as the divisor into two whole
				// digits and two remainder digits. Both parts are assumed to stay below 100,
				// otherwise the leading digit gets wider than one character.
				int playerVremeSekunde = vremeKojeSePrikazujeUTime / 60;
				// For example, 754 gives 12 and 34, shown as "12:34".
				int playerVremeFrejmovi = vremeKojeSePrikazujeUTime % 60;
				int playerDecime = playerVremeFrejmovi % 10;
				int playerJedinice = playerVremeFrejmovi / 10;
				int playerDesetice = playerVremeSekunde % 10;
				int playerStotine = playerVremeSekunde / 10;
				// The time readout is refreshed only in timed mode (currentPlayerTimedRelaxedMode
				// 0).
				if (currentPlayerTimedRelaxedMode == 0) {
					textTime.text = stringTimeDveTacke + System.Convert.ToString(playerStotine) + System.Convert.ToString(playerDesetice) + ":" + System.Convert.ToString(playerJedinice) + System.Convert.ToString(playerDecime);
				}
				
				// The result and the star count are copied into the player's fields only on the
				// step that ends the tally, so the caller should read them after a true return.
				if ((animiranjeUTokuIzScore == false) && (animiranjeUTokuIzTime == false) && (cekamoPrikazPoena == false) && (animiranjeZvezdice1UToku == false) && (animiranjeZvezdice2UToku == false) && (animiranjeZvezdice3UToku == false)) {
					returnValue = true;
					currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
					currentPlayerOsvojenBrojZvezdica = brojZvezdica;
				} else {
					returnValue = false;
				}
			// Cleared only after a processed step; a skipped call keeps adding to the sum.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		}
		return returnValue;
	}
	/// <summary>
	/// Clears the big-star flags and timers so the next tally can award stars again; call it before
	/// the tally begins. The size and alpha set here are overwritten with 0 and 0.5 when a star
	/// starts its grow-in.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica(){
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
	/// Swaps both OK copies to the second sprite pattern when the hit object is either copy, and
	/// returns whether it was; a miss leaves the sprites as they are, so MouseNotOverWatchOut must
	/// be called to restore them.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat){
		bool flag = false;
		if ((watchOutOK == pogodjeniObjekat) || (watchOutOKSkrivenaLokacija == pogodjeniObjekat)) {
			watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite;
			flag = true;
		}
		return flag;
	}
	/// <summary>
	/// Puts both OK copies back on the first sprite pattern regardless of what is under the
	/// pointer.
	/// </summary>
	public void MouseNotOverWatchOut(){
		watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite;
	}
	/// <summary>
	/// Returns 1 if the pressed object is either copy of the OK button, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat){
		int returnValue = 0;
		if ((watchOutOK == pogodjeniObjekat) || (watchOutOKSkrivenaLokacija == pogodjeniObjekat)) {
			returnValue = 1;
		}
		return returnValue;
	}
	/// <summary>
	/// Both fade methods share this timer, so it must be cleared before each fade in and each fade
	/// out.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero(){
		timeOfAnimationWatchOut = 0.0f;
	}
	/// <summary>
	/// The arrow timer only drives the bobbing motion, so it can be left running across the fade in
	/// and fade out to keep the motion smooth.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero(){
		timeOfAnimationStrelica = 0.0f;
	}
	/// <summary>
	/// Fades the pop-up in over 0.25 s and returns true once the timer is past 0.25 s; the caller
	/// keeps calling it each frame until then.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool zavrsioAnimacijuFadeIn = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		// For example, 0.1 s gives alpha 0.4; from 0.25 s on it stays at 1.
		float alpha = timeOfAnimationWatchOut / 0.25f;

		if (alpha > 1.0f) {
			alpha = 1.0f;
		}
		// The colour channels use the same factor as alpha, so everything fades up from black as
		// well as from transparent.
		float x_movement = alpha;
		
		// The test is strictly greater, so the step that lands exactly on 0.25 s still returns
		// false.
		if (timeOfAnimationWatchOut > 0.25f) {
			zavrsioAnimacijuFadeIn = true;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow bobs 20 units around its base Y, with a period of 2π/10, about 0.63 s.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		// The hidden copy follows the arrow, offset by the hidden camera X and moved down by the
		// hidden background Y.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		
		// Entry 0 of both text arrays takes the title colour and entries 1 to 9 the body colour,
		// so each array needs at least 10 entries; each is scaled by the fade factor.
		float x_colour = zavrsniColorNaslov.r * x_movement;
		float y_colour = zavrsniColorNaslov.g * x_movement;
		float z_colour = zavrsniColorNaslov.b * x_movement;
		float alpha_colour = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
		textUMenijuSkrivenaLokacija[0].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
		for (int i = 1; i < 10; ++i) {
			x_colour = zavrsniKolorText.r * x_movement;
			y_colour = zavrsniKolorText.g * x_movement;
			z_colour = zavrsniKolorText.b * x_movement;
			alpha_colour = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
			textUMenijuSkrivenaLokacija[i].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
		}
		
		return zavrsioAnimacijuFadeIn;
	}
	/// <summary>
	/// Mirror of the fade in: alpha goes from 1 to 0 over 0.25 s, and the method returns true once
	/// the shared timer is past 0.25 s.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool zavrsioAnimacijuFadeOut = false;
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		// For example, 0.1 s gives alpha 0.6; past 0.25 s it is clamped to 0.
		float alpha = 1.0f - timeOfAnimationWatchOut / 0.25f;
		if (alpha < 0.0f) {
			alpha = 0.0f;
		}
		float x_movement = alpha;
		
		if (timeOfAnimationWatchOut > 0.25f) {
			zavrsioAnimacijuFadeOut = true;
		}
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (x_movement, x_movement, x_movement, alpha);
		
		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		
		float x_colour = zavrsniColorNaslov.r * x_movement;
		float y_colour = zavrsniColorNaslov.g * x_movement;
		float z_colour = zavrsniColorNaslov.b * x_movement;
		float alpha_colour = zavrsniColorNaslov.a * alpha;
		textUMeniju[0].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
		textUMenijuSkrivenaLokacija[0].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
		for (int i = 1; i < 10; ++i) {
			x_colour = zavrsniKolorText.r * x_movement;
			y_colour = zavrsniKolorText.g * x_movement;
			z_colour = zavrsniKolorText.b * x_movement;
			alpha_colour = zavrsniKolorText.a * alpha;
			textUMeniju[i].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
			textUMenijuSkrivenaLokacija[i].color = new Color (x_colour, y_colour, z_colour, alpha_colour);
		}		
		return zavrsioAnimacijuFadeOut;
	}

}
