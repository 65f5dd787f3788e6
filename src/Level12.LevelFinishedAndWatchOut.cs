/*
 * Runs the end-of-level score tally and the Watch Out panel for this level. Each throttled step
 * moves points off the displayed score into a delay queue, and in Timed mode also converts
 * leftover seconds at 15 points each. Queued points credit the level-completed total about 1.5 s
 * later. Small stars fly from the score and time displays toward the big-star slot that matches
 * the running total, and the three big stars grow in as their point thresholds are reached. The
 * method returns true once every queue slot and animation has drained. The Watch Out half swaps
 * the OK button sprite on hover, reports presses, and fades the panel in or out over 0.25 s with a
 * bobbing arrow, always mirroring each change onto a hidden-location copy.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour{       

    //Level Completed Mode
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        // Stays false on frames skipped by the throttle below, so callers keep calling until a
        // processed step finds nothing left to animate.
        bool relaxedModeZavrseno = false;
           
        // Frame time accumulates until it reaches the minimum step, and then the whole accumulated
        // span is processed at once. It is zeroed only at the end of a processed step, so no
        // elapsed time is lost between steps.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
        {
            // Score drains at 4000 points per second of accumulated time; for example, a 0.02 s
            // step moves (int)80 = 80 points.
            int brojPoenaKojiPrebacujemoUOvomFrame = (int)(4000.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

            //Provera da se ne prebaci vise poena u OVAJ frame nego sto ih ima
            if (brojPoenaKojiPrebacujemoUOvomFrame > brojPoenaKojiSePrikazujuUScore)
            {
                // Clamping keeps the displayed score from going negative on the final step, when
                // fewer points remain than the rate would move.
                brojPoenaKojiPrebacujemoUOvomFrame = brojPoenaKojiSePrikazujuUScore;
            }
            // The points leave the displayed score now, but reach the level-completed total only
            // when their queue slot expires.
            brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiPrebacujemoUOvomFrame;
            // The running transferred total, not the credited total, decides which big-star slot
            // each newly launched small star flies to.
            ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacujemoUOvomFrame;

            // Leftover time is converted only after the score has fully drained, because this
            // branch runs only when no points moved this step.
            if (brojPoenaKojiPrebacujemoUOvomFrame > 0)
            {
                // The 1.5 s wait has the current step time added because the countdown loop below
                // subtracts that same step time in this same call, so the net delay is 1.5 s.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                // Each queue slot holds one step's worth of points until its countdown expires.
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUOvomFrame;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                // Slots are used in order, one per step that moved points or seconds.
                indexZaCekanje++;
            }
            else if (currentPlayerTimedRelaxedMode == 0) //Dodatni poeni za preostalo vreme u Timed mode
            {
                // The delay is set on the current slot before it is known whether any seconds will
                // be queued there.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                // Time drains at 400 seconds per second of accumulated time; for example, a 0.02 s
                // step moves 8 seconds.
                int brojSekundiKojiPrebacujemoUOvomFrame = (int)(400.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                //Provera da se ne prebaci vise vremena u OVAJ frame nego sto ga ima
                if (brojSekundiKojiPrebacujemoUOvomFrame > vremeKojeSePrikazujeUTime)
                {
                    // Clamping keeps the displayed time at zero or above.
                    brojSekundiKojiPrebacujemoUOvomFrame = vremeKojeSePrikazujeUTime;
                }
                //Prebacujem u frame spreman za overlappovanje
                vremeKojeSePrikazujeUTime -= brojSekundiKojiPrebacujemoUOvomFrame;

                // Points are queued only while time still remains after this subtraction; when it
                // reaches zero, the slot is not marked and the index is not advanced.
                if (vremeKojeSePrikazujeUTime <= 0)
                {
                }
                else
                {
                    // Continuing the example, 8 seconds times 15 gives 120 points, which are added
                    // to the transferred total and to the queue slot.
                    brojPoenaKojiPrebacujemoUOvomFrame = brojSekundiKojiPrebacujemoUOvomFrame * 15; //Sekund za 15 poena
                    ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacujemoUOvomFrame;

                    brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUOvomFrame;
                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje++;
                }
            }

            // Counts down every active slot by the step time; an expired slot adds its points to
            // the level-completed total and is freed.
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    // The strict check means a slot whose wait hits exactly 0.0 pays out one step
                    // later.
                    if (vremeCekanjaZaPrikazPoena[i] < 0.0f)
                    {
                        vremeCekanjaZaPrikazPoena[i] = 0.0f;
                        uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                        brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
                        brojPoenaKojiPrebacujemoUFrame[i] = 0;
                    }
                }
            }
  
            //Create new star
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
            // While score remains, a star is launched from the score display at most every 0.1 s.
            // The shared launch timer keeps counting down on every step, even when no star is due.
            if (brojPoenaKojiSePrikazujuUScore > 0)
            {
                // The timer is reset to 0.1 rather than decreased by 0.1, so at most one star is
                // launched per step, even after a long step.
                if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
                {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                    // The index is advanced before use, so it names the star just launched.
                    indexPoslednjeIspusteneZvezdiceScore += 1;
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    // Star coordinates are local positions relative to the screen middle.
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true); 
                    //Start positions are relative to the middle of the screen 
                    //*** Set FINAL position ***
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        // Up to the one-star threshold, the star flies to the first big-star slot.
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X; 
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                 
                    }
                    // Between the one-star and two-star thresholds, the star flies to the centre
                    // slot at (0, 0).
                    if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f; 
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                    }
                    // Above the two-star threshold, the star flies to the third slot, at the same
                    // height as the first.
                    if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X; 
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                    }
                }
            }
            else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)
            {
                //Create star from Time
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                // Time stars use the index first and advance it afterwards, the reverse of score
                // stars.
                animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                //Start positions are relative to the middle of the screen 
                //*** Set FINAL position ***                
                if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                {
                    // The target slot is chosen from the transferred total exactly as for score
                    // stars, so stars launched during time conversion can reach the higher slots.
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X; 
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                                
                }
                if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f; 
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                }
                if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                {
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X; 
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                }

                // Advancing after use leaves the index pointing at the next free time star.
                indexPoslednjeIspusteneZvezdiceTime += 1;
            }
            
            //Animate stars
            //Animate star from Score          
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            {
                // Each star takes 1.5 s. Progress p = t / 1.5 runs from 0 to 1 and drives both
                // position and alpha.
                if (animacijaUTokuScoreLevelCompleted[i])
                {
                    timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    // Once past 1.5 s, the star is hidden and its slot is reset so a later launch
                    // can reuse it.
                    if (timeOfAnimationZvezdicaIzScore[i] > 1.5f)
                    {
                        //Deanimiraj zvezdu
                        animacijaUTokuScoreLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzScore[i] = 0.0f;
                        zvezdicaScore[i].SetActive(false);
                    }
                    else
                    {   //Animiraj   
                        // Sine over half a period adds a sideways bow that is zero at both ends
                        // and peaks near the middle. At t = 0.75, p = 0.5 and the offset is about
                        // the full amplitude.
                        float OFFSETKoordinataXkojiSeDodaje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.1400f * timeOfAnimationZvezdicaIzScore[i] / 1.5f);
                        // X moves linearly from the score start toward the target while the bow is
                        // subtracted, so score stars curve one way. At p = 0.5, x = start + (end -
                        // start - A) * 0.5, where A is the amplitude.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-OFFSETKoordinataXkojiSeDodaje + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
                        // Y moves linearly from 544 down to the target height.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
                        zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0.0f);

                        //Animate star Alpha                
                        alphaZvezdiceIzScore[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / 1.5f;
                        if (alphaZvezdiceIzScore[i] < 0.0f)
                        {
                            alphaZvezdiceIzScore[i] = 0.0f;
                        }
                        // Colour stays white, so only the transparency changes.
                        zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i]);
                    }
                }
            }
            
            //Animate star from Time   
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            {
                if (animacijaUTokuTimeLevelCompleted[i])
                {
                    // Time stars follow the same 1.5 s timeline as score stars.
                    timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzTime[i] > 1.5f)
                    {
                        //Deanimiraj zvezdu
                        animacijaUTokuTimeLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzTime[i] = 0.0f;
                        zvezdicaTime[i].SetActive(false);
                    }
                    else
                    {   //Animiraj   
                        // The bow formula is the same as for score stars; only its sign differs
                        // below.
                        float OFFSETKoordinataXkojiSeDodaje = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.1400f * timeOfAnimationZvezdicaIzTime[i] / 1.5f);
                        // Time stars start at x = 697 and add the bow instead of subtracting it,
                        // so their arc mirrors the score stars' arc.
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f + (OFFSETKoordinataXkojiSeDodaje + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697.0f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544.0f) * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
                        zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);

                        //Animate star Alpha                
                        alphaZvezdiceIzTime[i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / 1.5f;
                        if (alphaZvezdiceIzTime[i] < 0.0f)
                        {
                            alphaZvezdiceIzTime[i] = 0.0f;
                        }
                        zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i]);
                    }
                }
            }
          

            // Recomputed on every processed step: the flag is true if any delay slot is still
            // counting down.
            cekamoPrikazPoena = false;
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    cekamoPrikazPoena = true;
                }
            }
            if (!cekamoPrikazPoena)
            {
                // Once nothing is pending, the credited total is overwritten with the sum of the
                // two per-mode totals, so the shown final value comes from those fields rather
                // than from the queue sum.
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }
      
            // A big star starts only when its threshold is met, it is not yet placed, and it is
            // not already animating, so each star plays once until the reset method clears the
            // flags.
            if (postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
            {
                // The star count is set when an animation starts, so crossing several thresholds
                // on one step leaves the highest count.
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);
                timeOfAnimationZvezdica1 = 0.0f;
                sizeZvezdice1 = 0.0f;
                // Each big star starts fully shrunk at half transparency.
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;
            }         
    
            // Growth lasts 0.5 s: scale rises linearly from 0 to full and alpha from 0.5 to 1. At
            // t = 0.25, scale is half and alpha is 0.75.
            if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
            {
                timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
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
                    // After 0.5 s, the star snaps to full scale and opacity, is marked placed, and
                    // is excluded from further updates.
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1.0f;
                    animiranjeZvezdice1UToku = false;
                }
                // Colour and scale are written on the snapping step too, so the final values
                // always reach the renderer.
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1.0f);
            }
           
            // Same start rule as the first star, using the two-star threshold.
            if (postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
            {                
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);             
                timeOfAnimationZvezdica2 = 0.0f;
                sizeZvezdice2 = 0.0f;
                alphaZvezdice2 = 0.5f;
                animiranjeZvezdice2UToku = true;
            }

            // Same 0.5 s grow-in as the first star.
            if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true)
            {
                timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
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
                    alphaZvezdice2 = 1.0f;
                    animiranjeZvezdice2UToku = false;
                }
                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1.0f);
            }
    
            // Same start rule, using the three-star threshold.
            if (postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
            {                
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);                
                timeOfAnimationZvezdica3 = 0.0f;
                sizeZvezdice3 = 0.0f;
                alphaZvezdice3 = 0.5f;
                animiranjeZvezdice3UToku = true;                
            }
 
            // Same 0.5 s grow-in as the first two stars.
            if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true)
            {
                timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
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
                    alphaZvezdice3 = 1.0f;
                    animiranjeZvezdice3UToku = false;
                }
                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1.0f);
            }

            // Set if any score star is still in flight.
            animiranjeUTokuIzScore = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            {
                if (animacijaUTokuScoreLevelCompleted[i])
                {
                    animiranjeUTokuIzScore = true;
                }
            }
            // Set if any time star is still in flight.
            animiranjeUTokuIzTime = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            {
                if (animacijaUTokuTimeLevelCompleted[i])
                {
                    animiranjeUTokuIzTime = true;
                }
            }
           
            // The score text is written as a plain number first, and then handed to the
            // localisation helper with the same value.
            textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
           
            // The level-completed text shows only credited points, so it lags behind the score
            // drain by the 1.5 s queue delay.
            textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
    
            // vremeKojeSePrikazujeUTime is split by 60. The quotient is shown before the colon and
            // the remainder after it, each split into a
            // tens digit and a ones digit.
            int vremeKojeSePrikazujeUTimeUSekundama = vremeKojeSePrikazujeUTime / 60;
            // Example: a value of 125 splits into 125 / 60 = 2 and a remainder of 125 - 120 = 5.
            int decimalnaVredKojaOstajeUDecimalama = (vremeKojeSePrikazujeUTime - vremeKojeSePrikazujeUTimeUSekundama*60);
            // Each part is split into tens and ones digits. The remainder 5 gives 0 and 5, and the
            // quotient 2 gives 0 and 2.
            int jedinicaDec = decimalnaVredKojaOstajeUDecimalama % 10;
            int desetkaDec = decimalnaVredKojaOstajeUDecimalama / 10;
            int jedinicaSek = vremeKojeSePrikazujeUTimeUSekundama%10;
            int desetkaSek = vremeKojeSePrikazujeUTimeUSekundama / 10;
            // The time text is rewritten only in Timed mode, which is mode value 0.
            if (currentPlayerTimedRelaxedMode == 0)
            {
                // Continuing the example, the text reads the prefix string followed by 02:05. A
                // quotient of 100 or more would print a tens digit above 9.
                textTime.text = stringTimeDveTacke + System.Convert.ToString(desetkaSek) + System.Convert.ToString(jedinicaSek) + ":" + System.Convert.ToString(desetkaDec) + System.Convert.ToString(jedinicaDec);
            }

            // Finished only when no star is in flight, no points are queued, and no big star is
            // growing. At that point, the final points and star count are stored as the player's
            // result.
            if(animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false)
            {
                relaxedModeZavrseno = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }
            else
            {
                relaxedModeZavrseno = false;
            }

            // Zeroing the accumulator begins the next throttle interval.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        }
        
        return relaxedModeZavrseno;
    }
    
    /// <summary>
    /// Clears the placed and animating flags, so the big stars can play again on the next tally.
    /// Sizes and alphas are reset to full, but a star that starts animating resets itself to scale
    /// 0 and alpha 0.5.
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
        
    //WATCH OUT
    public bool MouseOverWatchOut(UnityEngine.GameObject pogodjeniObjekat)
    {
        // True only when the hit object is the OK button or its hidden-location copy.
        bool overOK = false;
        //Watch Out
        //OK
        if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) //Animiraj SAMO tekuci objekat tastera
        {
            // Both the visible and hidden copies take the sprite from pattern entry 1, so they
            // always match. Nothing is reverted here when another object is hit.
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            overOK = true;
        }
        return overOK;
    }

    /// <summary>
    /// Restores both copies of the OK button to the pattern entry 0 sprite, undoing the hover look.
    /// </summary>
    public void MouseNotOverWatchOut()
    {
        //levo dole dugme WatchOut
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
        watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }


    public int PritisnutoDugmeWatchOut(UnityEngine.GameObject pogodjeniObjekat)
    {
        // 0 means no button was hit; 1 means OK, whichever of its two copies was hit.
        int pritisnutoDugme = 0;

        //Watch Out
        //levo dole dugme OK
        if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
        {
            pritisnutoDugme = 1;
        }
        return pritisnutoDugme;
    }

    /// <summary>
    /// Restarts the fade timer that both fade methods read. It should be called before each fade so
    /// the fade begins from its first value.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero()
    {
        timeOfAnimationWatchOut = 0.0f;
    }

    /// <summary>
    /// The arrow timer is kept apart from the fade timer, so the bobbing phase can be reset on its
    /// own.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero()
    {
        timeOfAnimationStrelica = 0.0f;
    } 
   
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        //Fade
        bool fadeInInitialWatchOut = false;
        // Both timers advance by the frame time on every call.
        timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;

        float alphaWatchOutObjektiWatchOut;
        float alphaWatchOutObjekti;
        // Alpha rises linearly over 0.25 s; for example, t = 0.1 gives 0.4, and values past 1 are
        // clamped.
        alphaWatchOutObjektiWatchOut = timeOfAnimationWatchOut / 0.25f; //0.0f ==> 1.0f (DEFAULT alpha space)
        if(alphaWatchOutObjektiWatchOut > 1.0f)
        {
            alphaWatchOutObjektiWatchOut = 1.0f;
        }
        alphaWatchOutObjekti = alphaWatchOutObjektiWatchOut;
        // Returns true only once the timer is strictly past 0.25 s, so the frame at full alpha is
        // drawn before completion is reported.
        if (timeOfAnimationWatchOut > 0.25f)
        {
            fadeInInitialWatchOut = true;
        }

        // The same value is used for RGB and alpha, so every panel part brightens from black as it
        // becomes opaque.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        
        // The arrow stays at x = 697 and bobs 20 units up and down; 10 radians per second gives a
        // period of about 0.63 s.
        trenutnaPozicijaXWatchOutStrelica = 697.0f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
        // The hidden copy is shifted by the hidden camera's x offset and by the hidden
        // background's final y offset, so it tracks the visible arrow.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        
        // The title colour is scaled by the fade value per channel, so it reaches the given colour
        // exactly at full fade.
        float watchOutTextColorR = zavrsniColorNaslov.r * alphaWatchOutObjektiWatchOut;
        float watchOutTextColorG = zavrsniColorNaslov.g * alphaWatchOutObjektiWatchOut;
        float watchOutTextColorB = zavrsniColorNaslov.b * alphaWatchOutObjektiWatchOut;
        float watchOutTextColorA = zavrsniColorNaslov.a * alphaWatchOutObjekti;
        textUMeniju[0].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA); 
        textUMenijuSkrivenaLokacija[0].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA);

        // Entries 1 through 9 use the body colour, so both text arrays need at least 10 entries.
        for (int i = 1; i < 10; i++) //Uzmi TEXT sve zajedno od 1. do 9.
        {
            watchOutTextColorR = zavrsniKolorText.r * alphaWatchOutObjektiWatchOut;
            watchOutTextColorG = zavrsniKolorText.g * alphaWatchOutObjektiWatchOut;
            watchOutTextColorB = zavrsniKolorText.b * alphaWatchOutObjektiWatchOut;
            watchOutTextColorA = zavrsniKolorText.a * alphaWatchOutObjekti;
            textUMeniju[i].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA);
            textUMenijuSkrivenaLokacija[i].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA);
        }
        return fadeInInitialWatchOut;
    }

    /// <summary>
    /// The mirror of the fade-in, with the same timing, targets and return rule.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        //Fade
        bool fadeOutInitialWatchOut = false;
        timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
        
        float alphaWatchOutObjektiWatchOut;
        float alphaWatchOutObjekti;
        // Alpha falls linearly from 1 to 0 over 0.25 s; for example, t = 0.1 gives 0.6, clamped at
        // 0.
        alphaWatchOutObjektiWatchOut = 1.0f - timeOfAnimationWatchOut / 0.25f; //DEFAULT alpha space
        if(alphaWatchOutObjektiWatchOut < 0.0f)
        {
            alphaWatchOutObjektiWatchOut = 0.0f;
        }
        alphaWatchOutObjekti = alphaWatchOutObjektiWatchOut;
        // Returns true once past 0.25 s, after the frame that drew alpha 0.
        if (timeOfAnimationWatchOut > 0.25f)
        {
            fadeOutInitialWatchOut = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjektiWatchOut, alphaWatchOutObjekti);
       
        trenutnaPozicijaXWatchOutStrelica = 697.0f;
        // The arrow keeps bobbing during the fade-out, using its own timer.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        float watchOutTextColorR = zavrsniColorNaslov.r * alphaWatchOutObjektiWatchOut;
        float watchOutTextColorG = zavrsniColorNaslov.g * alphaWatchOutObjektiWatchOut;
        float watchOutTextColorB = zavrsniColorNaslov.b * alphaWatchOutObjektiWatchOut;
        float watchOutTextColorA = zavrsniColorNaslov.a * alphaWatchOutObjekti;
        textUMeniju[0].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA);
        textUMenijuSkrivenaLokacija[0].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA);

        // The text fades with the same factor, down to fully transparent black.
        for (int i = 1; i < 10; i++) //Uzmi TEXT sve zajedno od 1. do 9.
        {
            watchOutTextColorR = zavrsniKolorText.r * alphaWatchOutObjektiWatchOut;
            watchOutTextColorG = zavrsniKolorText.g * alphaWatchOutObjektiWatchOut;
            watchOutTextColorB = zavrsniKolorText.b * alphaWatchOutObjektiWatchOut;
            watchOutTextColorA = zavrsniKolorText.a * alphaWatchOutObjekti;
            textUMeniju[i].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA);
            textUMenijuSkrivenaLokacija[i].color = new UnityEngine.Color(watchOutTextColorR, watchOutTextColorG, watchOutTextColorB, watchOutTextColorA);
        }
        return fadeOutInitialWatchOut;
    }
}
