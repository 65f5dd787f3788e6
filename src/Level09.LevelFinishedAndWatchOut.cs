/*
 * Runs the step-by-step tally shown after a level is finished, and drives a small warning overlay.
 * The tally method is called every frame and does its work in steps gated by accumulated frame
 * time. Each step moves points from the score counter into the level-completed total after a
 * delay, and in timed mode leftover time is turned into points too. Small stars fly from the score
 * and time labels toward three big stars, each big star grows once its point threshold is reached,
 * and the method returns true when nothing is still moving or waiting.
 * SetNaInicijalnoParametreVelikihZvezdica clears the big-star state before a new tally. The
 * watch-out helpers handle hover and press on the overlay's OK button and fade its parts in or out
 * over 0.25 s, each change applied to an object and to its SkrivenaLokacija copy.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level09 : MonoBehaviour
{
    // animacija prebacivanja poena u levelCompletedMenu
    // vreme se prebacuje samo u timed modu (currentPlayerTimedRelaxedMode == 0)
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        // Stays false on any call that does not reach a processing step, so the caller must keep
        // calling every frame until it returns true; the shared fields hold all progress between
        // calls.
        bool levelFuncao = false;

        // Frame time piles up here until it passes the minimum, and the whole step then uses the
        // pooled time; the accumulator is cleared only at the end of a processed step.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
        {
            // The transfer rate is 4000 points per second of pooled time; for example, 0.05 s
            // gives 200 points for this step.
            int brojPoenaKojaSePrenosUFrame = (int)(4000f * (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena));

            // Clamping means the displayed score ends at exactly 0 and never goes negative.
            if (brojPoenaKojaSePrenosUFrame > brojPoenaKojiSePrikazujuUScore)
            {
                brojPoenaKojaSePrenosUFrame = brojPoenaKojiSePrikazujuUScore;
            }

            brojPoenaKojiSePrikazujuUScore -= brojPoenaKojaSePrenosUFrame;
            ukupanPrebaceniBrojPoena += brojPoenaKojaSePrenosUFrame;

            // Each transferred chunk is queued in the next slot with its own countdown, so the
            // completed total rises in chunks that trail the score counter.
            if (brojPoenaKojaSePrenosUFrame > 0)
            {
                // The extra pooled time is removed again by the countdown loop below in this same
                // step, so the net delay is 1.5 s; with 0.05 s pooled, the slot starts at 1.55 and
                // drops to 1.5 right away.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojaSePrenosUFrame;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                // The slot index only moves forward here, so each queued chunk takes a fresh slot.
                indexZaCekanje++;
            }else{
                // Reached once a step moves no score points, which happens when the displayed
                // score is already used up; from then on, timed mode drains the time counter.
                if (currentPlayerTimedRelaxedMode == 0) {    // kada je score prebacen, nastavlja se sa prebacivanjem vremena, samo u timed modu
                    vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    // Time drains at 400 units per second of pooled time; for example, 0.05 s
                    // drains 20 units, clamped to what is left.
                    int vremeKojeSePrenosUFrame = (int)(400f * (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena));
                    if (vremeKojeSePrenosUFrame > vremeKojeSePrikazujeUTime) {
                        vremeKojeSePrenosUFrame = vremeKojeSePrikazujeUTime;
                    }
                    vremeKojeSePrikazujeUTime -= vremeKojeSePrenosUFrame;
                    // The test runs after the subtraction, so a chunk is queued only while some
                    // time is still left on the counter.
                    if (vremeKojeSePrikazujeUTime > 0) {
                        // Continuing the example, 20 units give 20 * 15 = 300 points. These points
                        // are counted in ukupanPrebaceniBrojPoena but not in the score counter.
                        brojPoenaKojaSePrenosUFrame = vremeKojeSePrenosUFrame*15;      // 15 poena za svaku jedinicu vremena
                        ukupanPrebaceniBrojPoena += brojPoenaKojaSePrenosUFrame;

                        brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojaSePrenosUFrame;
                        uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                        indexZaCekanje++;
                    }
                }
            }

            // poeni se prikazuju u levelCompleted tek kada istekne vreme cekanja
            int i;
            // Each pending slot counts down by the pooled time. When it passes below zero, its
            // points are added to the completed total and the slot is freed.
            for (i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i]) {
                    vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (vremeCekanjaZaPrikazPoena[i] < 0f) {
                        vremeCekanjaZaPrikazPoena[i] = 0f;
                        uTokuVremeZaCekanjeZaPrikazPoena[i] = false;

                        brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
                        brojPoenaKojiPrebacujemoUFrame[i] = 0;
                    }
                }
            }
            // This is a shared spawn timer for the flying stars; it runs down every step,
            // whichever counter is currently draining.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
            
            if (brojPoenaKojiSePrikazujuUScore > 0) {
                // While score points remain, a star is launched at most once every 0.1 s of pooled
                // time. The timer is reset to 0.1 rather than reduced by 0.1, so any overshoot is
                // dropped.
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                    
                    // The index is raised before use, so each new score star takes the slot after
                    // the last one. The time branch below uses its slot first and raises the index
                    // afterwards.
                    indexPoslednjeIspusteneZvezdiceScore += 1;
                    
                    // animacija zvezdica iz score-levelCompleted-Meni
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
                    
                    // The target depends on the points transferred so far. At or below the
                    // one-star threshold, the star flies to star 1's spot, 40 units lower. Up to
                    // the two-star threshold it goes to (0, 0). Above that it goes to star 3's
                    // spot, 40 units lower.
                    if (ukupanPrebaceniBrojPoena <= (BROJ_POENA_JEDNA_ZVEZDICA)) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = +0f - 40f;
                    } else
                        if ((ukupanPrebaceniBrojPoena > (BROJ_POENA_JEDNA_ZVEZDICA)) && (ukupanPrebaceniBrojPoena <= (BROJ_POENA_DVE_ZVEZDICE))) {
                            krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
                            krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = +0f;
                        } else
                            if (ukupanPrebaceniBrojPoena > (BROJ_POENA_DVE_ZVEZDICE)) {
                                krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                                krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = +0f - 40f;
                            }
                }
            }else{      
                // kada se zavrsi prebacivanje score-a, nastavlja se sa vremenom
                if (currentPlayerTimedRelaxedMode == 0) {
                    // Time stars are launched only in timed mode, after the score is used up and
                    // while time remains; they use the same 0.1 s timer and the same tier rule for
                    // picking a target.
                    if (vremeKojeSePrikazujeUTime > 0) {
                        if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f) {
                            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                            
                            // animacija zvezdica iz time-levelCompleted-Meni
                            animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                            zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                            
                            if (ukupanPrebaceniBrojPoena <= (BROJ_POENA_JEDNA_ZVEZDICA)) {
                                krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                                krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = +0f - 40f;
                            } else
                                if ((ukupanPrebaceniBrojPoena > (BROJ_POENA_JEDNA_ZVEZDICA)) && (ukupanPrebaceniBrojPoena <= (BROJ_POENA_DVE_ZVEZDICE))) {
                                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
                                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = +0f;
                                } else
                                    if (ukupanPrebaceniBrojPoena > (BROJ_POENA_DVE_ZVEZDICE)) {
                                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = +0f - 40f;
                                    }
                            indexPoslednjeIspusteneZvezdiceTime++;
                        }
                    }
                }
            }

            // animacija zvezdica iz Score-LevelCompleted-Meni
            int scoreNum;
            // Each active score star lives 1.5 s of pooled time; after that it is hidden and its
            // slot can run again.
            for (scoreNum = 0; scoreNum < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; scoreNum++) {
                if(animacijaUTokuScoreLevelCompleted[scoreNum]){
                    timeOfAnimationZvezdicaIzScore[scoreNum] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if(timeOfAnimationZvezdicaIzScore[scoreNum]>1.5f){

                        // zavrsili smo animaciju zvezdice i gasimo je
                        animacijaUTokuScoreLevelCompleted[scoreNum] = false;
                        timeOfAnimationZvezdicaIzScore[scoreNum] = 0f;

                        zvezdicaScore[scoreNum].SetActive(false);
                    }else{
                        // The sine bump peaks halfway through, at t = 0.75 s, where X = start +
                        // (end − start − amplitude) * 0.5, so the star bows sideways. At t = 1.5
                        // the sine term is near zero and X lands on the target.
                        float deltaAmplitudePath = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzScore[scoreNum]/1.5f);
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[scoreNum] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-deltaAmplitudePath + krajnjaPozicijaZvezdiceIzScoreKoordinataX[scoreNum] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)*timeOfAnimationZvezdicaIzScore[scoreNum]/1.5f;
                        // Y moves in a straight line from 544 down to the target's Y over the same
                        // 1.5 s.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[scoreNum] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[scoreNum] - (544f))*timeOfAnimationZvezdicaIzScore[scoreNum]/1.5f;

                        zvezdicaScore[scoreNum].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[scoreNum], trenutnaPozicijaZvezdiceIzScoreKoordinataY[scoreNum], 0);
                        // Alpha falls linearly from 1 to 0.5 over the star's life, so the clamp at
                        // 0 does not fire within 1.5 s.
                        alphaZvezdiceIzScore[scoreNum] = 1f - 0.5f * timeOfAnimationZvezdicaIzScore[scoreNum] / 1.5f;
                        if (alphaZvezdiceIzScore[scoreNum] < 0f) {
                            alphaZvezdiceIzScore[scoreNum] = 0f;
                        }
                        zvezdicaScore[scoreNum].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[scoreNum]);
                    }
                }
            }

            // animacija zvezdica iz Time-LevelCompleted-Meni
            int timeNum;
            for (timeNum = 0; timeNum < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; timeNum++) {
                if(animacijaUTokuTimeLevelCompleted[timeNum]){
                    timeOfAnimationZvezdicaIzTime[timeNum] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if(timeOfAnimationZvezdicaIzTime[timeNum]>1.5f){
                        animacijaUTokuTimeLevelCompleted[timeNum] = false;
                        timeOfAnimationZvezdicaIzTime[timeNum] = 0f;
                        zvezdicaTime[timeNum].SetActive(false);
                    }else{
                        float deltaAmplitudePath = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[timeNum]/1.5f);
                        // Time stars start at X = 697 and add the sine term where score stars
                        // subtract it, so they bow the opposite way.
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[timeNum] = 697f + (deltaAmplitudePath + krajnjaPozicijaZvezdiceIzTimeKoordinataX[timeNum] - (697f))*timeOfAnimationZvezdicaIzTime[timeNum]/1.5f;
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[timeNum] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[timeNum] - (544f))*timeOfAnimationZvezdicaIzTime[timeNum]/1.5f;
                        zvezdicaTime[timeNum].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[timeNum], trenutnaPozicijaZvezdiceIzTimeKoordinataY[timeNum], 0);
                        alphaZvezdiceIzTime[timeNum] = 1f - 0.5f * timeOfAnimationZvezdicaIzTime[timeNum]/1.5f;
                        if (alphaZvezdiceIzTime[timeNum] < 0f) {
                            alphaZvezdiceIzTime[timeNum] = 0f;
                        }
                        zvezdicaTime[timeNum].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[timeNum]);
                    }
                }
            }

            // sacekaj do zavrsetka prikaza poena
            cekamoPrikazPoena = false;
            // The completed total counts as settled only when no queued chunk is still counting
            // down.
            for (i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i]) {
                    cekamoPrikazPoena = true;
                }
            }
            if (!cekamoPrikazPoena) {
                // Once the queue is empty, the chunk-built total is replaced by the sum of the
                // relaxed-mode and timed-mode point fields, and that sum is the value shown and
                // stored.
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }

            // Each big star starts at most once per tally: postavljenaZvezdica blocks a restart
            // after it finishes, and animiranjeZvezdice blocks a restart while it grows. If the
            // total jumps past several thresholds, several stars can start in the same step.
            if (!postavljenaZvezdica1) 
            {
                if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !(animiranjeZvezdice1UToku))
                {
                    // brojZvezdica records the highest star started; it is saved to the player
                    // only when the whole tally ends.
                    brojZvezdica = 1;
                    zvezdica1Velika.SetActive(true);

                    timeOfAnimationZvezdica1 = 0f;
                    sizeZvezdice1 = 0f;
                    alphaZvezdice1 = 0.5f;
                    animiranjeZvezdice1UToku = true;

                }
            }

            if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku) {
                // Growth lasts 0.5 s of pooled time. The step that passes 0.5 s marks the star as
                // placed and snaps it to full size and full alpha.
                timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if(timeOfAnimationZvezdica1 <= 0.5f)
                {
                    // For example, at 0.25 s the size is half of UVECANJE_ZVEZDICE123 and alpha is
                    // 0.75, since alpha rises from 0.5 to 1.
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1/0.5f;
                    if(sizeZvezdice1 > UVECANJE_ZVEZDICE123){
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1/0.5f;
                    if (alphaZvezdice1 > 1f) {
                        alphaZvezdice1 = 1f;
                    }

                }else{
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1f;
                    animiranjeZvezdice1UToku = false;
                }
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);  
            }

            if (!postavljenaZvezdica2) 
            {
                // Star 2 follows the same grow-then-place sequence, triggered by the two-star
                // threshold.
                if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !(animiranjeZvezdice2UToku))
                {
                    brojZvezdica = 2;
                    zvezdica2Velika.SetActive(true);

                    timeOfAnimationZvezdica2 = 0f;
                    sizeZvezdice2 = 0f;
                    alphaZvezdice2 = 0.5f;
                    animiranjeZvezdice2UToku = true;
                }
            }

            if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku) {
                timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if(timeOfAnimationZvezdica2 <= 0.5f)
                {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2/0.5f;
                    if(sizeZvezdice2 > UVECANJE_ZVEZDICE123){
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2/0.5f;
                    if (alphaZvezdice2 > 1f) {
                        alphaZvezdice2 = 1f;
                    }

                }else{
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1f;
                    animiranjeZvezdice2UToku = false;
                }
                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);  
            }
    
            if (!postavljenaZvezdica3) 
            {

                // Star 3 follows the same sequence, triggered by the three-star threshold.
                if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !(animiranjeZvezdice3UToku))
                {
                    brojZvezdica = 3;
                    zvezdica3Velika.SetActive(true);

                    timeOfAnimationZvezdica3 = 0f;
                    sizeZvezdice3 = 0f;
                    alphaZvezdice3 = 0.5f;
                    animiranjeZvezdice3UToku = true;
                }
            }

            if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku) {
                timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if(timeOfAnimationZvezdica3 <= 0.5f)
                {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3/0.5f;
                    if(sizeZvezdice3 > UVECANJE_ZVEZDICE123){
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3/0.5f;
                    if (alphaZvezdice3 > 1f) {
                        alphaZvezdice3 = 1f;
                    }

                }else{
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1f;
                    animiranjeZvezdice3UToku = false;
                }
                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);  
            }
            

            // These flags are rebuilt from scratch each step, so they reflect only the stars still
            // in flight after this step's updates.
            animiranjeUTokuIzScore = false;
            for (int b = 0; b < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; b++)
            {
                if (animacijaUTokuScoreLevelCompleted[b])
                {
                    animiranjeUTokuIzScore = true;
                }
            }

            animiranjeUTokuIzTime = false;
            for (int c = 0; c < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; c++)
            {
                if (animacijaUTokuTimeLevelCompleted[c])
                {
                    animiranjeUTokuIzTime = true;
                }
            }

            // The score label counts down while the completed label counts up; both also go
            // through the localizing helpers.
            textScore.text =  System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
            textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

            // The remaining seconds are split by 60. Despite the names, vremeSeconds holds the
            // minutes and vremeCenti the seconds.
            int vremeSeconds = vremeKojeSePrikazujeUTime/60;
            // For example, 125 remaining units give 2 minutes and 5 seconds, which print as
            // "02:05" after the stringTimeDveTacke prefix.
            int vremeCenti = vremeKojeSePrikazujeUTime%60;
            // Despite the names, vremeCentiDesetice holds the ones digit and vremeCentiJedinice
            // the tens digit. The text below prints tens then ones, giving the "MM:SS" layout.
            int vremeCentiDesetice = vremeCenti%10;
            int vremeCentiJedinice = vremeCenti/10;
            
            int vremeSecondsDesetice = vremeSeconds%10;
            // Minutes of 100 or more give a two-digit tens value here, so the field widens instead
            // of wrapping.
            int vremeSecondsStotice = vremeSeconds/10;            
            
            // The time label is rewritten only in timed mode; in other modes it keeps whatever
            // text it already has.
            if (currentPlayerTimedRelaxedMode == 0) {
                textTime.text = stringTimeDveTacke + System.Convert.ToString(vremeSecondsStotice) + System.Convert.ToString(vremeSecondsDesetice) + ":" + System.Convert.ToString(vremeCentiJedinice) + System.Convert.ToString(vremeCentiDesetice);
            }
            
            // Done means no flying stars, no pending chunks and no growing big stars. Only then
            // are the final points and star count copied to the current player's fields.
            if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {
                levelFuncao = true;     // true kada se zavrsi sve
                
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }else{
                levelFuncao = false;
            }
            
            // postavi na 0 ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
        }
        
        // The result is false on any call that did no processing step.
        return (levelFuncao);
    }
    
    /// <summary>
    /// Must run before a new tally: the placed flags are set to true only in the tally method, so
    /// without this reset the big stars would never animate again. The size and alpha set here are
    /// overwritten with 0 and 0.5 when each star is triggered.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica(){
        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;

        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;

        // animacija zvezdica1-2-3
        timeOfAnimationZvezdica1 = 0f;
        timeOfAnimationZvezdica2 = 0f;
        timeOfAnimationZvezdica3 = 0f;
        sizeZvezdice1 = 1f;
        sizeZvezdice2 = 1f;
        sizeZvezdice3 = 1f;
        alphaZvezdice1 = 1f;
        alphaZvezdice2 = 1f;
        alphaZvezdice3 = 1f;
    }

    /// <summary>
    /// Returns true if the hit object is either copy of the OK button, and switches both copies to
    /// the second sprite in mustraWatchOutOK. On a miss it changes nothing, so restoring the normal
    /// look is left to MouseNotOverWatchOut.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
    {
        bool mouseOverifPobera = false;

        if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite
                = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverifPobera = true;
        }

        return (mouseOverifPobera);
    }

    /// <summary>
    /// Puts both copies of the OK button back to the first sprite in mustraWatchOutOK, whatever the
    /// current state.
    /// </summary>
    public void MouseNotOverWatchOut() {

        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
        watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }
    
    /// <summary>
    /// Returns 1 when either copy of the OK button was hit, and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
    {
        int TouchedWatchOutMenuObjectNo = 0;
        if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
            TouchedWatchOutMenuObjectNo = 1;
        }
        return (TouchedWatchOutMenuObjectNo);
    }

    /// <summary>
    /// Both fade methods add to these timers, so they must be reset before each fade. If the
    /// watch-out timer still holds a past fade's value, a fade-out jumps straight to 0 and returns
    /// true on its first call.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero() { timeOfAnimationWatchOut = 0.0f; }
    public void SetTimeOfAnimationStrelicaToZero() { timeOfAnimationStrelica = 0f; }

    /// <summary>
    /// Called every frame; it returns true on the first call after 0.25 s of watch-out time. By
    /// then the factor is clamped at 1, so full colours have been applied.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool LevelFuncao = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        // For example, at 0.1 s the factor is 0.4, and it reaches 1 at 0.25 s.
        float faktorTransparencyanFadein = timeOfAnimationWatchOut / 0.25f;
        if (faktorTransparencyanFadein > 1f)
        {
            faktorTransparencyanFadein = 1f;
        }

        float faktorTransparencyanAlpha = faktorTransparencyanFadein;
        if (timeOfAnimationWatchOut > 0.25f)
        {
            LevelFuncao = true;
        }

        // RGB and alpha are all scaled by the same factor, so each part goes from transparent
        // black to opaque white tint in step with the fade.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);

        // animacija strelice u watchOut meniju
        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow bobs 20 units above and below its base Y; with 10 radians per second, one
        // cycle takes about 0.63 s. Its timer is separate from the fade timer, so the bob can
        // continue across fades.
        trenutnaPozicijaYWatchOutStrelica = (float)(WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica));
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
        // The SkrivenaLokacija copy gets the same motion, shifted by the camera X offset and moved
        // down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // amplituda 20 pozitivno i negativno

        float trenutniRedValueNaslov = zavrsniColorNaslov.r * faktorTransparencyanFadein;
        float trenutniGreenValueNaslov = zavrsniColorNaslov.g * faktorTransparencyanFadein;
        float trenutniBlueValueNaslov = zavrsniColorNaslov.b * faktorTransparencyanFadein;
        float trenutnaAlphaValueNaslov = zavrsniColorNaslov.a * faktorTransparencyanAlpha;

        // Entry 0 of both text arrays is the title, coloured from zavrsniColorNaslov; its RGB and
        // alpha are scaled by the fade factor.
        textUMeniju[0].color = new Color(trenutniRedValueNaslov, trenutniGreenValueNaslov, trenutniBlueValueNaslov, trenutnaAlphaValueNaslov);
        textUMenijuSkrivenaLokacija[0].color = new Color(trenutniRedValueNaslov, trenutniGreenValueNaslov, trenutniBlueValueNaslov, trenutnaAlphaValueNaslov);

        // Entries 1 to 9 use zavrsniKolorText, so both text arrays need at least ten entries.
        for (int textNumber = 1; textNumber <= 9; textNumber++)
        {

            float trenutniRedValueSkillText = zavrsniKolorText.r * faktorTransparencyanFadein;
            float trenutniGreenValueSkillText = zavrsniKolorText.g * faktorTransparencyanFadein;
            float trenutniBlueValueSkillText = zavrsniKolorText.b * faktorTransparencyanFadein;
            float trenutnaAlphaValueSkillText = zavrsniKolorText.a * faktorTransparencyanAlpha;

            textUMeniju[textNumber].color = new Color(trenutniRedValueSkillText, trenutniGreenValueSkillText, trenutniBlueValueSkillText, trenutnaAlphaValueSkillText);
            textUMenijuSkrivenaLokacija[textNumber].color = new Color(trenutniRedValueSkillText, trenutniGreenValueSkillText, trenutniBlueValueSkillText, trenutnaAlphaValueSkillText);
        }

        return (LevelFuncao);
    }

    /// <summary>
    /// This mirrors LevelFadeInWatchOut with the factor reversed; it returns true once 0.25 s of
    /// watch-out time has passed.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool LevelFuncao = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;

        // For example, at 0.1 s the factor is 0.6. It is clamped at 0 so later calls keep
        // everything fully transparent.
        float faktorTransparencyanFadein = 1f - timeOfAnimationWatchOut / 0.25f;    // 0.25 sekundi za fadeOut 
        if (faktorTransparencyanFadein < 0f)
        {
            faktorTransparencyanFadein = 0f;
        }

        float faktorTransparencyanAlpha = faktorTransparencyanFadein;
        if (timeOfAnimationWatchOut > 0.25f)
        {
            LevelFuncao = true;
        }
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanFadein, faktorTransparencyanAlpha);

        // animacija strelice u watchOut meniju
        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The arrow keeps bobbing on its own timer while it fades out.
        trenutnaPozicijaYWatchOutStrelica = (float)(WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica));
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

        float trenutniRedValueNaslov = zavrsniColorNaslov.r * faktorTransparencyanFadein;
        float trenutniGreenValueNaslov = zavrsniColorNaslov.g * faktorTransparencyanFadein;
        float trenutniBlueValueNaslov = zavrsniColorNaslov.b * faktorTransparencyanFadein;
        float trenutnaAlphaValueNaslov = zavrsniColorNaslov.a * faktorTransparencyanAlpha;

        textUMeniju[0].color = new Color(trenutniRedValueNaslov, trenutniGreenValueNaslov, trenutniBlueValueNaslov, trenutnaAlphaValueNaslov);
        textUMenijuSkrivenaLokacija[0].color = new Color(trenutniRedValueNaslov, trenutniGreenValueNaslov, trenutniBlueValueNaslov, trenutnaAlphaValueNaslov);

        for (int textNumber = 1; textNumber <= 9; textNumber++)
        {

            float trenutniRedValueSkillText = zavrsniKolorText.r * faktorTransparencyanFadein;
            float trenutniGreenValueSkillText = zavrsniKolorText.g * faktorTransparencyanFadein;
            float trenutniBlueValueSkillText = zavrsniKolorText.b * faktorTransparencyanFadein;
            float trenutnaAlphaValueSkillText = zavrsniKolorText.a * faktorTransparencyanAlpha;

            textUMeniju[textNumber].color = new Color(trenutniRedValueSkillText, trenutniGreenValueSkillText, trenutniBlueValueSkillText, trenutnaAlphaValueSkillText);
            textUMenijuSkrivenaLokacija[textNumber].color = new Color(trenutniRedValueSkillText, trenutniGreenValueSkillText, trenutniBlueValueSkillText, trenutnaAlphaValueSkillText);

        }
        return (LevelFuncao);
    }
}
