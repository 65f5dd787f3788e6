/*
 * Runs the end-of-level score tally and the modal "watch out" and relaxed-mode panels of
 * MiniGame03, all through shared fields of the partial class.
 * LevelFinishedAnimirajPrebacivanjePoena is called once per frame and returns true only when every
 * transfer and star animation has settled; at that point it writes the final points and star count
 * to the current-player fields. SetNaInicijalnoParametreVelikihZvezdica must run before a new
 * tally so the three big stars can be triggered again. The panel methods are used in a cycle:
 * activate or darken the panel, zero the animation timer, call a fade-in each frame until it
 * returns true, then poll hover and click with the object under the pointer, and zero the timer
 * again before fading out and deactivating. Fades and the arrow bobbing read Time.deltaTime, so
 * they advance with frame time and not with the number of calls.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class MiniGame03 : MonoBehaviour
{
    /// <summary>
    /// One frame of the level-completed tally. It moves points from the score counter into delayed
    /// slots, and in timed mode also moves leftover seconds from the time counter. It launches
    /// small stars that fly toward the big-star positions and credits each slot to the
    /// level-completed total when its delay ends. It also grows the big stars as thresholds are
    /// passed and refreshes the three texts. Returns true once nothing is in flight.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        bool kraj = false;

        // Frame time is accumulated, and the body only runs once at least 0.01 s has built up. The
        // accumulated amount is then the time step for every part below and is cleared at the end,
        // so on very fast frames several calls return false before one update happens.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= 0.01f)
        {
            // Transfer rate is 4000 points per second of step time, and the cast truncates: a
            // 0.016 s step gives about 64 points. The cap below keeps the counter from going
            // negative, so with only 50 points left the step moves 50.
            int roundPoints = (int)(4000.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

            if (roundPoints > (brojPoenaKojiSePrikazujuUScore))
            {
                roundPoints = brojPoenaKojiSePrikazujuUScore;
            }

            brojPoenaKojiSePrikazujuUScore -= roundPoints;
            ukupanPrebaceniBrojPoena += roundPoints;

            // A non-zero transfer is parked in the next waiting slot with a delay of one star
            // flight plus this step. The countdown below subtracts this same step straight away,
            // so the points reach the level-completed total about when a star launched now lands.
            if (roundPoints > 0)
            {
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = roundPoints;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;

            }
            else if (currentPlayerTimedRelaxedMode == 0)
            {
                // This branch runs only once the score transfer is zero and only in timed mode
                // (mode value 0). The remaining seconds drain at 400 per second of step time and
                // are converted with BROJ_POENA_ZA_JEDNU_SEKUNDU. This line sets the delay of the
                // current slot before it is known whether the slot will be used.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                int roundTime = (int)(400f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

                if (roundTime > (vremeKojeSePrikazujeUTime))
                {
                    roundTime = vremeKojeSePrikazujeUTime;
                }

                vremeKojeSePrikazujeUTime -= roundTime;

                // Points are queued only if time still remains after the subtraction. The step
                // that brings the shown time to zero therefore adds no points and leaves the slot
                // inactive.
                if (vremeKojeSePrikazujeUTime > 0)
                {
                    roundPoints = roundTime * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                    ukupanPrebaceniBrojPoena += roundPoints;
                    brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = roundPoints;
                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje++;
                }
            }

            //Prvo smanjujem sva vremena za cekanje
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                // Counts down every active waiting slot. When a delay drops below zero, the slot's
                // points are added to brojPoenaIgracaLevelCompleted and the slot is freed, so the
                // level-completed number rises in chunks behind the score counter.
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (vremeCekanjaZaPrikazPoena[i] < 0.0f)
                    {
                        vremeCekanjaZaPrikazPoena[i] = 0.0f;
                        uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                        brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
                        brojPoenaKojiPrebacujemoUFrame[i] = 0;
                    }
                }
            }


            // daj mojoj zvezdici nova koordinate
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

            // A new star starts at most every 0.1 s. It comes from the score pile while that still
            // holds points, otherwise from the time pile in timed mode while time remains. With no
            // points and no time left, no further stars start.
            if (brojPoenaKojiSePrikazujuUScore > 0)
            {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
                {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;		//Na desetinu sekunde izbacujem jednu zvezdicu (10 zvezdica u sekundi)
                    // The score star index is advanced before use, so each launch takes the slot
                    // after the previous one. The time star index below is used first and advanced
                    // afterwards.
                    indexPoslednjeIspusteneZvezdiceScore++;
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

                    // The target depends on the running transferred total against the star
                    // thresholds: up to one star goes to (-170, -40), above one and up to two goes
                    // to (0, 0), and above two goes to (170, -40). Each star lands on the big star
                    // the total has currently reached.
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = -170.0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                    }

                    if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                    }

                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 170.0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                    }

                }
            }
            else
            {
                if ((currentPlayerTimedRelaxedMode == 0) && (vremeKojeSePrikazujeUTime > 0))
                {
                    if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
                    {

                        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;		//Na desetinu sekunde izbacujem jednu zvezdicu (10 zvezdica u sekundi)
                        animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                        zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

                        // Same target rule as the score stars, read from the same transferred
                        // total.
                        if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = -170.0f;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                        }

                        if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                        }

                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 170.0f;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                        }
                        indexPoslednjeIspusteneZvezdiceTime++;
                    }
                }
            }

            //Sada pomeri sve zvezdice koje su u toku animacije i smanji im alpha
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            {
                // Each active score star advances by the step. Once its time exceeds the flight
                // duration, it is hidden, its timer cleared and its slot marked idle.
                if (animacijaUTokuScoreLevelCompleted[i] == true)
                {
                    timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuScoreLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzScore[i] = 0.0f;
                        zvezdicaScore[i].SetActive(false);
                    }
                    else
                    {
                        // The sine term rises from 0 to its peak at half the flight and falls back
                        // near 0 at the end. Subtracting it, scaled by t/T, bends the straight
                        // path from the start x to the target into an arc. For example, at t = T/2
                        // the x offset is about minus half the amplitude.
                        float amplitudaPutanjeZvezdiceIzScore = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin((3.14f * timeOfAnimationZvezdicaIzScore[i]) / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ((-amplitudaPutanjeZvezdiceIzScore + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) *
                            timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                        // Y moves linearly from 544 to the target y over the flight duration.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + ((krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i]
                            / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                        zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);

                        // Alpha falls linearly from 1 to 0.5 over the flight, so a star is still
                        // half visible on its last frame before being hidden. Within this branch t
                        // never exceeds T, so the clamp at 0 is not reached.
                        alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzScore[i] < 0.0f) alphaZvezdiceIzScore[i] = 0.0f;
                        zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzScore[i]);
                    }
                }
            }


            //Sada pomeri sve zvezdice koje su u toku animacije i smanji im alpha
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; j++)
            {
                // Time stars use the same flight duration and fade but start at x 889. They add
                // the sine term instead of subtracting it, so their arc bows the opposite way from
                // the score stars.
                if (animacijaUTokuTimeLevelCompleted[j] == true)
                {
                    timeOfAnimationZvezdicaIzTime[j] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (timeOfAnimationZvezdicaIzTime[j] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuTimeLevelCompleted[j] = false;
                        timeOfAnimationZvezdicaIzTime[j] = 0.0f;
                        zvezdicaTime[j].SetActive(false);
                    }
                    else
                    {
                        float amplitudaPutanjeZvezdiceIzTime = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin((3.14f * timeOfAnimationZvezdicaIzTime[j]) / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[j] = 889.0f + ((amplitudaPutanjeZvezdiceIzTime + krajnjaPozicijaZvezdiceIzTimeKoordinataX[j] - 889.0f) *
                            timeOfAnimationZvezdicaIzTime[j] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[j] = 544.0f + ((krajnjaPozicijaZvezdiceIzTimeKoordinataY[j] - 544.0f) * timeOfAnimationZvezdicaIzTime[j]
                            / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);

                        zvezdicaTime[j].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[j], trenutnaPozicijaZvezdiceIzTimeKoordinataY[j], 0.0f);

                        alphaZvezdiceIzTime[j] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[j] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzTime[j] < 0.0f) alphaZvezdiceIzTime[j] = 0.0f;
                        zvezdicaTime[j].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzTime[j]);
                    }
                }


            }

            // Recomputed from scratch each step: true while any waiting slot still holds points.
            cekamoPrikazPoena = false;

            //Prvo proveravam da li cekamo prikaz poena i kada se to obezbedi da igracLevelCompletedPoeni ceka na prebacivanje KONACNOG poena
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    cekamoPrikazPoena = true;
                }
            }

            // Once no slot is pending, the level-completed total is replaced by the sum of the
            // relaxed-mode and timed-mode totals. The final value therefore comes from those two
            // fields, not from the chunks credited above.
            if (cekamoPrikazPoena == false)
            {
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }


            // Each big star triggers once: when the level-completed total reaches its threshold
            // and the star is neither placed nor animating. brojZvezdica is set at the trigger, so
            // it holds the highest star started.
            if (postavljenaZvezdica1 == false && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) && (animiranjeZvezdice1UToku == false))
            {
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);
                timeOfAnimationZvezdica1 = 0.0f;
                sizeZvezdice1 = 0.0f;
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;
            }

            // Over 0.5 s the star grows from size 0 to 1.1 and its alpha rises from 0.5 to 1; at
            // 0.25 s, for example, size is 0.55 and alpha 0.75. After 0.5 s it is fixed at full
            // size and marked placed, which stops both of its blocks until the flags are reset.
            if ((postavljenaZvezdica1 == false) && (animiranjeZvezdice1UToku == true))
            {
                timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                if (timeOfAnimationZvezdica1 <= 0.5f)
                {
                    sizeZvezdice1 = 1.1f * timeOfAnimationZvezdica1 / 0.5f;
                    if (sizeZvezdice1 > 1.1f) sizeZvezdice1 = 1.1f;

                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
                    if (alphaZvezdice1 > 1.0f) alphaZvezdice1 = 1.0f;
                }
                else
                {
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = 1.1f;
                    alphaZvezdice1 = 1.0f;
                    animiranjeZvezdice1UToku = false;
                }

                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
            }

            // Second big star, with the same grow-in as the first, triggered at
            // BROJ_POENA_DVE_ZVEZDICE.
            if ((postavljenaZvezdica2 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && (animiranjeZvezdice2UToku == false))
            {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);
                timeOfAnimationZvezdica2 = 0.0f;
                sizeZvezdice2 = 0.0f;
                alphaZvezdice2 = 0.5f;
                animiranjeZvezdice2UToku = true;
            }

            if ((postavljenaZvezdica2 == false) && (animiranjeZvezdice2UToku == true))
            {
                timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                if (timeOfAnimationZvezdica2 <= 0.5f)
                {
                    sizeZvezdice2 = 1.1f * timeOfAnimationZvezdica2 / 0.5f;
                    if (sizeZvezdice2 > 1.1f) sizeZvezdice2 = 1.1f;

                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
                    if (alphaZvezdice2 > 1.0f) alphaZvezdice2 = 1.0f;
                }
                else
                {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = 1.1f;
                    alphaZvezdice2 = 1.0f;
                    animiranjeZvezdice2UToku = false;
                }

                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
            }

            // Third big star, with the same grow-in, triggered at BROJ_POENA_TRI_ZVEZDICE.
            if ((postavljenaZvezdica3 == false) && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && (animiranjeZvezdice3UToku == false))
            {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);
                timeOfAnimationZvezdica3 = 0.0f;
                sizeZvezdice3 = 0.0f;
                alphaZvezdice3 = 0.5f;
                animiranjeZvezdice3UToku = true;
            }

            if ((postavljenaZvezdica3 == false) && (animiranjeZvezdice3UToku == true))
            {
                timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                if (timeOfAnimationZvezdica3 <= 0.5f)
                {
                    sizeZvezdice3 = 1.1f * timeOfAnimationZvezdica3 / 0.5f;
                    if (sizeZvezdice3 > 1.1f) sizeZvezdice3 = 1.1f;

                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
                    if (alphaZvezdice3 > 1.0f) alphaZvezdice3 = 1.0f;
                }
                else
                {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = 1.1f;
                    alphaZvezdice3 = 1.0f;
                    animiranjeZvezdice3UToku = false;
                }

                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
            }


            // These flags are recomputed every step and feed the completion test below, together
            // with cekamoPrikazPoena and the three big-star animation flags.
            animiranjeUTokuIzScore = false;

            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            {
                if (animacijaUTokuScoreLevelCompleted[i] == true)
                {
                    animiranjeUTokuIzScore = true;
                }
            }

            animiranjeUTokuIzTime = false;

            for (int j = 0; j < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; j++)
            {
                if (animacijaUTokuTimeLevelCompleted[j] == true)
                {
                    animiranjeUTokuIzTime = true;
                }
            }

            // Each text is first set to the plain number and then handed to its localisation
            // routine with the same value.
            textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);

            textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

            // Shown time is split into minutes and seconds, then each into two digits. The
            // seconds/10 and minutes/10 values are printed first, so 125 s becomes minutes 2 and
            // seconds 5 and prints as 02:05 after the stringTimeDveTacke prefix.
            int minutes = vremeKojeSePrikazujeUTime / 60;
            int seconds = vremeKojeSePrikazujeUTime % 60;
            int tensOfSeconds = seconds % 10;
            int unitsOfSeconds = seconds / 10;
            int tensOfMinutes = minutes % 10;
            int unitsOfMinutes = minutes / 10;

            if (currentPlayerTimedRelaxedMode == 0)
            {
                textTime.text = stringTimeDveTacke + Convert.ToString(unitsOfMinutes) + Convert.ToString(tensOfMinutes) + ":" + Convert.ToString(unitsOfSeconds) + Convert.ToString(tensOfSeconds);
            }

            // The tally is finished only when no small star is flying, no slot is pending and no
            // big star is still growing. The final total and star count are then copied to the
            // current-player fields; every other step returns false.
            if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false)
            {
                kraj = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }
            else
            {
                kraj = false;
            }

            // Cleared only inside the threshold block, so calls that skip the block leave the
            // accumulator growing toward the next step.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        }

        return kraj;
    }

    /// <summary>
    /// Resets the three big-star flags, timers, sizes and alphas. A placed star is never triggered
    /// again, so this must run before each new level-completed tally.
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
    /// Hover check for the watch-out OK button. When the object under the pointer is that button,
    /// it swaps in the second mustraWatchOutOK sprite and returns true; otherwise nothing changes
    /// and false is returned.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
    {
        bool mouseOver = false;

        if (watchOutOK == pogodjeniObjekat)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }

        return mouseOver;

    }

    /// <summary>
    /// Restores the first mustraWatchOutOK sprite without checking what is under the pointer.
    /// </summary>
    public void MouseNotOverWatchOut()
    {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the clicked object is the watch-out OK button, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
    {
        int pritisnutoDugmeWatchOut = 0;

        if (watchOutOK == pogodjeniObjekat)
        {
            pritisnutoDugmeWatchOut = 1;
        }

        return pritisnutoDugmeWatchOut;
    }
    /// <summary>
    /// The watch-out fades measure from this timer, so it must be zeroed before a fade-in and again
    /// before a fade-out. If left above 0.25, a fade-out would go straight to transparent and
    /// report done on its first call.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero()
    {
        timeOfAnimationWatchOut = 0.0f;
    }

    /// <summary>
    /// Zeroes the phase of the arrow bob; both fades and AnimirajStrelicuWatchOut advance this same
    /// timer.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero()
    {
        timeOfAnimationStrelica = 0.0f;
    }
    /// <summary>
    /// One frame of the watch-out fade-in. Colour and alpha ramp from 0 to 1 over 0.25 s (0.1 s
    /// gives 0.4), and true is returned on the first call after 0.25 s has passed.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool postignutZadatiAlpha = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;


        float colorAndAlpha = (timeOfAnimationWatchOut / 0.25f);  //Ovde menjas intenzitet fejdovanja

        if (colorAndAlpha > 1.0f)
        {
            colorAndAlpha = 1.0f;
        }

        float alpha = colorAndAlpha;

        if (timeOfAnimationWatchOut > 0.25f)		//Ovde takodje menjas intenzitet fejdovanja
        {
            postignutZadatiAlpha = true;
        }

        // RGB and alpha both use the factor, so the panel comes up from transparent black rather
        // than only gaining opacity.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);	//ALFA SE FEJDUJE OD 0 do 1
        watchOutOK.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);

        trenutnaPozicijaXWatchOutStrelica = 889.0f;
        // The arrow bobs around WATCH_OUT_STRELICA_KOORDINATA_Y at a fixed x of 889. Its amplitude
        // is 20, and the angular speed of 10 rad/s gives about 0.63 s per cycle.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

        // Only text 0 is scaled toward the caller's title colour.
        float r = zavrsniColorNaslov.r * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
        float g = zavrsniColorNaslov.g * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
        float b = zavrsniColorNaslov.b * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
        float a = zavrsniColorNaslov.a * alpha;        //fejdovanje ovog texta se vrsi od 0 do 1


        textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);	//Ovo je kolor samo za naslov


        // Entries 1 to 9 share the body colour, so textUMeniju needs at least ten entries.
        for (int i = 1; i < 10; i++)		//Pocinjem od 1 (ostavljam naslov kojim cu drugacije upravljati)
        {
            r = zavrsniKolorText.r * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
            g = zavrsniKolorText.g * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
            b = zavrsniKolorText.b * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
            a = zavrsniKolorText.a * alpha;        //fejdovanje ovog texta se vrsi od 0 do 1

            textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
        }

        return postignutZadatiAlpha;
    }

    /// <summary>
    /// Mirror of the fade-in: the factor falls from 1 to 0 over 0.25 s (0.1 s gives 0.6), and true
    /// is returned after 0.25 s. The arrow keeps bobbing during the fade.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool postignutZadatiAlpha = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        float colorAndAlpha = 1.0f - (timeOfAnimationWatchOut / 0.25f);   //Ovde menjas intenzitet fejdovanja
        if (colorAndAlpha < 0.0f)
        {
            colorAndAlpha = 0.0f;
        }

        float alpha = colorAndAlpha;

        if (timeOfAnimationWatchOut > 0.25f)      //Ovde takodje menjas intenzitet fejdovanja
        {
            postignutZadatiAlpha = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha); //ALFA SE FEJDUJE OD 1 do 0
        watchOutOK.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);

        trenutnaPozicijaXWatchOutStrelica = 889.0f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

        float r = zavrsniColorNaslov.r * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 1 do 0
        float g = zavrsniColorNaslov.g * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 1 do 0
        float b = zavrsniColorNaslov.b * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 1 do 0
        float a = zavrsniColorNaslov.a * alpha;        //fejdovanje ovog texta se vrsi od 1 do 0

        textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);   //Ovo je kolor samo za naslov

        for (int i = 1; i < 10; i++)      //Pocinjem od 1 (ostavljam naslov kojim cu drugacije upravljati)
        {
            r = zavrsniKolorText.r * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 1 do 0
            g = zavrsniKolorText.g * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 1 do 0
            b = zavrsniKolorText.b * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 1 do 0
            a = zavrsniKolorText.a * alpha;        //fejdovanje ovog texta se vrsi od 1 do 0

            textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
        }

        return postignutZadatiAlpha;
    }

    /// <summary>
    /// Shows the watch-out panel and copies the first ten strings into textUMeniju, so
    /// stringoviZaWatchOut needs at least ten entries. Text 0 gets the title font size, the rest
    /// the body size, and then all ten are placed.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {

        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].GetComponent<Text>().text = stringoviZaWatchOut[i];

            if (i == 0)
            {
                textUMeniju[i].GetComponent<Text>().fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].GetComponent<Text>().fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(657.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(657.0f, 140.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(657.0f, 60.0f, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(657.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the same four objects that AktivirajWatchOut shows; text colours and contents are left
    /// as they are.
    /// </summary>
    public void DeaktivirajWatchOut()
    {
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the panel and all ten texts to transparent black, the same state a fade-in produces at
    /// time zero.
    /// </summary>
    public void ZatamniWatchOut()
    {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].GetComponent<Text>().color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }
    /// <summary>
    /// Advances only the arrow bob, with the same formula as the fades, for frames between fade-in
    /// and fade-out.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica += Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = 889.0f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

    }


    /// <summary>
    /// Hover check for the relaxed-mode OK button. A hit swaps in the second mustraRelaxedModeOK
    /// sprite and returns true; anything else returns false.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
        bool mouseOver = false;

        if (relaxedModeOK == pogodjeniObjekat)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }

        return mouseOver;

    }

    /// <summary>
    /// Restores the first mustraRelaxedModeOK sprite without checking what is under the pointer.
    /// </summary>
    public void MouseNotOverRelaxedMode()
    {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the clicked object is the relaxed-mode OK button, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
        int pritisnutoDugmeRelaxedMode = 0;

        if (relaxedModeOK == pogodjeniObjekat)
        {
            pritisnutoDugmeRelaxedMode = 1;
        }

        return pritisnutoDugmeRelaxedMode;
    }

    /// <summary>
    /// The relaxed-mode fade measures from this timer, so it must be zeroed before the fade starts.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0.0f;
    }
    /// <summary>
    /// Relaxed-mode fade-in with the same 0.25 s ramp and return rule as the watch-out one, but
    /// with no arrow. It also tints every Image found under slikaZaLevelTimedRelaxedMode.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool postignutZadatiAlpha = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;

        float colorAndAlpha = (timeOfAnimationRelaxedMode / 0.25f);  //Ovde menjas intenzitet fejdovanja

        if (colorAndAlpha > 1.0f)
        {
            colorAndAlpha = 1.0f;
        }

        float alpha = colorAndAlpha;


        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            postignutZadatiAlpha = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);
        // The Image list is fetched again on each call and stored in the images field, so it
        // reflects the children present on that call.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

        foreach (Image image in images)
        {
            image.color = new Color(colorAndAlpha, colorAndAlpha, colorAndAlpha, alpha);
        }


        float r = zavrsniColorNaslov.r * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
        float g = zavrsniColorNaslov.g * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
        float b = zavrsniColorNaslov.b * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
        float a = zavrsniColorNaslov.a * alpha;        //fejdovanje ovog texta se vrsi od 0 do 1


        textUMeniju[0].GetComponent<Text>().color = new Color(r, g, b, a);	//Ovo je kolor samo za naslov

        for (int i = 1; i < 10; i++)		//Pocinjem od 1 (ostavljam naslov kojim cu drugacije upravljati)
        {
            r = zavrsniKolorText.r * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
            g = zavrsniKolorText.g * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
            b = zavrsniKolorText.b * colorAndAlpha;        //fejdovanje ovog texta se vrsi od 0 do 1
            a = zavrsniKolorText.a * alpha;        //fejdovanje ovog texta se vrsi od 0 do 1

            textUMeniju[i].GetComponent<Text>().color = new Color(r, g, b, a);
        }

        return postignutZadatiAlpha;
    }
}
