/*
 * Runs the level-completed score tally and the watch-out overlay for MiniGame01.
 * LevelFinishedAnimirajPrebacivanjePoena uses Time.deltaTime and is meant to run each frame. It
 * drains the shown score, and in timed mode the remaining time, into a level total through a delay
 * queue. Meanwhile it flies small stars from the labels and pops up to three big stars as
 * thresholds are crossed. The overlay is filled by AktivirajWatchOut, blanked by ZatamniWatchOut
 * and faded in or out on a shared timer reset by SetTimeOfAnimationWatchOutToZero, with hover and
 * press helpers comparing the hit object to the OK button.
 */
using UnityEngine;



using UnityEngine.UI;
using System;



public partial class MiniGame01 : MonoBehaviour {



    /// <summary>
    /// Advances the level-completed tally by the time gathered since its last step and returns true
    /// only when nothing is left to animate, so callers keep calling it until true. Score points go
    /// first; once the score reads zero in timed mode, remaining seconds are converted. Each chunk
    /// is queued and credited to the level total only after the small star carrying it has had time
    /// to fly.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {



        // retVal stays false on frames that fall below the 0.01 s step, so a short frame never
        // reports completion.
        bool retVal = false;


        // Frame time is accumulated rather than used directly; frames shorter than 0.01 s add up
        // until the step below runs, and the accumulator is zeroed at the end of that step.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena + Time.deltaTime;
        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= 0.01f)
        {

            // Score drains at 4000 points per second of gathered time: after 0.02 s the chunk is
            // (int)(4000 * 0.02) = 80 points, capped at what the score label still shows so it
            // never goes negative.
            int brojPoenaKojiPrebacujemoUoOvomFrame = (int)(4000f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
            if (brojPoenaKojiPrebacujemoUoOvomFrame > brojPoenaKojiSePrikazujuUScore)
            {
                brojPoenaKojiPrebacujemoUoOvomFrame = brojPoenaKojiSePrikazujuUScore;
            }
            brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaKojiPrebacujemoUoOvomFrame;
            // ukupanPrebaceniBrojPoena counts everything moved so far, including converted
            // seconds, and is what picks a star's landing spot further down.
            ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemoUoOvomFrame;

            if (brojPoenaKojiPrebacujemoUoOvomFrame > 0)
            {
                // The chunk waits one full star flight plus this step's time; the countdown loop
                // below subtracts this step at once, so the net delay equals the flight time. Each
                // queued chunk takes the next slot at indexZaCekanje.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUoOvomFrame;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje ++;
            }
            else if (currentPlayerTimedRelaxedMode == 0)
            {

                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                // Time drains at 400 seconds per second of gathered time, e.g. 0.02 s moves
                // (int)(400 * 0.02) = 8 seconds, capped at the seconds still shown.
                int brojSekundiKojePreostajuKojePrebacujemoUoOvomFrame = (int)(400f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                if (brojSekundiKojePreostajuKojePrebacujemoUoOvomFrame > vremeKojeSePrikazujeUTime)
                {
                    brojSekundiKojePreostajuKojePrebacujemoUoOvomFrame = vremeKojeSePrikazujeUTime;
                }
                vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiKojePreostajuKojePrebacujemoUoOvomFrame;
                if (vremeKojeSePrikazujeUTime > 0)
                {
                    // Converted seconds are worth BROJ_POENA_ZA_JEDNU_SEKUNDU each, so 8 seconds
                    // put eight times that value into the queue.
                    brojPoenaKojiPrebacujemoUoOvomFrame = brojSekundiKojePreostajuKojePrebacujemoUoOvomFrame * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                    ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemoUoOvomFrame;

                    brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUoOvomFrame;
                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje++;
                }
            }

            // Counts down every pending chunk; when its wait drops below zero the slot is cleared
            // and its points are added to the level-completed total, which is the value the big
            // stars react to.
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (vremeCekanjaZaPrikazPoena[i] < 0)
                    {
                        vremeCekanjaZaPrikazPoena[i] = 0;
                        uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                        brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
                        brojPoenaKojiPrebacujemoUFrame[i] = 0;

                        


                    }
                }
            }


            // A small star is released at most every 0.1 s, from the score label while it still
            // holds points, otherwise from the time label in timed mode while seconds remain.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

            if (brojPoenaKojiSePrikazujuUScore > 0)
            {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
                {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;


                    // The score star index is advanced before use, so the first star released
                    // takes the slot after the starting value.
                    indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;

                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
                    // Landing spot depends on the points moved so far: up to the one-star
                    // threshold (-170, -40), above it up to the two-star threshold (0, 0), beyond
                    // that (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40).
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = -170f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }

                }
            }
            else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0)
            {
            
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
                {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

                    // Unlike the score stars, a time star uses the current index and advances it
                    // afterwards.
                    animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                    zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = -170f;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                    }

                    indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;

                }
            }



            // Moves every active score star; once its flight time passes
            // UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME the star is hidden and its slot
            // freed for reuse.
            for (int iiii = 0; iiii < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; iiii++)
            {
                if (animacijaUTokuScoreLevelCompleted[iiii] == true)
                {

                    timeOfAnimationZvezdicaIzScore[iiii] = timeOfAnimationZvezdicaIzScore[iiii] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (timeOfAnimationZvezdicaIzScore[iiii] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuScoreLevelCompleted[iiii] = false;
                        timeOfAnimationZvezdicaIzScore[iiii] = 0;
                        zvezdicaScore[iiii].SetActive(false);

                    }
                    else
                    {
                        // The sideways bulge follows half a sine wave over the flight, peaking
                        // mid-flight and near zero at the end; it is subtracted from the straight
                        // X path, so score stars bow toward negative X.
                        float trenutnaAmplitudaPutanjeZvezdiceIzScoreX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        // X moves from the start coordinate toward the landing X in proportion to
                        // elapsed time over flight time; at half time it sits halfway along, less
                        // half the bulge.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[iiii] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-trenutnaAmplitudaPutanjeZvezdiceIzScoreX + krajnjaPozicijaZvezdiceIzScoreKoordinataX[iiii] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                        // Y runs linearly from 544 down or up to the landing Y over the flight.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[iiii] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[iiii] - 544f) * timeOfAnimationZvezdicaIzScore[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;



                        zvezdicaScore[iiii].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[iiii], trenutnaPozicijaZvezdiceIzScoreKoordinataY[iiii], 0);

                        // Alpha falls linearly from 1 to 0.5 across the flight, e.g. 0.75 at half
                        // time.
                        alphaZvezdiceIzScore[iiii] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzScore[iiii] < 0.0f)
                        {
                            alphaZvezdiceIzScore[iiii] = 0.0f;
                        }

                        zvezdicaScore[iiii].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[iiii]);
                    }

                }
            }

            // Same flight for time stars, but starting from X 889 with the bulge added, so they
            // bow toward positive X.
            for (int iiii = 0; iiii < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; iiii++)
            {
                if (animacijaUTokuTimeLevelCompleted[iiii] == true)
                {

                    timeOfAnimationZvezdicaIzTime[iiii] = timeOfAnimationZvezdicaIzTime[iiii] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (timeOfAnimationZvezdicaIzTime[iiii] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuTimeLevelCompleted[iiii] = false;
                        timeOfAnimationZvezdicaIzTime[iiii] = 0;
                        zvezdicaTime[iiii].SetActive(false);

                    }
                    else
                    {
                        float trenutnaAmplitudaPutanjeZvezdiceIzTimeX = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[iiii] = 889f + (trenutnaAmplitudaPutanjeZvezdiceIzTimeX + krajnjaPozicijaZvezdiceIzTimeKoordinataX[iiii] - 889f) * timeOfAnimationZvezdicaIzTime[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[iiii] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[iiii] - 544f) * timeOfAnimationZvezdicaIzTime[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;


                        zvezdicaTime[iiii].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[iiii], trenutnaPozicijaZvezdiceIzTimeKoordinataY[iiii], 0);

                        alphaZvezdiceIzTime[iiii] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[iiii] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzTime[iiii] < 0.0f)
                        {
                            alphaZvezdiceIzTime[iiii] = 0.0f;
                        }

                        zvezdicaTime[iiii].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[iiii]);
                    }

                }
            }


            // cekamoPrikazPoena becomes true if any queued chunk is still waiting to be credited.
            cekamoPrikazPoena = false;
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    cekamoPrikazPoena = true;
                }
            }

           if (cekamoPrikazPoena == false)
            {
               // With no chunk pending, the shown total is replaced by the sum of the relaxed-mode
               // and timed-mode totals.
               brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }

            

            // Each big star starts once, when the level total first reaches its threshold;
            // postavljena marks it finished and animiranje keeps a running animation from
            // restarting. brojZvezdica records the highest star started.
            if (postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
            {
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);
                timeOfAnimationZvezdica1 = 0;
                sizeZvezdice1 = 0;
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;
            }
            if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
            {
                // Over 0.5 s the star grows from 0 to UVECANJE_ZVEZDICE123 while alpha rises from
                // 0.5 to 1; at 0.25 s size is half the target and alpha 0.75. Past 0.5 s it snaps
                // to final values and is marked placed.
                timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica1 <= 0.5f)
                {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
                    {
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    }


                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
                    if (alphaZvezdice1 > 1.0f)
                    {
                        alphaZvezdice1 = 1.0f;
                    }
                }
                else
                {
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1;
                    animiranjeZvezdice1UToku = false;
                }

                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
            }

            // The second big star repeats the first one's grow-and-fade, keyed to the two-star
            // threshold.
            if (postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
            {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);
                timeOfAnimationZvezdica2 = 0;
                sizeZvezdice2 = 0;
                alphaZvezdice2 = 0.5f;
                animiranjeZvezdice2UToku = true;
            }
            if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true)
            {
                timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica2 <= 0.5f)
                {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
                    if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
                    {
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    }


                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
                    if (alphaZvezdice2 > 1.0f)
                    {
                        alphaZvezdice2 = 1.0f;
                    }
                }
                else
                {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1;
                    animiranjeZvezdice2UToku = false;
                }

                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
            }

            // The third big star follows the same pattern with the three-star threshold.
            if (postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
            {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);
                timeOfAnimationZvezdica3 = 0;
                sizeZvezdice3 = 0;
                alphaZvezdice3 = 0.5f;
                animiranjeZvezdice3UToku = true;
            }
            if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true)
            {
                timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica3 <= 0.5f)
                {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
                    if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
                    {
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    }


                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
                    if (alphaZvezdice3 > 1.0f)
                    {
                        alphaZvezdice3 = 1.0f;
                    }
                }
                else
                {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1;
                    animiranjeZvezdice3UToku = false;
                }

                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
            }



            
            // These two flags report whether any small star is still flying; together with the
            // queue flag and the big-star flags they decide the return value.
            animiranjeUTokuIzScore = false;
            for (int iiii = 0; iiii < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; iiii++)
            {

                

                if (animacijaUTokuScoreLevelCompleted[iiii] == true)
                {
                    animiranjeUTokuIzScore = true;
                }
            }
            
            animiranjeUTokuIzTime = false;
            for (int iiii = 0; iiii < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; iiii++)
            {
                if (animacijaUTokuTimeLevelCompleted[iiii] == true)
                {
                    animiranjeUTokuIzTime = true;
                }
            }

            // Labels are refreshed on every step, and the Lokalizuj methods receive the same
            // numbers right after the plain text is assigned.
            textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
            textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
            // Remaining seconds are split into two-digit minutes and seconds: 125 gives 2 minutes
            // and 5 seconds, shown as 02:05 after the stringTimeDveTacke prefix.
            int minutiKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime / 60;
            int sekundiKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime % 60;
            int prvaCifraSekundi = sekundiKojeSePrikazujeUTime % 10;
            int drugaCifraSekundi = sekundiKojeSePrikazujeUTime / 10;
            int prvaCifraMinuta = minutiKojeSePrikazujeUTime % 10;
            int drugaCifraMinuta = minutiKojeSePrikazujeUTime / 10;
            // The time label is only rewritten in timed mode.
            if (currentPlayerTimedRelaxedMode == 0)
            {
                textTime.text = stringTimeDveTacke + System.Convert.ToString(drugaCifraMinuta) + System.Convert.ToString(prvaCifraMinuta) + ":" + System.Convert.ToString(drugaCifraSekundi) + System.Convert.ToString(prvaCifraSekundi);
            }
           

            // Completion needs an empty queue and no star animation of any kind; only then are the
            // final points and star count copied into currentPlayerBrojPoena and
            // currentPlayerOsvojenBrojZvezdica.
            if (cekamoPrikazPoena == false && animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false)
            {
                retVal = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;


            }
            else
            {
                retVal = false;
            }



            // Zeroing here makes the next step count fresh frame time only.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
        }

        return retVal;
    }



    /// <summary>
    /// Clears big-star state so the thresholds can fire again; call it before a new level-completed
    /// run, since a star whose postavljena flag is true never retriggers. Size and alpha set here
    /// are overwritten with 0 and 0.5 when a star starts.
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
        sizeZvezdice1 = 1.0f;
        sizeZvezdice2 = 1.0f;
        sizeZvezdice3 = 1.0f;
        alphaZvezdice1 = 1.0f;
        alphaZvezdice2 = 1.0f;
        alphaZvezdice3 = 1.0f;
    }


    /// <summary>
    /// Hover check: if the hit object is the watch-out OK button, its sprite is swapped to the one
    /// from the second entry of mustraWatchOutOK and true is returned; otherwise nothing changes.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
    {
        bool retVal = false;


        if (watchOutOK == pogodjeniObjekat)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].gameObject.GetComponent<SpriteRenderer>().sprite;

            retVal = true;
        }
        return retVal;
    }
    /// <summary>
    /// Restores the OK button to the sprite of the first pattern entry; pairs with
    /// MouseOverWatchOut when the pointer leaves.
    /// </summary>
    public void MouseNotOverWatchOut()
    {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].gameObject.GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when the pressed object is the watch-out OK button, 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
    {
        int retVal = 0;
        if (watchOutOK == pogodjeniObjekat)
        {
            retVal = 1;
        }
        return retVal;
    }
    /// <summary>
    /// Fade-in and fade-out both read timeOfAnimationWatchOut, so it must be zeroed before each of
    /// them starts.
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
    /// Fades the overlay in over 0.25 s: alpha and brightness both equal elapsed time over 0.25
    /// clamped to 1, e.g. 0.4 at 0.1 s, so everything rises from transparent black. Returns true
    /// once elapsed time passes 0.25 s.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

        float alpha = timeOfAnimationWatchOut / 0.25f;
        if (alpha > 1.0f)
        {
            alpha = 1.0f;
        }
        float zatamnjenje = alpha;

        if (timeOfAnimationWatchOut > 0.25f)
        {
            retVal = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, alpha);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, alpha);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, alpha);
        trenutnaPozicijaXWatchOutStrelica = 889f;
        // The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y, one cycle about
        // every 0.63 s (2π / 10).
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

        // Title text at entry 0 and body texts at entries 1 to 9 are scaled toward the caller's
        // final colors by the same factor as the sprites.
        float r = zavrsniColorNaslov.r * zatamnjenje;
        float g = zavrsniColorNaslov.g * zatamnjenje;
        float b = zavrsniColorNaslov.b * zatamnjenje;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);
        for (int iii = 1; iii < 10; iii++)
        {
            r = zavrsniKolorText.r * zatamnjenje;
            g = zavrsniKolorText.g * zatamnjenje;
            b = zavrsniKolorText.b * zatamnjenje;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[iii].color = new Color(r, g, b, a);
        }
        
        return retVal;

    }


    /// <summary>
    /// Mirror of the fade-in: alpha and brightness fall as 1 minus elapsed time over 0.25, e.g. 0.6
    /// at 0.1 s, reaching transparent black and returning true after 0.25 s.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;

        timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

        float alpha = 1.0f - (timeOfAnimationWatchOut / 0.25f);
        if (alpha < 0)
        {
            alpha = 0.0f;
        }
        float zatamnjenje = alpha;

        if (timeOfAnimationWatchOut > 0.25f)
        {
            retVal = true;
        }

        

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, alpha);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, alpha);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(zatamnjenje, zatamnjenje, zatamnjenje, alpha);
        trenutnaPozicijaXWatchOutStrelica = 889f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

        float r = zavrsniColorNaslov.r * zatamnjenje;
        float g = zavrsniColorNaslov.g * zatamnjenje;
        float b = zavrsniColorNaslov.b * zatamnjenje;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);
        for (int iii = 1; iii < 10; iii++)
        {
            r = zavrsniKolorText.r * zatamnjenje;
            g = zavrsniKolorText.g * zatamnjenje;
            b = zavrsniKolorText.b * zatamnjenje;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[iii].color = new Color(r, g, b, a);
        }


        return retVal;

    }

    /// <summary>
    /// Shows the overlay objects and fills textUMeniju from stringoviZaWatchOut, which needs at
    /// least ten entries; entry 0 gets the title font size, the rest the body size.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);


        for (int iii = 0; iii < 10; iii++) //10 str ima meni iaz svaki level
        {


            textUMeniju[iii].text = stringoviZaWatchOut[iii];
            if (iii == 0)
            {
                textUMeniju[iii].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[iii].fontSize = fontSizeText;
            }

        }



        // Only the title and the next three lines are placed at X 657; entries 4 to 9 are set to
        // the local origin.
        textUMeniju[0].gameObject.transform.localPosition = new Vector3(657, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju[1].gameObject.transform.localPosition = new Vector3(657, 140f, 1.0f);
        textUMeniju[2].gameObject.transform.localPosition = new Vector3(657, 60f, 1.0f);
        textUMeniju[3].gameObject.transform.localPosition = new Vector3(657, 0f, 1.0f);
        textUMeniju[4].gameObject.transform.localPosition = new Vector3(0f, 0f, 1.0f);
        textUMeniju[5].gameObject.transform.localPosition = new Vector3(0f, 0f, 1.0f);
        textUMeniju[6].gameObject.transform.localPosition = new Vector3(0f, 0f, 1.0f);
        textUMeniju[7].gameObject.transform.localPosition = new Vector3(0f, 0f, 1.0f);
        textUMeniju[8].gameObject.transform.localPosition = new Vector3(0f, 0f, 1.0f);
        textUMeniju[9].gameObject.transform.localPosition = new Vector3(0f, 0f, 1.0f);


    }


    /// <summary>
    /// Hides the same four objects that AktivirajWatchOut shows.
    /// </summary>
    public void DeaktivirajWatchOut()
    {
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);

    }

    /// <summary>
    /// Sets every overlay sprite and text to fully transparent black, the same state the fade-in
    /// starts from at zero time.
    /// </summary>
    public void ZatamniWatchOut()
    {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0.0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0.0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0.0f);


        textUMeniju[0].color = new Color(0, 0, 0, 0);
        textUMeniju[1].color = new Color(0, 0, 0, 0);
        textUMeniju[2].color = new Color(0, 0, 0, 0);
        textUMeniju[3].color = new Color(0, 0, 0, 0);
        textUMeniju[4].color = new Color(0, 0, 0, 0);
        textUMeniju[5].color = new Color(0, 0, 0, 0);
        textUMeniju[6].color = new Color(0, 0, 0, 0);
        textUMeniju[7].color = new Color(0, 0, 0, 0);
        textUMeniju[8].color = new Color(0, 0, 0, 0);
        textUMeniju[9].color = new Color(0, 0, 0, 0);

    }



    /// <summary>
    /// Keeps the arrow bobbing while the overlay is shown between fades; it shares
    /// timeOfAnimationStrelica with the fade methods so the motion continues without a jump.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = 889f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);

    }




    /// <summary>
    /// Same hover swap as for the watch-out button, using relaxedModeOK and mustraRelaxedModeOK.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
        bool retVal = false;

        if (relaxedModeOK == pogodjeniObjekat)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].gameObject.GetComponent<SpriteRenderer>().sprite;

            retVal = true;
        }
        return retVal;
    }
    public void MouseNotOverRelaxedMode()
    {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].gameObject.GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when the pressed object is relaxedModeOK, 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
        int retVal = 0;
        if (relaxedModeOK == pogodjeniObjekat)
        {
            retVal = 1;
        }
        return retVal;
    }
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0;
    }
}
