/*
 * Runs the end-of-level screen for a mini game: it shows and hides its panel, fades it out, and
 * animates a tally that drains the level score, and in timed mode the remaining time, into a
 * level-completed total. PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished and
 * SetNaInicijalnoParametreVelikihZvezdica must run before LevelFinishedAnimirajPrebacivanjePoena
 * is polled. The polled method is called once per frame until it returns true, and then it writes
 * the final score and star count back to the current player fields. Small stars fly from the score
 * and time displays, and the points they carry reach the total only after a delay. Three large
 * stars grow in as the total passes the thresholds for one, two and three stars. The remaining
 * methods handle hover and press on the watch-out OK button and reset two animation timers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class MiniGame14 : MonoBehaviour
{
    /// <summary>
    /// Shows the finish panel and fills its menu rows. stringoviZaLevelFinished must hold at least
    /// UKUPAN_BROJ_REDOVA_U_MENIJU entries. textUMeniju must hold at least ten entries, because
    /// indices 0 to 9 are positioned directly below whatever that constant is.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        // The ghost stars appear here, but the solid large stars stay hidden until the tally
        // reaches their thresholds.
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        // The total starts at "0" so that the tally visibly counts up from zero.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        for (int n = 0; n < UKUPAN_BROJ_REDOVA_U_MENIJU; n++)
        {
            textUMeniju[n].text = stringoviZaLevelFinished[n];
            // Row 0 is the heading and gets the heading font size; every later row gets the body
            // size.
            if (n == 0)
                textUMeniju[n].fontSize = fontSizeNaslov;
            else
                textUMeniju[n].fontSize = fontSizeText;
        }
        // Only rows 0 and 1 get their own layout positions; rows 2 to 9 are stacked at the local
        // origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// Hides everything the finish screen can show, including every flying score and time star.
    /// This covers stars left active if the tally was cut short.
    /// </summary>
    public void DeaktivirajLevelFinished()
    {
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            zvezdicaScore[i].SetActive(false);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            zvezdicaTime[i].SetActive(false);
        slikaZaTextLevelCompleted.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Makes the panel invisible by setting every colour to fully transparent black rather than
    /// deactivating the objects. The objects stay active, so DeaktivirajLevelFinished is still
    /// needed to remove them.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Resets all tally state from the player's current score and remaining time. It must run
    /// before the first call to LevelFinishedAnimirajPrebacivanjePoena, which only decrements and
    /// advances this state.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
        // The score display starts at the full level score and is drained toward zero. The
        // level-completed total starts at 0 and fills up.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        // The final total is fixed up front as the score plus, in timed mode only, 15 points per
        // remaining second. For example, 3000 points with 40 s left gives 3000 + 600 = 3600.
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        if (currentPlayerTimedRelaxedMode == 0) // Timed mode
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme*15;
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;
        // Clears every delayed-points slot; indexZaCekanje restarts at slot 0 and only grows
        // during one tally.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            // 544 is the start height of every flying star. The same literal is used in the path
            // formulas inside LevelFinishedAnimirajPrebacivanjePoena, so both places must change
            // together.
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
        }
        // Score star 0 is launched here with a one-star target. This is why the emission code in
        // LevelFinishedAnimirajPrebacivanjePoena increments the score star index before using it.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        // The next star launches only after a full gap, so star 0 flies alone at first.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = -170f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            // Time stars start at X 889, a literal repeated in the time-star path formula, which
            // must match it.
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 889f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }
    }

    /// <summary>
    /// Advances the tally by one logic step and returns true once everything has settled. Frame
    /// time accumulates until it reaches
    /// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA. That accumulated time then
    /// serves as the step length for every animation below and is reset at the end of the step.
    /// Calls made below the threshold return false and change nothing else.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        bool prebacivanjeZavrseno = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
        {
            // Score drains at 4000 points per second of step time, capped at what is left. For
            // example, a 0.05 s step moves 200 points, but only 120 if 120 remain.
            int brojPrebacenihPoenaUFrame = (int)(4000f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
            if (brojPrebacenihPoenaUFrame > brojPoenaKojiSePrikazujuUScore)
                brojPrebacenihPoenaUFrame = brojPoenaKojiSePrikazujuUScore;
            brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPrebacenihPoenaUFrame;
            ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPrebacenihPoenaUFrame;
            if (brojPrebacenihPoenaUFrame > 0)
            {
                // The points are queued rather than added at once. The wait is one star flight
                // plus this step, and the loop below subtracts this step straight away. So the
                // points land on the total one flight duration from now, as a star arrives.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacenihPoenaUFrame;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje = indexZaCekanje + 1;
            }
            else
            {
                // One mehanizam za prevodjenje vremena u poene
                if (currentPlayerTimedRelaxedMode == 0) // Timed mode
                {
                    vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    // Time drains at 400 seconds per second of step time, capped at what remains.
                    // Each converted second adds 15 points.
                    int brojPrebacenihSekundiUFrame = (int)(400f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                    if (brojPrebacenihSekundiUFrame > vremeKojeSePrikazujeUTime)
                        brojPrebacenihSekundiUFrame = vremeKojeSePrikazujeUTime;
                    vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojPrebacenihSekundiUFrame;
                    // A chunk that takes the time to zero is not queued. The final total is still
                    // reached, because it is assigned directly from the precomputed parts once no
                    // queued points are waiting.
                    if (vremeKojeSePrikazujeUTime > 0)
                    {
                        brojPrebacenihPoenaUFrame = brojPrebacenihSekundiUFrame*15;
                        ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPrebacenihPoenaUFrame;
                        brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPrebacenihPoenaUFrame;
                        uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                        indexZaCekanje = indexZaCekanje + 1;
                    }
                }
            }
            // Counts down each queued slot by the step length. When a slot's wait passes zero, its
            // points move into the displayed level-completed total and the slot is freed.
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                {
                    vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (vremeCekanjaZaPrikazPoena[i] < 0f)
                    {
                        vremeCekanjaZaPrikazPoena[i] = 0f;
                        uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                        brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
                        brojPoenaKojiPrebacujemoUFrame[i] = 0;
                    }
                }
            }
            // The emission timer runs every step. Stars launch at most once per
            // VREME_IZMEDJU_SUSEDNIH_ZVEZDICA.
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
            if (brojPoenaKojiSePrikazujuUScore > 0)
            {
                // Each launch needs the score star arrays to hold index
                // indexPoslednjeIspusteneZvezdiceScore + 1, so
                // MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED bounds how many score stars one tally
                // can launch.
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
                {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
                    indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
                    // The target is picked from the points transferred so far. Up to the one-star
                    // threshold the star flies to (-170, -40), up to the two-star threshold to (0,
                    // 0), and above it to the third star's X at -40. Stars therefore head to the
                    // large star the total is approaching.
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = -170f;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }
                }
            }
            else
            {
                // Time stars launch only in timed mode, once the score is drained and while time
                // remains. Their index is used first and then incremented, because no time star is
                // launched in advance.
                if (currentPlayerTimedRelaxedMode == 0) // Timed mode
                {
                    if (vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0)
                    {
                        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
                        animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                        zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                        if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = -170f;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                        }
                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0;
                        }
                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                        {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                        }
                        indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
                    }
                }
            }
            // Moves each flying score star along its path. u is elapsed time divided by
            // UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME. Y moves linearly from 544 to the
            // target. X moves toward the target with a sine term of amplitude
            // AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME that is also scaled by u. Alpha falls from 1
            // to 0.5. Once u exceeds 1 the star is hidden and its slot stops.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            {
                if (animacijaUTokuScoreLevelCompleted[i] == true)
                {
                    timeOfAnimationZvezdicaIzScore[i] = timeOfAnimationZvezdicaIzScore[i] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuScoreLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzScore[i] = 0f;
                        zvezdicaScore[i].SetActive(false);
                    }
                    else
                    {
                        // 3.14 approximates pi, so the sine term is near zero at both ends of the
                        // flight. At u = 0.5 it is about the full amplitude, and X is then the
                        // start plus half of (target − start − amplitude).
                        float yPomeraj = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-yPomeraj + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0f);
                        alphaZvezdiceIzScore[i] = 1f - 0.5f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzScore[i] < 0f)
                            alphaZvezdiceIzScore[i] = 0f;
                        zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[i]);
                    }
                }
            }
            // Time stars follow the same timing and fade, but the sine term is added rather than
            // subtracted, so their path bows to the other side.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            {
                if (animacijaUTokuTimeLevelCompleted[i] == true)
                {
                    timeOfAnimationZvezdicaIzTime[i] = timeOfAnimationZvezdicaIzTime[i] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
                    {
                        animacijaUTokuTimeLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzTime[i] = 0f;
                        zvezdicaTime[i].SetActive(false);
                    }
                    else
                    {
                        float yPomeraj = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 889f + (yPomeraj + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 889f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0f);
                        alphaZvezdiceIzTime[i] = 1f - 0.5f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzTime[i] < 0f)
                            alphaZvezdiceIzTime[i] = 0f;
                        zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[i]);
                    }
                }
            }
            // While any queued slot is still waiting, the total shows only the points that have
            // landed. Once none wait, it snaps to the exact final sum, which also covers a score
            // of zero with no queued slots.
            cekamoPrikazPoena = false;
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true)
                    cekamoPrikazPoena = true;
            if (cekamoPrikazPoena == false)
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode+brojPoenaIgracaLevelCompletedIzTimedMode;
            // Proveri da li prikazati zvezdice 1, 2 i 3 u sredini ekrana
            if (postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false)
            {
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);
                timeOfAnimationZvezdica1 = 0;
                sizeZvezdice1 = 0f;
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;
            }
            if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true)
            {
                timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                // Over 0.5 s the star scales from 0 to UVECANJE_ZVEZDICE123 and alpha rises from
                // 0.5 to 1. At 0.25 s, for example, it is half size at alpha 0.75. After 0.5 s it
                // is set to full and marked placed, so it never restarts in this tally.
                if (timeOfAnimationZvezdica1 <= 0.5f)
                {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
                    if (alphaZvezdice1 > 1)
                        alphaZvezdice1 = 1;
                }
                else
                {
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1;
                    animiranjeZvezdice1UToku = false;
                }
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
            }
            // Same grow-in for the second large star, started at the two-star threshold.
            if (postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false)
            {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);
                timeOfAnimationZvezdica2 = 0;
                sizeZvezdice2 = 0f;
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
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
                    if (alphaZvezdice2 > 1)
                        alphaZvezdice2 = 1;
                }
                else
                {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1f;
                    animiranjeZvezdice2UToku = false;
                }
                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
            }
            // Same grow-in for the third large star, started at the three-star threshold.
            if (postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
            {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);
                timeOfAnimationZvezdica3 = 0;
                sizeZvezdice3 = 0f;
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
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
                    if (alphaZvezdice3 > 1)
                        alphaZvezdice3 = 1;
                }
                else
                {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1f;
                    animiranjeZvezdice3UToku = false;
                }
                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);
            }
            // The flying-star flags are rebuilt from the per-star slots because the completion
            // check below relies on them.
            animiranjeUTokuIzScore = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++)
                if (animacijaUTokuScoreLevelCompleted[i] == true)
                    animiranjeUTokuIzScore = true;
            animiranjeUTokuIzTime = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++)
                if (animacijaUTokuTimeLevelCompleted[i] == true)
                    animiranjeUTokuIzTime = true;
            textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
            textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
            // Formats the remaining seconds as mm:ss digit by digit. For example, 125 gives min 2
            // and sec 5, shown as 02:05.
            int min = vremeKojeSePrikazujeUTime / 60;
            int sec = vremeKojeSePrikazujeUTime % 60;
            int sec1 = sec % 10;
            int sec10 = sec / 10;
            int min1 = min % 10;
            int min10 = min / 10;
            if (currentPlayerTimedRelaxedMode == 0) // Timed mode
                textTime.text = stringTimeDveTacke + Convert.ToString(min10) + Convert.ToString(min1) + ":" + Convert.ToString(sec10) + Convert.ToString(sec1);
            // Completion waits for every flying star, queued slot and large-star animation to
            // finish. Only then are the tallied total and earned star count written back to the
            // player fields.
            if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false)
            {
                prebacivanjeZavrseno = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }
            else
                prebacivanjeZavrseno = false;
            // Reset only after a processed step, so short frames keep adding up toward the
            // threshold.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
        }
        return prebacivanjeZavrseno;
    }

    /// <summary>
    /// Clears the placed and animating flags of the three large stars. Without this, a star placed
    /// in an earlier tally would never grow in again, because growth starts only while its placed
    /// flag is false.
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
        sizeZvezdice1 = 1f;
        sizeZvezdice2 = 1f;
        sizeZvezdice3 = 1f;
        alphaZvezdice1 = 1f;
        alphaZvezdice2 = 1f;
        alphaZvezdice3 = 1f;
    }

    /// <summary>
    /// If the hit object is the OK button, swaps in the sprite from mustraWatchOutOK[1] and returns
    /// true; otherwise it changes nothing and returns false.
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
    /// Restores the OK button's sprite from mustraWatchOutOK[0], undoing the hover swap.
    /// </summary>
    public void MouseNotOverWatchOut()
    {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 only when the hit object is the OK button, and 0 for any other object, including
    /// null.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
    {
        int kojePritisnuto = 0;//0-nije, 1-OK
        if (watchOutOK == pogodjeniObjekat)
            kojePritisnuto = 1;
        return kojePritisnuto;
    }

    /// <summary>
    /// Zeroes the timer that the watch-out animation advances elsewhere in the class.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero()
    {
        timeOfAnimationWatchOut = 0;
    }

    /// <summary>
    /// Zeroes the timer that the arrow animation advances elsewhere in the class.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero()
    {
        timeOfAnimationStrelica = 0f;
    }
}
