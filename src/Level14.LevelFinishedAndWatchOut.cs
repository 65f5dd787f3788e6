/*
 * Runs two per-frame animations for the level's end and warning screens. The first moves the
 * player's points from the Score counter into the level-completed total; in timed mode it also
 * converts the remaining time into points. Small stars fly along arcs toward three big stars, and
 * each big star grows in once the total passes its threshold. The second handles the Watch Out
 * panel: it highlights and detects clicks on the OK button, and fades the panel in or out while
 * its arrow bobs. Every visible element has a ...SkrivenaLokacija copy that is updated in step
 * with it. The animating methods return true once they finish, so a caller keeps calling them each
 * frame until then. The timers they share are cleared only through the reset methods below.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour {
    //Level Completed: prebacivanje poena iz Score (i iz Time u Timed mode) u Level Completed
    public bool LevelFinishedAnimirajPrebacivanjePoena() {
        // Meant to be called every frame. It returns true only on the processing step where no
        // small star is flying, no queued batch is still waiting and no big star is growing. On
        // that step it also copies the final score and star count into the currentPlayer fields.
        bool animacijaJeZavrsena = false;
        // Frame times build up in this field until they reach the minimum. The whole sum then
        // serves as the time step for every timer below. For example, with 0.01 s frames and a
        // 0.03 s minimum, the body runs on every third frame with a step of 0.03 s.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;

        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {
            // The batch is the rate times the step, truncated toward zero. At 1000 points per
            // second and a 0.033 s step it is 33 points. The batch is then capped at what is left
            // in Score, so Score never goes below zero. A batch of zero sends the step into the
            // time branch. That happens when Score is empty, and also when truncation rounds a
            // small product down to zero.
            int brojPoenaUOvomFrame = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
            if (brojPoenaUOvomFrame > brojPoenaKojiSePrikazujuUScore) {
                brojPoenaUOvomFrame = brojPoenaKojiSePrikazujuUScore;
            }
            brojPoenaKojiSePrikazujuUScore -= brojPoenaUOvomFrame;
            ukupanPrebaceniBrojPoena += brojPoenaUOvomFrame;

            if (brojPoenaUOvomFrame > 0) {
                // A non-zero batch gets its own delay slot, lasting one star-flight time plus this
                // step. Its points reach the level-completed total only when that delay runs out,
                // roughly when the star would land. indexZaCekanje only grows here and in the time
                // branch, so each queued batch takes a new slot.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaUOvomFrame;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;
            }
            else if (currentPlayerTimedRelaxedMode == 0) { //preostalo vreme u Timed mode
                // This branch runs in timed mode only, once no points came out of Score this step.
                // The delay is written before it is known whether time will be converted. A slot
                // that stays unmarked is skipped by the countdown loop below.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                // Seconds taken from the Time counter follow the same truncate-and-cap rule as the
                // score batch, so the counter never goes below zero.
                int vremeUOvomFrame = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                if (vremeUOvomFrame > vremeKojeSePrikazujeUTime) {
                    vremeUOvomFrame = vremeKojeSePrikazujeUTime;
                }
                vremeKojeSePrikazujeUTime -= vremeUOvomFrame;
                if (vremeKojeSePrikazujeUTime > 0) {
                    // Each second taken becomes BROJ_POENA_ZA_JEDNU_SEKUNDU points. At 50 points
                    // per second, 2 s gives 100 points. These points are counted in
                    // ukupanPrebaceniBrojPoena at once, but they reach the displayed total only
                    // through the delay slot.
                    int brojPoenaIzTime = vremeUOvomFrame * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                    ukupanPrebaceniBrojPoena += brojPoenaIzTime;
                    brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaIzTime;
                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje++;
                }
            }

            // Each active slot loses this step's time. Once its delay drops below zero, its batch
            // is added to brojPoenaIgracaLevelCompleted and the slot is freed. This is why the
            // level-completed number trails the Score counter by about one star flight.
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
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

            // The release timer counts down on every step, even when no star is due. While Score
            // still holds points, one Score star is released each VREME_IZMEDJU_SUSEDNIH_ZVEZDICA.
            // The index is raised before it is used here, but in the time branch it is used first
            // and raised afterward.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
            if (brojPoenaKojiSePrikazujuUScore > 0) {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
                    indexPoslednjeIspusteneZvezdiceScore++;
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
                    // The landing spot depends on ukupanPrebaceniBrojPoena, which already includes
                    // batches that are still waiting, not on the lagging displayed total. With
                    // thresholds of 1000 and 3000, a total of 1500 sends the star to big star 2,
                    // and 3200 sends it to big star 3.
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y;
                    }
                }
            }
            else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
                // Time stars start only after Score is empty. They also need timed mode, time
                // still on the counter and an expired release timer. They pick their targets with
                // the same threshold rule as the Score stars.
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
                animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y;
                }
                if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y;
                }
                indexPoslednjeIspusteneZvezdiceTime++;
            }

            //zvezdice iz Score i iz Time lete po luku (na suprotne strane) do velike zvezdice
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
                // Once a star's flight time is used up, it is hidden and its slot is freed.
                // Otherwise its position and fade are recomputed from the normalized time t.
                if (animacijaUTokuScoreLevelCompleted[i] == true) {
                    timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                        animacijaUTokuScoreLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzScore[i] = 0.0f;
                        zvezdicaScore[i].SetActive(false);
                    }
                    else {
                        // t runs from 0 to 1. The sideways offset is the amplitude times
                        // sin(3.14·t), so it peaks halfway and is close to zero at the end. It is
                        // subtracted inside the term that is multiplied by t. With start and
                        // target both at 0 and an amplitude of 2, x is -1 at t = 0.5 and about 0
                        // at t = 1. Y moves in a straight line.
                        float t = timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        float odstupanje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * t);
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-odstupanje + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * t;
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y) * t;
                        zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);
                        // Alpha falls linearly from 1 to 1 − MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME
                        // at landing and is floored at 0. Setting Renderer.material changes that
                        // renderer's own material instance.
                        alphaZvezdiceIzScore[i] = 1.0f - MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME * t;
                        if (alphaZvezdiceIzScore[i] < 0.0f) {
                            alphaZvezdiceIzScore[i] = 0.0f;
                        }
                        zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
                    }
                }
            }
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuTimeLevelCompleted[i] == true) {
                    timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                        animacijaUTokuTimeLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzTime[i] = 0.0f;
                        zvezdicaTime[i].SetActive(false);
                    }
                    else {
                        float t = timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        float odstupanje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * t);
                        // This matches the Score star loop, but the offset is added rather than
                        // subtracted. Time stars therefore bow to the other side of the straight
                        // line.
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X + (odstupanje + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X) * t;
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y) * t;
                        zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
                        alphaZvezdiceIzTime[i] = 1.0f - MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME * t;
                        if (alphaZvezdiceIzTime[i] < 0.0f) {
                            alphaZvezdiceIzTime[i] = 0.0f;
                        }
                        zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
                    }
                }
            }

            // This flag stays true while any delay slot still holds a batch. It is one of the
            // conditions for finishing.
            cekamoPrikazPoena = false;
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
                    cekamoPrikazPoena = true;
                }
            }
            if (cekamoPrikazPoena == false) {
                // Once no batch is waiting, the displayed total is replaced by the sum of the two
                // mode totals. From then on the screen shows that sum, whatever the batches added
                // up to.
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }

            //velike zvezdice 1, 2, 3
            if (postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false) {
                // Big star 1 starts when the displayed total reaches the one-star threshold and it
                // is neither placed nor already growing. It starts at size 0 and alpha
                // MIN_ALPHA_ZVEZDICE123. If the total jumps past several thresholds in one step,
                // stars 2 and 3 start in the same step and grow at the same time. brojZvezdica
                // then ends at the highest star started.
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);
                timeOfAnimationZvezdica1 = 0.0f;
                sizeZvezdice1 = 0.0f;
                alphaZvezdice1 = MIN_ALPHA_ZVEZDICE123;
                animiranjeZvezdice1UToku = true;
            }
            if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true) {
                // Size and alpha grow linearly over UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123. Halfway
                // through, the size is UVECANJE_ZVEZDICE123 / 2 and alpha is MIN + (1 − MIN) / 2.
                // After that time the star is marked placed and fixed at full size and alpha. It
                // is not started again until SetNaInicijalnoParametreVelikihZvezdica clears
                // postavljenaZvezdica1.
                timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica1 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = MIN_ALPHA_ZVEZDICE123 + (1.0f - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica1 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (alphaZvezdice1 > 1.0f) alphaZvezdice1 = 1.0f;
                }
                else {
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1.0f;
                    animiranjeZvezdice1UToku = false;
                }
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
            }

            if (postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false) {
                // This is the same start-and-grow sequence as big star 1, keyed to the two-star
                // threshold.
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);
                timeOfAnimationZvezdica2 = 0.0f;
                sizeZvezdice2 = 0.0f;
                alphaZvezdice2 = MIN_ALPHA_ZVEZDICE123;
                animiranjeZvezdice2UToku = true;
            }
            if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true) {
                timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica2 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = MIN_ALPHA_ZVEZDICE123 + (1.0f - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica2 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (alphaZvezdice2 > 1.0f) alphaZvezdice2 = 1.0f;
                }
                else {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1.0f;
                    animiranjeZvezdice2UToku = false;
                }
                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
            }

            if (postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false) {
                // This is the same start-and-grow sequence again, keyed to the three-star
                // threshold.
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);
                timeOfAnimationZvezdica3 = 0.0f;
                sizeZvezdice3 = 0.0f;
                alphaZvezdice3 = MIN_ALPHA_ZVEZDICE123;
                animiranjeZvezdice3UToku = true;
            }
            if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true) {
                timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica3 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = MIN_ALPHA_ZVEZDICE123 + (1.0f - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica3 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (alphaZvezdice3 > 1.0f) alphaZvezdice3 = 1.0f;
                }
                else {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1.0f;
                    animiranjeZvezdice3UToku = false;
                }
                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
            }

            // These two flags are rebuilt on every step from the per-star arrays. They tell the
            // finishing check whether any small star is still in the air.
            animiranjeUTokuIzScore = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuScoreLevelCompleted[i] == true) animiranjeUTokuIzScore = true;
            }
            animiranjeUTokuIzTime = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuTimeLevelCompleted[i] == true) animiranjeUTokuIzTime = true;
            }

            // Both counters are redrawn on every processing step. Each numeric string is then
            // handed to its Lokalizuj method together with the raw value.
            textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
            textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

            // The remaining seconds are split into minutes and seconds and printed as two digits
            // each. For example, 125 s gives 2 and 5, which prints as "02:05" after
            // stringTimeDveTacke. The Time text is touched only in timed mode.
            int minuti = vremeKojeSePrikazujeUTime / 60;
            int sekunde = vremeKojeSePrikazujeUTime % 60;
            if (currentPlayerTimedRelaxedMode == 0) {
                textTime.text = stringTimeDveTacke + System.Convert.ToString(minuti / 10) + System.Convert.ToString(minuti % 10) + ":" + System.Convert.ToString(sekunde / 10) + System.Convert.ToString(sekunde % 10);
            }

            if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false) {
                // Finishing needs every flag computed in this same step to be clear. The star
                // count saved here is the highest big star started, even one that finished growing
                // in an earlier step.
                animacijaJeZavrsena = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }
            // The sum is cleared only after the whole step has used it. The next minimum-time wait
            // therefore starts from zero.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        }
        return animacijaJeZavrsena;
    }

    public void SetNaInicijalnoParametreVelikihZvezdica() {
        // This clears the placed and growing flags so the three big stars can trigger again. The
        // size and alpha of 1 set here are replaced with 0 and the minimum alpha as soon as a star
        // starts. The transfer counters, delay slots and small-star indices are not touched here.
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

    //WATCH OUT
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat) {
        // A hit on either OK object switches both copies to the highlighted sprite from
        // mustraWatchOutOK[1]. A miss changes nothing, so the caller must call
        // MouseNotOverWatchOut to bring back the normal sprite.
        bool mouseOverWatchOut = false;
        if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite; //skrivena pozadina
            mouseOverWatchOut = true;
        }
        return mouseOverWatchOut;
    }
    public void MouseNotOverWatchOut() {
        // Both OK copies go back to the plain sprite in mustraWatchOutOK[0], whatever was hit.
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
        watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite; //skrivena pozadina
    }
    /// <summary>
    /// Returns 1 for a click on either copy of the OK button and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat) {
        // Unlike MouseOverWatchOut, this leaves the sprites as they are.
        int pritisnutoDugmeWatchOut = 0;
        if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
            pritisnutoDugmeWatchOut = 1;
        }
        return pritisnutoDugmeWatchOut;
    }
    public void SetTimeOfAnimationWatchOutToZero() {
        // The panel timer and the arrow timer are cleared separately. Clearing only this one
        // before a fade-out restarts the fade while the arrow keeps its bobbing phase.
        timeOfAnimationWatchOut = 0.0f;
    }
    public void SetTimeOfAnimationStrelicaToZero() {
        timeOfAnimationStrelica = 0.0f;
    }
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        // The intensity is elapsed time over the duration, capped at 1. It fills all four colour
        // channels, so the panel goes from black and transparent to full white. With a 0.5 s
        // duration and 0.25 s elapsed, each channel is 0.5. The step that returns true has already
        // drawn full intensity. Both timers keep counting after that.
        bool fadeInZavrsen = false;
        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;
        float intenzitet = timeOfAnimationWatchOut / UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT;
        if (intenzitet > 1.0f) {
            intenzitet = 1.0f;
        }
        if (timeOfAnimationWatchOut > UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT) {
            fadeInZavrsen = true;
        }
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);

        trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
        // The arrow bobs on a sine of its own timer. Its copy keeps the same motion, shifted by
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and by minus
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
        //skrivena lokacija
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        // Row 0 fades toward the title colour and rows 1 to UKUPAN_BROJ_REDOVA_U_MENIJU − 1 fade
        // toward the text colour. Every channel, alpha included, is scaled by the intensity. Both
        // text arrays must hold at least that many rows.
        Color bojaNaslova = new Color(zavrsniColorNaslov.r * intenzitet, zavrsniColorNaslov.g * intenzitet, zavrsniColorNaslov.b * intenzitet, zavrsniColorNaslov.a * intenzitet);
        textUMeniju[0].color = bojaNaslova;
        textUMenijuSkrivenaLokacija[0].color = bojaNaslova;
        Color bojaTeksta = new Color(zavrsniKolorText.r * intenzitet, zavrsniKolorText.g * intenzitet, zavrsniKolorText.b * intenzitet, zavrsniKolorText.a * intenzitet);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = bojaTeksta;
            textUMenijuSkrivenaLokacija[i].color = bojaTeksta;
        }
        return fadeInZavrsen;
    }
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        // This mirrors the fade-in, with intensity 1 − elapsed / duration floored at 0. Reset the
        // panel timer first. Otherwise a timer left over from the fade-in is already past the
        // duration, so the first call draws intensity 0 and returns true.
        bool fadeOutZavrsen = false;
        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;
        float intenzitet = 1.0f - timeOfAnimationWatchOut / UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT;
        if (intenzitet < 0.0f) {
            intenzitet = 0.0f;
        }
        if (timeOfAnimationWatchOut > UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT) {
            fadeOutZavrsen = true;
        }
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(intenzitet, intenzitet, intenzitet, intenzitet);

        trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
        // The arrow keeps bobbing while it fades out, moving the same way as in the fade-in.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
        //skrivena lokacija
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        // The text rows fade back down with the same title and text split as in the fade-in.
        Color bojaNaslova = new Color(zavrsniColorNaslov.r * intenzitet, zavrsniColorNaslov.g * intenzitet, zavrsniColorNaslov.b * intenzitet, zavrsniColorNaslov.a * intenzitet);
        textUMeniju[0].color = bojaNaslova;
        textUMenijuSkrivenaLokacija[0].color = bojaNaslova;
        Color bojaTeksta = new Color(zavrsniKolorText.r * intenzitet, zavrsniKolorText.g * intenzitet, zavrsniKolorText.b * intenzitet, zavrsniKolorText.a * intenzitet);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = bojaTeksta;
            textUMenijuSkrivenaLokacija[i].color = bojaTeksta;
        }
        return fadeOutZavrsen;
    }
}
