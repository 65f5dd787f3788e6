/*
 * Runs the end-of-level results screen: it shows and hides the result panels, menu texts and star
 * graphics, and animates points moving from the score counter (and, in timed mode, the remaining
 * time) into a level-completed total. Points move in chunks; each chunk launches a small star that
 * flies toward one of the three big star slots, and that chunk is added to the total only once its
 * star has finished flying. The expected order is: AktivirajLevelFinished shows the panel,
 * PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished and
 * SetNaInicijalnoParametreVelikihZvezdica reset the shared counters, index arrays and big-star
 * flags, then LevelFinishedAnimirajPrebacivanjePoena is called every frame until it returns true.
 * The last group of methods handles hover, press and timer resets for the watch-out OK button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class MiniGame04 : MonoBehaviour
{
    /// <summary>
    /// stringoviZaLevelFinished needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, or the loop
    /// throws an index error. Row 0 gets fontSizeNaslov and every other row gets fontSizeText.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished,int fontSizeNaslov,int fontSizeText)
    {
        levelFinishedPozadina.SetActive (true);
        levelFinishedContinue.SetActive (true);

        zvezdica1VelikaGhost.SetActive (true);
        zvezdica2VelikaGhost.SetActive (true);
        zvezdica3VelikaGhost.SetActive (true);

        // Starts at "0" because the per-frame animation counts this total up from zero.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive (true);
        slikaZaMenijeULevelu.SetActive (true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju [i].text = stringoviZaLevelFinished [i];
            if (i == 0) {
                textUMeniju [i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju [i].fontSize = fontSizeText;
            }
        }

        // Row 0 sits above the centre at (0,200) and row 1 sits up and to the left at (-160,115).
        // Rows 2 to 9 all sit at the local origin, so they overlap unless they are empty or
        // hidden.
        textUMeniju[0].rectTransform.localPosition = new Vector3 (0,200,1);
        textUMeniju[1].rectTransform.localPosition = new Vector3 (-160,115,1);
        textUMeniju[2].rectTransform.localPosition = new Vector3 (0,0,1);
        textUMeniju[3].rectTransform.localPosition = new Vector3 (0,0,1);
        textUMeniju[4].rectTransform.localPosition = new Vector3 (0,0,1);
        textUMeniju[5].rectTransform.localPosition = new Vector3 (0,0,1);
        textUMeniju[6].rectTransform.localPosition = new Vector3 (0,0,1);
        textUMeniju[7].rectTransform.localPosition = new Vector3 (0,0,1);
        textUMeniju[8].rectTransform.localPosition = new Vector3 (0,0,1);
        textUMeniju[9].rectTransform.localPosition = new Vector3 (0,0,1);

    }

    /// <summary>
    /// Also hides the big stars and every flying score and time star, so a star caught mid-flight
    /// does not stay visible after the panel closes.
    /// </summary>
    public void DeaktivirajLevelFinished()
    {
        levelFinishedPozadina.SetActive (false);
        levelFinishedContinue.SetActive (false);

        zvezdica1Velika.SetActive (false);
        zvezdica2Velika.SetActive (false);
        zvezdica3Velika.SetActive (false);

        zvezdica1VelikaGhost.SetActive (false);
        zvezdica2VelikaGhost.SetActive (false);
        zvezdica3VelikaGhost.SetActive (false);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore [i].SetActive (false);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime [i].SetActive (false);
        }

        slikaZaTextLevelCompleted.SetActive (false);
        slikaZaMenijeULevelu.SetActive (false);


    }

    /// <summary>
    /// Sets every panel, text and big-star colour to transparent black (alpha 0), which makes all
    /// of them invisible without deactivating them.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
        textLevelCompleted.color = new Color (0, 0, 0, 0);
        levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju [i].color = new Color (0, 0, 0, 0);
        }
            
        zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
        zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
        zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);

        zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
        zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);
        zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color(0,0,0,0);

    }

    /// <summary>
    /// Must run before the first call to LevelFinishedAnimirajPrebacivanjePoena, because that
    /// method reads and advances every counter, queue slot and star index set here.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        // The shown score and time start from the player's current values and are drained toward
        // zero, while the level-completed total starts at 0 and counts up.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        // These two parts form the settled final total. For example, 3000 points with 40 seconds
        // left in timed mode gives 3000 + 40 * 15 = 3600; in relaxed mode the time part stays 0.
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        if (currentPlayerTimedRelaxedMode == 0) {//TIMED MODE
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears the queue of delayed transfers; each slot holds a countdown, a busy flag and the
        // number of points it will add.
        for(int i=0;i<MAX_BROJ_FREJMOVA_ZA_CEKANJE;i++)
        {
            vremeCekanjaZaPrikazPoena [i] = 0.0f;
            uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
            brojPoenaKojiPrebacujemoUFrame [i] = 0;
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted [i] = false;
            alphaZvezdiceIzScore [i] = 1.0f;
            timeOfAnimationZvezdicaIzScore [i] = 0.0f;
            // Score stars start at (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544), and
            // time stars start further down at (889, 544).
            trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544.0f;
        }

        // The first score star is launched at once, aimed at the first big star slot (-170,-40).
        // That is why the score index later increments before use, while the time index increments
        // after use.
        zvezdicaScore [0].SetActive(true);
        animacijaUTokuScoreLevelCompleted [0] = true;

        // The next star is launched only after a full VREME_IZMEDJU_SUSEDNIH_ZVEZDICA interval has
        // passed.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = -170.0f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY [0] = -40.0f;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted [i] = false;
            alphaZvezdiceIzTime [i] = 1.0f;
            timeOfAnimationZvezdicaIzTime [i] = 0.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 889.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544.0f;
        }
    }

    /// <summary>
    /// Returns true only on the processing step where every flying star, queued transfer and
    /// big-star grow animation has finished. At that point it writes the final points and star
    /// count back to the player state.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        bool animacijaZavrsena = false;
        // Frame times accumulate until they reach the minimum step. All the motion below then uses
        // that accumulated time, so frames skipped by the threshold are not lost.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena + Time.deltaTime;

        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {
            // The transfer rate is 4000 points per second of accumulated time, capped at what is
            // left on the score. For example, 0.05 s moves 200 points, but only 120 if 120 remain.
            int brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame = (int)(((float)4000.0) * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);

            if (brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame > brojPoenaKojiSePrikazujuUScore) {
                brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame = brojPoenaKojiSePrikazujuUScore;
            }

            brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame;
            ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame;

            if (brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame > 0) {
                // Each queued delay is the star flight time plus this step's elapsed time. The
                // loop below subtracts the elapsed time in the same step, so the points arrive
                // after exactly one flight duration, when their star lands.
                vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;
            } else {
                // Only once the score has fully drained does timed mode start draining the
                // displayed time.
                if (currentPlayerTimedRelaxedMode == 0) {//TIMED MODE
                    vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    // Time drains at 400 seconds per second of accumulated time, and each second
                    // converts to 15 points. For example, 0.05 s drains 20 seconds and queues 300
                    // points.
                    int deltaVreme = (int)(((float)400.0) * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                    if (deltaVreme > vremeKojeSePrikazujeUTime) {
                        deltaVreme = vremeKojeSePrikazujeUTime;
                    }
                    vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - deltaVreme;
                    // The chunk that brings the shown time to 0 is not queued. The settled total
                    // applied once the queue empties still includes it, because that total is
                    // built from the starting values.
                    if (vremeKojeSePrikazujeUTime > 0)
                    {
                        brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame = deltaVreme * 15;
                        ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame;
                        brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaKojiMoguPrebacitiUScoreZaOvajFrame;
                        uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                        indexZaCekanje++;
                    }
                }
            }

            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena [i]) {
                    // When a countdown drops below zero, its points move into the level-completed
                    // total and the slot is freed.
                    vremeCekanjaZaPrikazPoena [i] = vremeCekanjaZaPrikazPoena [i] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (vremeCekanjaZaPrikazPoena [i] < 0.0f)
                    {
                        vremeCekanjaZaPrikazPoena [i] = 0.0f;
                        uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
                        brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame [i];
                        brojPoenaKojiPrebacujemoUFrame [i] = 0;
                    }
                }
            }

            // One countdown controls launches for both the score stars and the time stars, so the
            // two kinds never launch closer together than VREME_IZMEDJU_SUSEDNIH_ZVEZDICA.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

            if (brojPoenaKojiSePrikazujuUScore > 0) {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
                    // Each launch takes the next star slot. The target is picked from the running
                    // transferred total: up to BROJ_POENA_JEDNA_ZVEZDICA aims at (-170,-40), up to
                    // BROJ_POENA_DVE_ZVEZDICE aims at (0,0), and anything above aims at the third
                    // slot.
                    indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;
                    animacijaUTokuScoreLevelCompleted [indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

                    if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = -170.0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                    }

                    if(ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
                    }

                    if(ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
                    }
                }
            } else
            {
                // Time stars are launched only in timed mode, after the score has reached zero and
                // while shown time remains.
                if (currentPlayerTimedRelaxedMode == 0) {//TIMED MODE
                    if (vremeKojeSePrikazujeUTime > 0) {
                        if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {
                            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
                            animacijaUTokuTimeLevelCompleted [indexPoslednjeIspusteneZvezdiceTime] = true;
                            zvezdicaTime [indexPoslednjeIspusteneZvezdiceTime].SetActive (true);

                            if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                                krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = -170.0f;
                                krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                            }
                            if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                                krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                                krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
                            }
                            if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                                krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                                krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
                            }
                            // The time index advances after use because no time star is launched
                            // during setup, so the first one takes slot 0.
                            indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
                        }
                    }
                }
            }

            // Each flying star advances by the accumulated time. Once its age exceeds
            // UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME, it is hidden and its slot stops
            // animating.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuScoreLevelCompleted [i]) {
                    timeOfAnimationZvezdicaIzScore [i] = timeOfAnimationZvezdicaIzScore [i] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzScore [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuScoreLevelCompleted [i] = false;
                        timeOfAnimationZvezdicaIzScore[i] = 0.0f;
                        zvezdicaScore [i].SetActive(false);
                    } else
                    {
                        // The sine runs over half a period (0 to about pi), so the sideways offset
                        // is 0 at launch, peaks at AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME halfway,
                        // and returns to about 0 on landing.
                        float ball = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        // X moves linearly from the start to the target, with the arc offset
                        // scaled in. Y moves linearly from 544 to the target Y. For example,
                        // halfway through the flight Y is 544 + (-40 - 544) / 2 = 252.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-ball + krajnjaPozicijaZvezdiceIzScoreKoordinataX [i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY [i] - 544.0f) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0.0f);
                        // Alpha fades linearly from 1 at launch to 0.5 at landing. The clamp at 0
                        // is never reached within a flight.
                        alphaZvezdiceIzScore [i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzScore [i] < 0.0f) {
                            alphaZvezdiceIzScore [i] = 0.0f;
                        }
                        zvezdicaScore [i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzScore [i]);
                    }
                }
            }

            // Same flight as the score stars, except the arc starts at X 889 and the offset is
            // added rather than subtracted, so time stars curve toward the other side.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuTimeLevelCompleted [i]) {
                    timeOfAnimationZvezdicaIzTime [i] = timeOfAnimationZvezdicaIzTime [i] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzTime [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuTimeLevelCompleted [i] = false;
                        timeOfAnimationZvezdicaIzTime[i] = 0.0f;
                        zvezdicaTime [i].SetActive(false);
                    } else
                    {
                        float ball = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 889.0f + (ball + krajnjaPozicijaZvezdiceIzTimeKoordinataX [i] - 889.0f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY [i] - 544.0f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0.0f);
                        alphaZvezdiceIzTime [i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzTime [i] < 0.0f) {
                            alphaZvezdiceIzTime [i] = 0.0f;
                        }
                        zvezdicaTime [i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceIzTime [i]);
                    }
                }
            }

            // While any transfer is still queued, the total shows only the chunks that have landed
            // so far.
            cekamoPrikazPoena = false;
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
                if (uTokuVremeZaCekanjeZaPrikazPoena [i]) {
                    cekamoPrikazPoena = true;
                }
            }
            // Once the queue is empty, the total snaps to the settled sum, which covers points
            // lost to integer truncation or to the final time chunk that was never queued.
            if (cekamoPrikazPoena == false) {
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }

            // The big stars are awarded from the displayed total, not from the transferred total.
            // Each star starts once, when its threshold is crossed, and brojZvezdica records the
            // highest star started.
            if (postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku) {
                brojZvezdica = 1;
                zvezdica1Velika.SetActive (true);
                timeOfAnimationZvezdica1 = 0.0f;
                sizeZvezdice1 = 0.0f;
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;
            }

            // Over 0.5 s the star grows from scale 0 to UVECANJE_ZVEZDICE123 and its alpha rises
            // from 0.5 to 1. For example, at 0.25 s it is at half scale with alpha 0.75. After
            // that it is fixed at full scale and alpha, and marked as placed.
            if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku) {
                timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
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
                zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color(1, 1, 1, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1,sizeZvezdice1,1);
            }

            // Same grow animation as the first star, triggered by BROJ_POENA_DVE_ZVEZDICE. More
            // than one big star can animate at the same time.
            if (postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku) {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive (true);
                timeOfAnimationZvezdica2 = 0.0f;
                sizeZvezdice2 = 0.0f;
                alphaZvezdice2 = 0.5f;
                animiranjeZvezdice2UToku = true;
            }

            if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku) {
                timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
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
                zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color(1, 1, 1, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2,sizeZvezdice2,1);

            }

            // Same grow animation, triggered by BROJ_POENA_TRI_ZVEZDICE.
            if (postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku) {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive (true);
                timeOfAnimationZvezdica3 = 0.0f;
                sizeZvezdice3 = 0.0f;
                alphaZvezdice3 = 0.5f;
                animiranjeZvezdice3UToku = true;
            }

            if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku) {
                timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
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
                zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color(1, 1, 1, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3,sizeZvezdice3,1);
            }

            // These flags are recomputed from the per-star arrays on every step, so they are true
            // only while at least one star of that kind is still flying.
            animiranjeUTokuIzScore = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuScoreLevelCompleted [i]) {
                    animiranjeUTokuIzScore = true;
                }
            }
            animiranjeUTokuIzTime = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuTimeLevelCompleted [i]) {
                    animiranjeUTokuIzTime = true;
                }
            }
            // The raw number is written first, then passed to the localisation helper along with
            // the value.
            textScore.text = System.Convert.ToString (brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
            textLevelCompleted.text = System.Convert.ToString (brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
            // Splits the shown seconds into two minute digits and two second digits. For example,
            // 125 s gives 2 minutes and 5 seconds, shown as "02:05" after the stringTimeDveTacke
            // prefix.
            int minuts = vremeKojeSePrikazujeUTime / 60;
            int seconds = vremeKojeSePrikazujeUTime % 60;
            int seconds1 = seconds % 10;
            int seconds2 = seconds / 10;
            int minuts1 = minuts % 10;
            int minuts2 = minuts / 10;
            if (currentPlayerTimedRelaxedMode == 0) {//TIMED MODE
                textTime.text = stringTimeDveTacke + (System.Convert.ToString (minuts2) + System.Convert.ToString (minuts1) + ":" + System.Convert.ToString (seconds2) + System.Convert.ToString (seconds1));
            }

            // The animation is finished only when nothing is flying, nothing is queued and no big
            // star is still growing. Only then are the points and star count committed to the
            // current player.
            if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false) {
                animacijaZavrsena = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            } else {
                animacijaZavrsena = false;
            }

            // Reset after each processed step, so the next step measures only the time since this
            // one.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        }//if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) - kraj


        // False on every frame where the accumulated time is still below
        // MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA.
        return animacijaZavrsena;
    }

    /// <summary>
    /// Clears the placed and animating flags so the big stars can be awarded again on the next
    /// results screen. Without this reset, stars placed in an earlier run would never animate
    /// again.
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
        // Size and alpha reset to 1, but the grow animation sets them back to 0 and 0.5 when a
        // star is started.
        sizeZvezdice1 = 1.0f;
        sizeZvezdice2 = 1.0f;
        sizeZvezdice3 = 1.0f;
        alphaZvezdice1 = 1.0f;
        alphaZvezdice2 = 1.0f;
        alphaZvezdice3 = 1.0f;

    }

    /// <summary>
    /// Returns true and shows the highlighted sprite from mustraWatchOutOK[1] only if the hit
    /// object is the OK button; otherwise the sprite is left unchanged.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
    {
        bool vratiTacno = false;
        if (watchOutOK == pogodjeniObjekat)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            vratiTacno = true;
        }
        return vratiTacno;
    }

    /// <summary>
    /// Restores the normal sprite from mustraWatchOutOK[0]. It runs unconditionally, so it can be
    /// called whenever the pointer is not over the button.
    /// </summary>
    public void MouseNotOverWatchOut()
    {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 if the hit object is the OK button and 0 for any other object, including null.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
    {
        int vratiBrojeviDugmeta = 0;
        if (watchOutOK == pogodjeniObjekat)
        {
            vratiBrojeviDugmeta = 1;
        }
        return vratiBrojeviDugmeta;
    }

    /// <summary>
    /// Resets only the watch-out timer; whatever advances it reads it from zero afterwards.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero()
    {
        timeOfAnimationWatchOut = 0.0f;
    }

    /// <summary>
    /// Resets only the arrow timer, independently of the watch-out timer.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero()
    {
        timeOfAnimationStrelica = 0.0f;
    }
}
