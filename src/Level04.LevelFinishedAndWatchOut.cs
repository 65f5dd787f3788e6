/*
 * Runs the level-completed score tally and the fade and hover handling of the "watch out" panel,
 * all on shared fields of Level04. LevelFinishedAnimirajPrebacivanjePoena is meant to be called
 * every frame until it returns true: it drains the shown score and, in mode 0, the remaining time
 * into delayed batches that feed the completed score. It also launches small stars that fly from
 * the score and time displays, and grows up to three big stars as the score thresholds are
 * crossed. SetNaInicijalnoParametreVelikihZvezdica clears the big-star state before a tally. The
 * watch-out methods swap button sprites on hover, report presses, and fade the panel in or out on
 * a timer that SetTimeOfAnimationWatchOutToZero must reset before each fade.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour {

    // Postavljanje velikih zvezdica na inicijale vrednosti.
    public void SetNaInicijalnoParametreVelikihZvezdica() {
        // The tally starts a big star only while its postavljena and animiranje flags are both
        // false, so without this reset a star placed in an earlier tally would not appear again.
        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;

        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;

        timeOfAnimationZvezdica1 = 0f;
        timeOfAnimationZvezdica2 = 0f;
        timeOfAnimationZvezdica3 = 0f;

        // Size and alpha of 1 are overwritten with 0 and 0.5 by the tally at the moment a star's
        // grow animation starts.
        sizeZvezdice1 = 1f;
        sizeZvezdice2 = 1f;
        sizeZvezdice3 = 1f;

        alphaZvezdice1 = 1f;
        alphaZvezdice2 = 1f;
        alphaZvezdice3 = 1f;
    }

    // Malo usporavamo dodavanje poena u score sa toga da bolje izgleda kada igrac steknee nove poene.
    // Poeni prebaceni u jednom frejmu cekaju odredjeno vreme pre nego sto budu prikazani.
    public bool LevelFinishedAnimirajPrebacivanjePoena() {
        // Stays false on frames that fall below the minimum processing interval; on those frames
        // only the time accumulator changes.
        bool prebacivanjeZavrseno = false;

        // Frame time accumulates until the minimum interval is reached; the accumulated amount
        // then serves as the step for every timer below and is cleared at the end of the processed
        // step.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;

        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {

            int brojPoenaKojiPrebacujemoUFrameScore;

            // Points move at 4000 per second of step time, so a 0.05 s step moves 200 points; the
            // cast truncates, and the clamp keeps the shown score from going below 0.
            brojPoenaKojiPrebacujemoUFrameScore = (int)(4000f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

            if (brojPoenaKojiPrebacujemoUFrameScore > brojPoenaKojiSePrikazujuUScore) {
                brojPoenaKojiPrebacujemoUFrameScore = brojPoenaKojiSePrikazujuUScore;
            }

            brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiPrebacujemoUFrameScore;

            ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacujemoUFrameScore;

            int brojPoenaKojiPrebacujemoUFrameTime;

            if (brojPoenaKojiPrebacujemoUFrameScore > 0) {
                // The wait is 1.5 s plus this step because the countdown loop below subtracts the
                // same step right away, leaving a net 1.5 s before the batch reaches the completed
                // score. indexZaCekanje advances once per queued batch and is not reset in this
                // method.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUFrameScore;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje += 1;
            } else {

                // Once the shown score is drained, in mode 0 the remaining time drains at 400
                // units per second and each unit is worth 15 points: a 0.05 s step takes 20 units
                // and queues 300 points.
                if (currentPlayerTimedRelaxedMode == 0) {
                    vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    brojPoenaKojiPrebacujemoUFrameTime = (int)(400f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                    if (brojPoenaKojiPrebacujemoUFrameTime > vremeKojeSePrikazujeUTime) {
                        brojPoenaKojiPrebacujemoUFrameTime = vremeKojeSePrikazujeUTime;
                    }
                    vremeKojeSePrikazujeUTime -= brojPoenaKojiPrebacujemoUFrameTime;

                    // A batch is queued only while time still remains after the subtraction;
                    // otherwise the slot's wait time is written but the slot stays inactive.
                    if (vremeKojeSePrikazujeUTime > 0) {
                        brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUFrameTime * 15;
                        ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacujemoUFrame[indexZaCekanje];
                        uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                        indexZaCekanje += 1;
                    }
                }
                
            }   // else

            int i;
            // Counts down every active delay slot by this step; a slot whose wait drops below 0
            // adds its points to brojPoenaIgracaLevelCompleted, the value shown in the
            // level-completed text, and is cleared.
            for (i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {

                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
                    vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (vremeCekanjaZaPrikazPoena[i] < 0) {
                        vremeCekanjaZaPrikazPoena[i] = 0;
                        uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                        brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
                        brojPoenaKojiPrebacujemoUFrame[i] = 0;
                    }
                }  // if

            }  // for


            // Small stars are released at most once per 0.1 s: the timer counts down by each step
            // and is reloaded to 0.1 whenever a star is launched.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

            if (brojPoenaKojiSePrikazujuUScore > 0) {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

                    // The score branch advances its index before using it, so each star goes one
                    // slot past the previous value; the time branch below uses its index first and
                    // advances it afterwards.
                    indexPoslednjeIspusteneZvezdiceScore += 1;

                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

                    // The landing spot depends on the total transferred so far: up to
                    // BROJ_POENA_JEDNA_ZVEZDICA it is the first big star's X at Y -40, up to
                    // BROJ_POENA_DVE_ZVEZDICE it is (0, 0), and above that the third big star's X
                    // at Y -40. The three ranges do not overlap, so exactly one applies.
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }

                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;
                    }

                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }
                }

            } else {

                // Time stars are released only after the shown score is 0, only in mode 0, and
                // only while shown time remains.
                if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0) {
                    if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
                        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

                        animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                        zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

                        if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                        }

                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;
                        }

                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                        }

                        indexPoslednjeIspusteneZvezdiceTime += 1;
                    }
                }
            }  // poslednja else u score/time

            int i0;

            // Each active score star flies for 1.5 s from X
            // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and Y 544 toward its target.
            // Movement is linear, and the X value is bent by a sine term that grows from 0 at the
            // start.
            for (i0 = 0; i0 < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i0++) {
                if (animacijaUTokuScoreLevelCompleted[i0] == true) {
                    timeOfAnimationZvezdicaIzScore[i0] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    // After 1.5 s of flight the star is hidden and its timer reset to 0.
                    if (timeOfAnimationZvezdicaIzScore[i0] > 1.5f) {
                        animacijaUTokuScoreLevelCompleted[i0] = false;
                        timeOfAnimationZvezdicaIzScore[i0] = 0;
                        zvezdicaScore[i0].SetActive(false);
                    } else {
                        // With s = t / 1.5, X = start + (target - start - A·sin(3.14·s))·s. At s =
                        // 0.5 the star is halfway across and A/2 to the negative side. Because
                        // 3.14 is used rather than π, the sine at the end is about 0.0016 instead
                        // of exactly 0.
                        float miOneMaliPomocni = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i0] / 1.5f);
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[i0] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-miOneMaliPomocni + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i0] - (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)) * timeOfAnimationZvezdicaIzScore[i0] / 1.5f;
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[i0] = 544 + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i0] - 544) * timeOfAnimationZvezdicaIzScore[i0] / 1.5f;

                        zvezdicaScore[i0].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i0], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i0], 0);

                        // Alpha falls linearly from 1 to 0.5 over the 1.5 s flight; at t = 0.75 it
                        // is 0.75.
                        alphaZvezdiceIzScore[i0] = 1 - 0.5f * timeOfAnimationZvezdicaIzScore[i0] / 1.5f;
                        if (alphaZvezdiceIzScore[i0] < 0) {
                            alphaZvezdiceIzScore[i0] = 0;
                        }
                        zvezdicaScore[i0].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[i0]);
                   }
                }
            }

            int i1;

            for (i1 = 0; i1 < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i1++) {
                if (animacijaUTokuTimeLevelCompleted[i1] == true) {
                    // Time stars follow the same 1.5 s schedule and fade as score stars.
                    timeOfAnimationZvezdicaIzTime[i1] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (timeOfAnimationZvezdicaIzTime[i1] > 1.5f) {
                        animacijaUTokuTimeLevelCompleted[i1] = false;
                        timeOfAnimationZvezdicaIzTime[i1] = 0;
                        zvezdicaTime[i1].SetActive(false);
                    } else {
                        float miOneMaliPomocni = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i1] / 1.5f);
                        // Time stars start at X 697, and the sine term is added instead of
                        // subtracted, so they bow to the opposite side of the straight path.
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[i1] = 697f + (miOneMaliPomocni + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i1] - 697f) * timeOfAnimationZvezdicaIzTime[i1] / 1.5f;
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[i1] = 544 + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i1] - 544) * timeOfAnimationZvezdicaIzTime[i1] / 1.5f;

                        zvezdicaTime[i1].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i1], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i1], 0);

                        alphaZvezdiceIzTime[i1] = 1 - 0.5f * timeOfAnimationZvezdicaIzTime[i1] / 1.5f;
                        if (alphaZvezdiceIzTime[i1] < 0) {
                            alphaZvezdiceIzTime[i1] = 0;
                        }
                        zvezdicaTime[i1].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[i1]);
                    }
                }
            }

            // tri zvezdice koje se zavrsavaju nisu tu include u ovo ispod 
            cekamoPrikazPoena = false;
            // cekamoPrikazPoena is rebuilt every step and becomes true if any delay slot is still
            // active.
            int i2;
            for (i2 = 0; i2 < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i2++) {

                if (uTokuVremeZaCekanjeZaPrikazPoena[i2] == true) {
                    cekamoPrikazPoena = true;
                }

            }  // for

            // Once no batch is pending, the completed score is replaced by the sum of the
            // relaxed-mode and timed-mode totals. The final figure therefore comes from those two
            // fields, not from the sum of the delayed batches.
            if (cekamoPrikazPoena == false) {
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }

            // Big star 1 starts when the completed score reaches the one-star threshold and no
            // animation for it is running. brojZvezdica records the highest big star started so
            // far.
            if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku) {
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);

                timeOfAnimationZvezdica1 = 0;
                sizeZvezdice1 = 0;
                alphaZvezdice1 = 0.5f;

                animiranjeZvezdice1UToku = true;
            }

            // This runs in the same step that started the star, so the first growth step already
            // adds this step's time.
            if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku) {
                timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                // Over 0.5 s the scale grows from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to
                // 1; at 0.25 s the scale is half and alpha is 0.75.
                if (timeOfAnimationZvezdica1 <= 0.5f) {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
                    if (alphaZvezdice1 > 1) {
                        alphaZvezdice1 = 1;
                    }
                } else {
                    // After 0.5 s the star is marked as placed at full size and alpha, which keeps
                    // both of its blocks inactive until SetNaInicijalnoParametreVelikihZvezdica
                    // clears the flag.
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1;
                    animiranjeZvezdice1UToku = false;
                }

                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
            }

            // Big star 2 follows the same start and grow pattern, keyed to
            // BROJ_POENA_DVE_ZVEZDICE.
            if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku) {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);

                timeOfAnimationZvezdica2 = 0;
                sizeZvezdice2 = 0;
                alphaZvezdice2 = 0.5f;

                animiranjeZvezdice2UToku = true;
            }

            if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku) {
                timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                if (timeOfAnimationZvezdica2 <= 0.5f) {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
                    if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
                    if (alphaZvezdice2 > 1) {
                        alphaZvezdice2 = 1;
                    }
                } else {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1;
                    animiranjeZvezdice2UToku = false;
                }

                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
            }

            // Big star 3 follows the same pattern, keyed to BROJ_POENA_TRI_ZVEZDICE.
            if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku) {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);

                timeOfAnimationZvezdica3 = 0;
                sizeZvezdice3 = 0;
                alphaZvezdice3 = 0.5f;

                animiranjeZvezdice3UToku = true;
            }

            if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku) {
                timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                if (timeOfAnimationZvezdica3 <= 0.5f) {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
                    if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
                    if (alphaZvezdice3 > 1) {
                        alphaZvezdice3 = 1;
                    }
                } else {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1;
                    animiranjeZvezdice3UToku = false;
                }

                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);
            }

            // These two flags report whether any small score or time star is still in flight; they
            // feed the finish check below.
            animiranjeUTokuIzScore = false;
            int i3;
            for (i3 = 0; i3 < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i3++) {
                if (animacijaUTokuScoreLevelCompleted[i3] == true) {
                    animiranjeUTokuIzScore = true;
                }
            }

            animiranjeUTokuIzTime = false;
            int i4;
            for (i4 = 0; i4 < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i4++) {
                if (animacijaUTokuTimeLevelCompleted[i4] == true) {
                    animiranjeUTokuIzTime = true;
                }
            }
            // Kraj za tri zvezdice
            textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            // The plain number is written first and then passed to the localizing routine with the
            // same value.
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
            textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

            // The shown time is split into two two-digit fields using 60 as the
            // divisor, so 125 shows as 02:05. Values of 100 or more in the
            // first field give more than two digits.
            int vremeCekanjaImaDvaDela = vremeKojeSePrikazujeUTime / 60;
            int brojBezCelogDelaBroja = vremeKojeSePrikazujeUTime % 60;
            // Seconds and minutes are each split into a tens digit and a units digit so that each
            // field always prints as two digits.
            int jedinice = brojBezCelogDelaBroja % 10;
            int desetice = brojBezCelogDelaBroja / 10;
            int jediniceUMinutima = vremeCekanjaImaDvaDela % 10;
            int deseticeUMinutima = vremeCekanjaImaDvaDela / 10;
            // The time text is written only in mode 0, prefixed with stringTimeDveTacke.
            if (currentPlayerTimedRelaxedMode == 0) {
                textTime.text = stringTimeDveTacke + System.Convert.ToString(deseticeUMinutima) + System.Convert.ToString(jediniceUMinutima) + ":" + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice);
            }

            // The tally ends only when no small star is in flight, no batch is waiting and no big
            // star is still growing. The final completed score and star count are then copied into
            // the current player's fields.
            if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {
                prebacivanjeZavrseno = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            } else {
                prebacivanjeZavrseno = false;
            }

            // The accumulator is cleared only after a processed step, so the time of skipped
            // frames rolls into the next step.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
        }
        return prebacivanjeZavrseno;
    }

    // Mustra watchOut dugmeta.
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat) {
        // A hit on either the visible OK button or its hidden-location twin counts. Both copies
        // get the sprite from mustraWatchOutOK[1]; nothing changes on a miss, so the caller
        // restores them with MouseNotOverWatchOut.
        bool mouseOverPoen = false;

        if ((watchOutOK == pogodjeniObjekat) || (watchOutOKSkrivenaLokacija == pogodjeniObjekat)) {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverPoen = true;
        }

        return mouseOverPoen;
    }

    // Mustra watchOut dugmeta.
    public void MouseNotOverWatchOut() {
        // Restores both copies of the OK button to the sprite from mustraWatchOutOK[0].
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
        watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    // Mustra watchOut dugmeta.
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat) {
        // Returns 1 when either copy of the OK button is the hit object, otherwise 0.
        int odbacio = 0;

        if ((watchOutOK == pogodjeniObjekat) || (watchOutOKSkrivenaLokacija == pogodjeniObjekat)) { 
            odbacio  = 1;
        }

        return odbacio;
    }

    // Mustra watchOut dugmeta.
    public void SetTimeOfAnimationWatchOutToZero() {
        // Both fade methods only add to this shared timer. A fade-out started after a finished
        // fade-in without this reset would begin at alpha 0 and report completion on its first
        // call.
        timeOfAnimationWatchOut = 0;
    }

    public void SetTimeOfAnimationStrelicaToZero() {
        // The arrow's bob timer is separate from the fade timer; resetting it only restarts the
        // phase of the bob.
        timeOfAnimationStrelica = 0f;
    }

    // Mustra watchOut dugmeta.
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool zavrsioFadeOutWatchOut = false;

        // Alpha rises linearly over 0.25 s, so 0.1 s gives 0.4. The method returns true on the
        // first call after the timer passes 0.25 s.
        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        float alphaProcenat = timeOfAnimationWatchOut / 0.25f;

        if (alphaProcenat > 1) {
            alphaProcenat = 1;
        }

        float alphaProcenatWatchOutOK = alphaProcenat;

        if (timeOfAnimationWatchOut > 0.25f) {
            zavrsioFadeOutWatchOut = true;
        }

        // The RGB channels are also scaled by alpha, so sprites fade in from black as well as from
        // transparent. Each element and its hidden-location twin get identical colors.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);

        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow bobs up to 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y; sin(10t)
        // repeats about every 0.63 s.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
        // The twin arrow follows the same motion, shifted by
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in X and by minus
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in Y.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

        // Entry 0 of both text arrays uses the title color, and entries 1 through 9 use the body
        // color, so each array needs at least 10 entries. Each color is scaled by the current
        // alpha.
        float R = zavrsniColorNaslov.r * alphaProcenat;
        float G = zavrsniColorNaslov.g * alphaProcenat;
        float B = zavrsniColorNaslov.b * alphaProcenat;
        float tekstAlpha = zavrsniColorNaslov.a * alphaProcenatWatchOutOK;
        textUMeniju[0].color = new Color(R, G, B, tekstAlpha);
        textUMenijuSkrivenaLokacija[0].color = new Color(R, G, B, tekstAlpha);

        int i;
        // Nothing inside the loop depends on i, so every text entry from 1 to 9 receives the same
        // color.
        for (i = 1; i < 10; i++) { 
            R = zavrsniKolorText.r * alphaProcenat;
            G = zavrsniKolorText.g * alphaProcenat;
            B = zavrsniKolorText.b * alphaProcenat;
            tekstAlpha = zavrsniKolorText.a * alphaProcenatWatchOutOK;
            textUMeniju[i].color = new Color(R, G, B, tekstAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(R, G, B, tekstAlpha);
        }

        return zavrsioFadeOutWatchOut;
    }

    // Mustra watchOut dugmeta.
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool zavrsioFadeOutWatchOut = false;

        // Shares its timers with the fade-in, so the same reset rule applies before this fade
        // starts.
        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        // Alpha falls linearly from 1 over 0.25 s and is clamped at 0; 0.1 s gives 0.6. The method
        // returns true on the first call after the timer passes 0.25 s.
        float alphaProcenat = 1 - timeOfAnimationWatchOut / 0.25f;

        if (alphaProcenat < 0) {
            alphaProcenat = 0;
        }

        float alphaProcenatWatchOutOK = alphaProcenat;

        if (timeOfAnimationWatchOut > 0.25f) {
            zavrsioFadeOutWatchOut = true;
        }

        // These are the same color writes as in the fade-in, driven by the falling alpha.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaProcenat, alphaProcenat, alphaProcenat, alphaProcenatWatchOutOK);

        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow keeps bobbing during the fade-out, on the same formula as in the fade-in.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

        float R = zavrsniColorNaslov.r * alphaProcenat;
        float G = zavrsniColorNaslov.g * alphaProcenat;
        float B = zavrsniColorNaslov.b * alphaProcenat;
        float tekstAlpha = zavrsniColorNaslov.a * alphaProcenatWatchOutOK;
        textUMeniju[0].color = new Color(R, G, B, tekstAlpha);  // Manje se opterecuje.
        textUMenijuSkrivenaLokacija[0].color = new Color(R, G, B, tekstAlpha);

        int i;
        // Body text entries 1 to 9 fade with the same alpha as the title text.
        for (i = 1; i < 10; i++) {
            R = zavrsniKolorText.r * alphaProcenat;
            G = zavrsniKolorText.g * alphaProcenat;
            B = zavrsniKolorText.b * alphaProcenat;
            tekstAlpha = zavrsniKolorText.a * alphaProcenatWatchOutOK;
            textUMeniju[i].color = new Color(R, G, B, tekstAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(R, G, B, tekstAlpha);
        }

        return zavrsioFadeOutWatchOut;
    }
}
