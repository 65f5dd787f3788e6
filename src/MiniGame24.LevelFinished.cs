/*
 * Runs the end-of-level panel of this mini game: it shows, hides and fades the panel's objects,
 * then animates the player's score, and in timed mode the leftover seconds at 15 points each,
 * being counted into a level-completed total. LevelFinishedAnimirajPrebacivanjePoena works off
 * state prepared by PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished and
 * SetNaInicijalnoParametreVelikihZvezdica, and it returns true once every part of the animation
 * has settled. While it runs, small stars fly from the score and time counters, points are
 * credited only after a delay, and up to three large stars grow in as thresholds are passed. The
 * last few methods swap the sprite of the watchOutOK button, hit-test it and zero two animation
 * timers.
 */
using UnityEngine;
using System ;
using UnityEngine.UI;
public partial class MiniGame24 : MonoBehaviour
{
    /// <summary>
    /// Shows the panel and fills the menu rows: row 0 gets the title font size and every other row
    /// the text size. stringoviZaLevelFinished must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU
    /// strings. textUMeniju needs at least ten entries, because indices 0 to 9 are positioned
    /// directly below.
    /// </summary>
    public void AktivirajLevelFinished (string [] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive (true);
        levelFinishedContinue.SetActive (true);
        zvezdica1VelikaGhost.SetActive (true);
        zvezdica2VelikaGhost.SetActive (true);
        zvezdica3VelikaGhost.SetActive (true);
        
        // The counted total starts at "0", so the first frames show zero before the animation step
        // overwrites it.
        textLevelCompleted.text = "0";
        
        slikaZaTextLevelCompleted.SetActive (true);
        slikaZaMenijeULevelu.SetActive (true);
        for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            if(i==0) 
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }   
        } 		
        // Only the title and the first text row get their own offsets. Rows 2 to 9 are all placed
        // at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3 (0, 200, 1);
        textUMeniju[1].transform.localPosition = new Vector3 (-160, 115, 1);
        textUMeniju[2].transform.localPosition = new Vector3 (0, 0, 1);
        textUMeniju[3].transform.localPosition = new Vector3 (0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3 (0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3 (0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3 (0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3 (0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3 (0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3 (0, 0, 1);
    }
    /// <summary>
    /// Hides the big stars as well as their ghost outlines, plus every flying score and time star.
    /// This undoes both AktivirajLevelFinished and anything the animation step switched on.
    /// </summary>
    public void DeaktivirajLevelFinished ()
    {
        levelFinishedPozadina.SetActive (false);
        levelFinishedContinue.SetActive (false);
        zvezdica1Velika.SetActive (false);
        zvezdica2Velika.SetActive (false);
        zvezdica3Velika.SetActive (false);
        
        zvezdica1VelikaGhost.SetActive (false);
        zvezdica2VelikaGhost.SetActive (false);
        zvezdica3VelikaGhost.SetActive (false);
        
        // The score and time star arrays are walked with their own limits, so each array must be
        // at least as long as its constant.
        for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) zvezdicaScore[i].SetActive (false);
        for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) zvezdicaTime[i].SetActive (false);		
        slikaZaTextLevelCompleted.SetActive (false);
        slikaZaMenijeULevelu.SetActive (false);
    }
    /// <summary>
    /// Makes every panel element fully transparent (alpha 0) without deactivating it, so the
    /// objects stay active and only become visible again when something sets a non-zero alpha.
    /// </summary>
    public void ZatamniLevelFinished ()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        textLevelCompleted.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        for(int i=0; i<UKUPAN_BROJ_REDOVA_U_MENIJU; i++) textUMeniju[i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
    }
    /// <summary>
    /// Resets all per-run state for the transfer animation and launches the first score star, so
    /// this must run before the first call to LevelFinishedAnimirajPrebacivanjePoena.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished ()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        
        // The shown score starts at the player's points and is drained toward zero. The shown time
        // is drained the same way, and brojPoenaIgracaLevelCompleted counts up from zero.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        // These two parts fix the final total in advance. The animation snaps to their sum once no
        // credit is pending. Mode 0 adds 15 points per remaining second; for example, 120 seconds
        // left adds 1800 points.
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        if(currentPlayerTimedRelaxedMode == 0)
        { 
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }
        
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0; indexPoslednjeIspusteneZvezdiceTime = 0;
		
        // Clears every slot of the pending-credit queue: its remaining wait, its active flag and
        // the points it holds.
        for(int i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {vremeCekanjaZaPrikazPoena[i] = 0; uTokuVremeZaCekanjeZaPrikazPoena[i] = false; brojPoenaKojiPrebacujemoUFrame[i] = 0;}
		
        // All score stars start inactive at full alpha, positioned at the score counter's start
        // point.
        for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
        }
        // Star 0 is launched here rather than by the countdown, and it always heads for the first
        // big star at (-170, -40). Because of this, the sequence lasts at least one full flight
        // even when the score is zero.
        zvezdicaScore[0].SetActive (true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        // The next launch happens after one full interval, because the countdown is only decreased
        // inside the animation step.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = -170.0f;	
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;
		
        // Time stars start at (889, 544). Their targets are not reset here; they are assigned when
        // each star is launched.
        for(int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 889.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }
    }
    /// <summary>
    /// Call once per frame. Time.deltaTime is summed until it reaches
    /// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA, and that whole sum is then used
    /// as the step for every timer below. Frames below the threshold return false without changing
    /// anything.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena ()
    {
        bool animacijaFinished = false;
        
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena + Time.deltaTime;
        if(ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
        {
            // Drains 4000 points per second of step, capped at what is left. For example, a 0.05 s
            // step moves 200 points, or only 120 if 120 remain.
            int brojPoenaKojiPrebacujemoUFrame = (int)(4000 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
            if(brojPoenaKojiPrebacujemoUFrame > brojPoenaKojiSePrikazujuUScore) brojPoenaKojiPrebacujemoUFrame = brojPoenaKojiSePrikazujuUScore;
            brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaKojiPrebacujemoUFrame;
            ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemoUFrame;
			
            
            // The points moved this step are queued rather than added to the total at once. The
            // wait is the star flight time plus the step, because the loop below subtracts this
            // same step right away, which leaves exactly one flight time. The counter therefore
            // rises as stars land.
            if(brojPoenaKojiPrebacujemoUFrame > 0)  
            {
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                this.brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUFrame;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;
					
            }
            else if(currentPlayerTimedRelaxedMode == 0)
            {
                // This branch runs only after the score is fully drained, and only in timed mode.
                // The wait written here is ignored unless the slot is marked active further down.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                
                // Drains 400 seconds of displayed time per second of step, capped at what remains.
                // For example, 0.05 s moves 20 seconds, worth 300 points.
                int brojSekundiKojePrebacujemoUFrame = (int)(400 * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                if(brojSekundiKojePrebacujemoUFrame > vremeKojeSePrikazujeUTime) brojSekundiKojePrebacujemoUFrame = vremeKojeSePrikazujeUTime;
                vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiKojePrebacujemoUFrame;
				
                // A chunk that brings the shown time to exactly zero is not queued. The final
                // total still comes out right, because it is set from the precomputed parts once
                // the queue is empty.
                if(vremeKojeSePrikazujeUTime > 0)
                { 
                    brojPoenaKojiPrebacujemoUFrame = brojSekundiKojePrebacujemoUFrame * 15;
                    ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemoUFrame;
                    this.brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemoUFrame;
                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje++;
                }	
            }
				
            int i;			
            // Ages every pending slot by this step. A slot whose wait drops below zero adds its
            // points to the counted total and is freed.
            for(i=0; i<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if(uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if(vremeCekanjaZaPrikazPoena[i] < 0) 
                    {vremeCekanjaZaPrikazPoena[i] = 0; uTokuVremeZaCekanjeZaPrikazPoena[i] = false; brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + this.brojPoenaKojiPrebacujemoUFrame[i]; this.brojPoenaKojiPrebacujemoUFrame[i] = 0;}
                }                
            }
			
            // The launch countdown runs in both phases. Score stars launch while points remain to
            // drain; after that, time stars launch while time remains.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
            if(brojPoenaKojiSePrikazujuUScore > 0)
            {	
                if(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)				
                {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
                    // The index is raised before use because star 0 was launched at init. Each new
                    // star aims at the big-star slot matching the running total moved so far: up
                    // to one threshold goes to (-170, -40), up to two goes to (0, 0), and above
                    // two goes to the third slot.
                    indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;					
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive (true);
                    if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {	
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = -170.0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                    }
                    if((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA)&&(ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
                    {	
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                    }
                    if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                    }					
                }
            }
            else if((currentPlayerTimedRelaxedMode == 0)&&(vremeKojeSePrikazujeUTime > 0)&&(preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f))
            {
                // Time stars use the same target rules as score stars, but their index is raised
                // after use, so the first time star is index 0.
                preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;			
                animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;					
                zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive (true);
                if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                {	
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = -170.0f;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                }
                if((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA)&&(ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE))
                {	
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                }
                if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                {	
                    krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                    krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                }				
                indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
            }
			
			
			
            int i1;	
            float ampli;
            // Moves each flying score star along its path. Once its age passes the flight time, it
            // is stopped, its age is reset and it is hidden.
            for(i1=0; i1<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i1++)
            {
                if(animacijaUTokuScoreLevelCompleted[i1] == true)
                {
                    timeOfAnimationZvezdicaIzScore[i1] = timeOfAnimationZvezdicaIzScore[i1] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if(timeOfAnimationZvezdicaIzScore[i1] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {				
                        animacijaUTokuScoreLevelCompleted[i1] = false;
                        timeOfAnimationZvezdicaIzScore[i1] = 0.0f;
                        zvezdicaScore[i1].SetActive (false);
                    }
                    else
                    {
                        // The half-sine bump is 0 at the start, peaks at mid-flight and is almost
                        // 0 at the end. Because it is then multiplied by t/T, the sideways bulge
                        // shrinks to nothing at landing. At t = T/2, x = start + (end - start - A)
                        // / 2, where A is the amplitude.
                        ampli = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzScore[i1] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[i1] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + ((-ampli + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i1] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i1] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[i1] = 544.0f + ((krajnjaPozicijaZvezdiceIzScoreKoordinataY[i1] - 544.0f) * timeOfAnimationZvezdicaIzScore[i1] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        zvezdicaScore[i1].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzScoreKoordinataX[i1], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i1], 0.0f);
                        // Alpha falls linearly from 1 to 0.5 over the flight, so a star never
                        // fully vanishes before it is hidden.
                        alphaZvezdiceIzScore[i1] = 1.0f - (0.5f * timeOfAnimationZvezdicaIzScore[i1] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        if(alphaZvezdiceIzScore[i1] < 0.0f) alphaZvezdiceIzScore[i1] = 0.0f;
                        zvezdicaScore[i1].GetComponent<Renderer>().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore[i1]);
                    }
                }				
            }			
            int i2;	
            float ampli2;
            // Same flight as for score stars, but starting at x = 889 and with the bump added
            // instead of subtracted, so time stars bow to the opposite side.
            for(i2=0; i2<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i2++)
            {
                if(animacijaUTokuTimeLevelCompleted[i2] == true)
                {
                    timeOfAnimationZvezdicaIzTime[i2] = timeOfAnimationZvezdicaIzTime[i2] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if(timeOfAnimationZvezdicaIzTime[i2] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {				
                        animacijaUTokuTimeLevelCompleted[i2] = false;
                        timeOfAnimationZvezdicaIzTime[i2] = 0.0f;
                        zvezdicaTime[i2].SetActive (false);
                    }
                    else
                    {
                        ampli2 = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzTime[i2] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[i2] = 889.0f + ((ampli2 + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i2] - 889.0f) * timeOfAnimationZvezdicaIzTime[i2] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[i2] = 544.0f + ((krajnjaPozicijaZvezdiceIzTimeKoordinataY[i2] - 544.0f) * timeOfAnimationZvezdicaIzTime[i2] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        zvezdicaTime[i2].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzTimeKoordinataX[i2], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i2], 0.0f);
                        alphaZvezdiceIzTime[i2] = 1.0f - (0.5f * timeOfAnimationZvezdicaIzTime[i2] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        if(alphaZvezdiceIzTime[i2] < 0.0f) alphaZvezdiceIzTime[i2] = 0.0f;
                        zvezdicaTime[i2].GetComponent<Renderer>().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime[i2]);
                    }					
                }				
            }
			
            // The counter is snapped to its exact final value only when no credit is pending. This
            // also covers the time chunk that was never queued.
            cekamoPrikazPoena = false;
            int i3;
            for(i3=0; i3<MAX_BROJ_FREJMOVA_ZA_CEKANJE; i3++)
            {
                if(uTokuVremeZaCekanjeZaPrikazPoena[i3] == true)
                {
                    cekamoPrikazPoena = true;
                }
            }
            if(cekamoPrikazPoena == false)
            {
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }
			
            // Each big star starts once the counted total reaches its threshold, and it is never
            // restarted after it has been placed. brojZvezdica ends as the highest threshold
            // reached. If the flags were not reset by SetNaInicijalnoParametreVelikihZvezdica,
            // these blocks are skipped and brojZvezdica keeps its old value.
            if((postavljenaZvezdica1 == false)&&(brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA)&&(animiranjeZvezdice1UToku == false))
            {
                brojZvezdica = 1;
                zvezdica1Velika.SetActive (true);
                timeOfAnimationZvezdica1 = 0.0f;
                sizeZvezdice1 = 0.0f;
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;
            }
            // A started star begins growing in the same step. Over 0.5 s its scale rises linearly
            // from 0 to UVECANJE_ZVEZDICE123 and its alpha from 0.5 to 1. For example, at 0.1 s
            // the scale is 0.2 times the maximum and alpha is 0.6.
            if((postavljenaZvezdica1 == false)&&(animiranjeZvezdice1UToku == true))
            {
                timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if(timeOfAnimationZvezdica1 <= 0.5f)
                {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
                    if(sizeZvezdice1 > UVECANJE_ZVEZDICE123) sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 0.5f + (0.5f*timeOfAnimationZvezdica1/0.5f);
                    if(alphaZvezdice1 > 1.0f) alphaZvezdice1 = 1.0f;
                }
                else 
                {
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1.0f;
                    animiranjeZvezdice1UToku = false;
                }
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1.0f);			
            }
			
            // Stars 2 and 3 mirror star 1. If the total jumps past several thresholds, several big
            // stars can start in the same step.
            if((postavljenaZvezdica2 == false)&&(brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE)&&(animiranjeZvezdice2UToku == false))
            {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive (true);
                timeOfAnimationZvezdica2 = 0.0f;
                sizeZvezdice2 = 0.0f;
                alphaZvezdice2 = 0.5f;
                animiranjeZvezdice2UToku = true;
            }
            if((postavljenaZvezdica2 == false)&&(animiranjeZvezdice2UToku == true))
            {
                timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if(timeOfAnimationZvezdica2 <= 0.5f)
                {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
                    if(sizeZvezdice2 > UVECANJE_ZVEZDICE123) sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 0.5f + (0.5f*timeOfAnimationZvezdica2/0.5f);
                    if(alphaZvezdice2 > 1.0f) alphaZvezdice2 = 1.0f;
                }
                else 
                {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1.0f;
                    animiranjeZvezdice2UToku = false;
                }
                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1.0f);
            }
			
            if((postavljenaZvezdica3 == false)&&(brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE)&&(animiranjeZvezdice3UToku == false))
            {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive (true);
                timeOfAnimationZvezdica3 = 0.0f;
                sizeZvezdice3 = 0.0f;
                alphaZvezdice3 = 0.5f;
                animiranjeZvezdice3UToku = true;
            }
            if((postavljenaZvezdica3 == false)&&(animiranjeZvezdice3UToku == true))
            {
                timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if(timeOfAnimationZvezdica3 <= 0.5f)
                {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
                    if(sizeZvezdice3 > UVECANJE_ZVEZDICE123) sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 0.5f + (0.5f*timeOfAnimationZvezdica3/0.5f);
                    if(alphaZvezdice3 > 1.0f) alphaZvezdice3 = 1.0f;
                }
                else 
                {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1.0f;
                    animiranjeZvezdice3UToku = false;
                }
                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1.0f);
            }
			
            // Recomputes the flight flags from the per-star flags. These feed the completion check
            // below.
            animiranjeUTokuIzScore = false;
            int i4;
            for(i4=0; i4<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i4++)
            {
                if(animacijaUTokuScoreLevelCompleted[i4] == true) animiranjeUTokuIzScore = true;
            }			
            animiranjeUTokuIzTime = false;
            int i5;
            for(i5=0; i5<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i5++)
            {
                if(animacijaUTokuTimeLevelCompleted[i5] == true) animiranjeUTokuIzTime = true;
            }
			
            // The score text shows what is left to drain, while the level-completed text shows the
            // delayed, credited total.
            textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
            textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
            // Despite the variable names, the value is in seconds and is shown as MM:SS. For
            // example, 125 gives 2 minutes and 5 seconds, so the text is "02:05" after the prefix.
            int sekunde = vremeKojeSePrikazujeUTime / 60;
            int desetineSekundi = vremeKojeSePrikazujeUTime % 60;
            int min = desetineSekundi / 10;
            int ost = desetineSekundi % 10;
            int desetinice = sekunde / 10;
            int jedinice = sekunde % 10; 
			
			
            if(currentPlayerTimedRelaxedMode == 0) 
            textTime.text = stringTimeDveTacke + System.Convert.ToString(desetinice) + System.Convert.ToString(jedinice) + ":" + System.Convert.ToString(min) + System.Convert.ToString(ost);
			
						
            // Finishes only when nothing is flying, no credit is pending and no big star is
            // growing. It then writes the final total, which includes the timed bonus, and the
            // star count back to the player.
            if((animiranjeUTokuIzScore == false)&&(animiranjeUTokuIzTime == false)&&(cekamoPrikazPoena == false)&&(animiranjeZvezdice1UToku == false)&&(animiranjeZvezdice2UToku == false)&&(animiranjeZvezdice3UToku == false))
            {
                animacijaFinished = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }
            else {animacijaFinished = false;} 
					
            // The accumulated step is consumed, so the next processed step starts counting from
            // zero.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        }
		
		
        return animacijaFinished;			
    }
    /// <summary>
    /// Clears the big-star flags so the thresholds can trigger again. The size and alpha set here
    /// are overwritten with 0 and 0.5 whenever a star starts.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica ()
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
    /// If the hit object is the OK button, it shows the second sprite of mustraWatchOutOK and
    /// returns true. Otherwise it leaves the sprite unchanged; MouseNotOverWatchOut restores the
    /// first sprite.
    /// </summary>
    public bool MouseOverWatchOut (GameObject pogodjeniObjekat)
    {
        bool mouseOverWatchOut = false;
        if(watchOutOK == pogodjeniObjekat)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverWatchOut = true;		
        }	
        return mouseOverWatchOut;
    }
    public void MouseNotOverWatchOut ()
    {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;	
    }
    /// <summary>
    /// Returns 1 when the hit object is the OK button and 0 for anything else, including null.
    /// </summary>
    public int PritisnutoDugmeWatchOut (GameObject pogodjeniObjekat)
    {
        int pritisnutoDugme = 0;
        if(watchOutOK == pogodjeniObjekat)
        {
            pritisnutoDugme = 1;		
        }
        return pritisnutoDugme;		
    }
    /// <summary>
    /// Only zeroes the timer. Whatever advances timeOfAnimationWatchOut lives outside these
    /// methods.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero ()
    {
        timeOfAnimationWatchOut = 0.0f;
    }	
    public void SetTimeOfAnimationStrelicaToZero ()
    {
        timeOfAnimationStrelica = 0.0f;
    }
}
