/*
 * Runs Level11's end-of-level tally and its warning panel, one frame per call.
 * LevelFinishedAnimirajPrebacivanjePoena drains the shown score into a delayed points total. In
 * mode 0 it then drains the remaining time the same way, launching small stars that fly toward
 * target points, growing each of three big stars once its threshold is reached, and finally
 * writing the total and star count to the current player. SetNaInicijalnoParametreVelikihZvezdica
 * clears the big-star flags so a new tally can run them again. The warning-panel methods handle
 * hovering over and pressing the OK button and fade the panel, its bobbing arrow and its texts in
 * and out, with every change applied to a second copy of each object at a hidden location.
 */
using UnityEngine;
using UnityEngine.UI; //we need this namespace to perform UI operations

public partial class Level11 : MonoBehaviour
{
    #region RADIM PREBACIVANJE POENA I ANIMACIJE ZEZDICA - START
    //ovde radim animiranje prebacivanja poena i animaciju zvezdica
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        // Stays false unless a processing step runs and finds every transfer, pending credit and
        // animation finished; calls below the time threshold return it unchanged as false.
        bool animirajPrebacivanjePoenaIAnimacijeDaSuZavrseneUFrameIPrekini = false;

        // Time builds up across calls and is only consumed, then cleared at the end of a
        // processing step, so a short frame carries its time into the next call instead of losing
        // it.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena =
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena + Time.deltaTime;

        // Every rate and timer below uses this accumulated time rather than one frame's deltaTime,
        // so totals stay tied to real time even when some calls do no processing.
        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >=
            MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA)
        {
            const int BROJ_POENA_KOJI_SE_PREBACUJE_U_SEKUNDI_U_SCORE_POEN = 4000;
            // At 4000 points per second, 0.02 s of accumulated time moves 80 points; the clamp on
            // the next line keeps the last step from taking more than is left, so the shown score
            // lands exactly on 0.
            int brojPoenaKojiSePrebacujeUFrameUScore = (int)(BROJ_POENA_KOJI_SE_PREBACUJE_U_SEKUNDI_U_SCORE_POEN * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
            if (brojPoenaKojiSePrebacujeUFrameUScore > brojPoenaKojiSePrikazujuUScore)
                brojPoenaKojiSePrebacujeUFrameUScore = brojPoenaKojiSePrikazujuUScore;
            // ukupanPrebaceniBrojPoena grows at once and decides where stars fly, while the
            // visible total brojPoenaIgracaLevelCompleted is raised only later, from the wait
            // slots.
            brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaKojiSePrebacujeUFrameUScore;
            ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiSePrebacujeUFrameUScore;
            //cekanje za setovanje data za brojPoenaIgracaLevelCompleted + brojPoenaKojiSePrebacujeUFrameUScore;
            if (brojPoenaKojiSePrebacujeUFrameUScore > 0)
            {
                // The delay is 1.5 s plus this step's time because the slot loop below subtracts
                // this step's time in the same call; the net delay of about 1.5 s equals the
                // flight time of the small stars. The index moves forward once per queued chunk.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiSePrebacujeUFrameUScore;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje = indexZaCekanje + 1;
            }
            else
            {
                // The remaining time is converted only when the score is fully drained and the
                // mode value is 0; in any other mode the clock is left untouched.
                if (currentPlayerTimedRelaxedMode == 0)
                {
                    // The delay is written before it is known whether a chunk will be queued;
                    // without the in-progress flag set below, the slot loop ignores this slot.
                    vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    const int BROJ_KOJI_SE_PREBACUJE_U_SEKUNDI_U_TIME = 400;
                    // Time drains at 400 units per second: with 0.02 s accumulated, 8 units leave
                    // the clock and, after the multiplication below, 8 * 15 = 120 points are
                    // queued.
                    int brojPoenaKojiPrebacujeUFrame = (int)(BROJ_KOJI_SE_PREBACUJE_U_SEKUNDI_U_TIME * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                    if (brojPoenaKojiPrebacujeUFrame > vremeKojeSePrikazujeUTime)
                        brojPoenaKojiPrebacujeUFrame = vremeKojeSePrikazujeUTime;
                    vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojPoenaKojiPrebacujeUFrame;

                    if (vremeKojeSePrikazujeUTime > 0)//ako nema nista za prebacivanje iz Time to preskacem prikaz te zvezdice di na 00 od Time
                    {
                        // Each time unit is worth 15 points. A chunk is queued and counted only
                        // while some time is still left after the subtraction, so the chunk that
                        // brings the clock to 0 is not added to ukupanPrebaceniBrojPoena.
                        brojPoenaKojiPrebacujeUFrame = brojPoenaKojiPrebacujeUFrame * 15;
                        ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujeUFrame;
                        brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujeUFrame;
                        uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                        indexZaCekanje = indexZaCekanje + 1;
                    }
                }
            }

            int indexZaProveruCekanjaStarijih;
            // Counts down every active wait slot by this step's time; a slot whose delay drops
            // below 0 adds its points to the visible total, is cleared and goes inactive. Example:
            // a slot set to 1.52 during a 0.02 s step holds 1.50 after this call and pays out
            // about 1.5 s later.
            for (indexZaProveruCekanjaStarijih = 0;
                indexZaProveruCekanjaStarijih < MAX_BROJ_FREJMOVA_ZA_CEKANJE;
                indexZaProveruCekanjaStarijih++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[indexZaProveruCekanjaStarijih])
                {
                    vremeCekanjaZaPrikazPoena[indexZaProveruCekanjaStarijih] =
                        vremeCekanjaZaPrikazPoena[indexZaProveruCekanjaStarijih] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (vremeCekanjaZaPrikazPoena[indexZaProveruCekanjaStarijih] < 0f)
                    {
                        vremeCekanjaZaPrikazPoena[indexZaProveruCekanjaStarijih] = 0f;
                        uTokuVremeZaCekanjeZaPrikazPoena[indexZaProveruCekanjaStarijih] = false;
                        brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted +
                        brojPoenaKojiPrebacujemoUFrame[indexZaProveruCekanjaStarijih];
                        brojPoenaKojiPrebacujemoUFrame[indexZaProveruCekanjaStarijih] = 0;
                    }
                }
            }

            //logika za pojavljivanje zvezdica iz SCORE
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

            // One countdown paces both kinds of small star. A new star leaves at most every 0.1 s:
            // from the score while points remain there, otherwise from the time.
            if (brojPoenaKojiSePrikazujuUScore > 0)
            {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f)
                {
                    const float VREME_IZPUSTANJA_ZVEZDICE_IZ_SCORE = 0.1f;
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZPUSTANJA_ZVEZDICE_IZ_SCORE;
                    // The score-star index is raised before it is used, while the time-star index
                    // further down is raised after use.
                    indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
                    // The landing spot follows the points moved so far. Up to
                    // BROJ_POENA_JEDNA_ZVEZDICA it is ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X at
                    // height -40; above BROJ_POENA_DVE_ZVEZDICE it is
                    // ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X at -40; in between it is (0, 0). The
                    // ranges do not overlap, so exactly one target is written.
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA &&
                        ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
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
            else
            {
                // Time stars launch only when the score is empty, the mode value is 0, time is
                // still on the clock and the shared countdown has expired.
                if (currentPlayerTimedRelaxedMode == 0 &&
                    vremeKojeSePrikazujeUTime > 0 &&
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f)
                {
                    const float VREME_IZPUSTANJA_ZVEZDICE_IZ_SCORE = 0.1f;
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZPUSTANJA_ZVEZDICE_IZ_SCORE;
                    animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                    zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA &&
                        ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
                    }
                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE)
                    {
                        krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
                    }
                    // Because this index advances after the star is set up, the first time star
                    // uses the index value held on entry.
                    indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
                }
            }

            //obrada animiranja za zvezdice iz SCORE
            int indexZaTekucuZvezdicuScoreLevelCompleted;
            // Each active score star flies for 1.5 s, then is hidden and its timer cleared.
            for (indexZaTekucuZvezdicuScoreLevelCompleted = 0;
                indexZaTekucuZvezdicuScoreLevelCompleted < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;
                indexZaTekucuZvezdicuScoreLevelCompleted++)
            {
                if (animacijaUTokuScoreLevelCompleted[indexZaTekucuZvezdicuScoreLevelCompleted])
                {
                    timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] =
                    timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    // A long step can push the timer past 1.5 s, in which case the star is hidden
                    // at its last drawn position without a final frame at the target.
                    if (timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] > 1.5f)
                    {
                        animacijaUTokuScoreLevelCompleted[indexZaTekucuZvezdicuScoreLevelCompleted] = false;
                        timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] = 0f;
                        zvezdicaScore[indexZaTekucuZvezdicuScoreLevelCompleted].SetActive(false);
                    }
                    else
                    {
                        float tekuciPomerakXOSe;
                        // The sideways offset follows sin(3.14 * t / 1.5), rising from 0 to about
                        // 1 at t = 0.75 s and falling back to about 0 at 1.5 s. It is also scaled
                        // by t / 1.5, so the path bows sideways and ends near the target.
                        tekuciPomerakXOSe = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME *
                        Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] / 1.5f);
                        // At t = 0.75 s the star is halfway from
                        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X to its target, pushed
                        // back by half the amplitude. Y moves straight from 544, so a target of
                        // -40 gives 544 + (-584) * 0.5 = 252.
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[indexZaTekucuZvezdicuScoreLevelCompleted] =
                        POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X +
                        (-tekuciPomerakXOSe + krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexZaTekucuZvezdicuScoreLevelCompleted] -
                        POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] / 1.5f;

                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[indexZaTekucuZvezdicuScoreLevelCompleted] =
                        544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexZaTekucuZvezdicuScoreLevelCompleted] - 544f) *
                        timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] / 1.5f;

                        zvezdicaScore[indexZaTekucuZvezdicuScoreLevelCompleted].transform.localPosition = new Vector3
                        (trenutnaPozicijaZvezdiceIzScoreKoordinataX[indexZaTekucuZvezdicuScoreLevelCompleted],
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[indexZaTekucuZvezdicuScoreLevelCompleted], 0f);
                        // Alpha falls linearly from 1 to 0.5 over the flight (0.75 at t = 0.75 s),
                        // so the clamp at 0 does not trigger while t is at most 1.5.
                        alphaZvezdiceIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] = 1f -
                        0.5f * timeOfAnimationZvezdicaIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] / 1.5f;
                        if (alphaZvezdiceIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] < 0f)
                            alphaZvezdiceIzScore[indexZaTekucuZvezdicuScoreLevelCompleted] = 0f;
                        // Reading material through the renderer gives this star its own material
                        // instance, so tinting one star leaves the others unchanged.
                        zvezdicaScore[indexZaTekucuZvezdicuScoreLevelCompleted].GetComponent<Renderer>().material.color =
                        new Color(1f, 1f, 1f, alphaZvezdiceIzScore[indexZaTekucuZvezdicuScoreLevelCompleted]);
                    }
                }
            }

            int indexZaTekucuZvezdicuTimeLevelCompleted;
            // Time stars follow the same timing, but they start at X 697 and add the sine offset
            // instead of subtracting it, so they bow to the other side.
            for (indexZaTekucuZvezdicuTimeLevelCompleted = 0;
                indexZaTekucuZvezdicuTimeLevelCompleted < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;
                indexZaTekucuZvezdicuTimeLevelCompleted++)
            {
                if (animacijaUTokuTimeLevelCompleted[indexZaTekucuZvezdicuTimeLevelCompleted])
                {
                    timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] =
                    timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] > 1.5f)
                    {
                        animacijaUTokuTimeLevelCompleted[indexZaTekucuZvezdicuTimeLevelCompleted] = false;
                        timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] = 0f;
                        zvezdicaTime[indexZaTekucuZvezdicuTimeLevelCompleted].SetActive(false);
                    }
                    else
                    {
                        float tekuciPomerakXOSe;
                        tekuciPomerakXOSe = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME *
                        Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] / 1.5f);
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[indexZaTekucuZvezdicuTimeLevelCompleted] =
                        697f + (tekuciPomerakXOSe + krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexZaTekucuZvezdicuTimeLevelCompleted] -
                        697f) * timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] / 1.5f;

                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[indexZaTekucuZvezdicuTimeLevelCompleted] =
                        544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexZaTekucuZvezdicuTimeLevelCompleted] - 544f) *
                        timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] / 1.5f;

                        zvezdicaTime[indexZaTekucuZvezdicuTimeLevelCompleted].transform.localPosition = new Vector3
                        (trenutnaPozicijaZvezdiceIzTimeKoordinataX[indexZaTekucuZvezdicuTimeLevelCompleted],
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[indexZaTekucuZvezdicuTimeLevelCompleted], 0f);
                        alphaZvezdiceIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] = 1f -
                        0.5f * timeOfAnimationZvezdicaIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] / 1.5f;
                        if (alphaZvezdiceIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] < 0f)
                            alphaZvezdiceIzTime[indexZaTekucuZvezdicuTimeLevelCompleted] = 0f;
                        zvezdicaTime[indexZaTekucuZvezdicuTimeLevelCompleted].GetComponent<Renderer>().material.color =
                        new Color(1f, 1f, 1f, alphaZvezdiceIzTime[indexZaTekucuZvezdicuTimeLevelCompleted]);
                    }
                }
            }

            // A credit is pending if any wait slot is still active; this flag also keeps the tally
            // from ending.
            cekamoPrikazPoena = false;
            int indxZaPreostaloVremeZaPrikazPoena;
            for (indxZaPreostaloVremeZaPrikazPoena = 0;
                indxZaPreostaloVremeZaPrikazPoena < MAX_BROJ_FREJMOVA_ZA_CEKANJE;
                indxZaPreostaloVremeZaPrikazPoena++)
            {
                if (uTokuVremeZaCekanjeZaPrikazPoena[indxZaPreostaloVremeZaPrikazPoena])
                    cekamoPrikazPoena = true;
            }

            // Once nothing is pending, the visible total is replaced by the sum of the
            // relaxed-mode and timed-mode totals held in those two fields, so the stepwise credits
            // shape only the counting display and the final figure comes from the fields.
            if (!cekamoPrikazPoena)
            {
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }

            //animiranje zvezdica
            if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA
                && !animiranjeZvezdice1UToku)
            {
                // The big stars react to the visible total, which lags the drained score by the
                // wait delay. A star starts when its threshold is met and it is neither placed nor
                // already growing; it begins at size 0 and alpha 0.5.
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);
                timeOfAnimationZvezdica1 = 0f;
                sizeZvezdice1 = 0f;
                alphaZvezdice1 = 0.5f;
                animiranjeZvezdice1UToku = true;
            }
            if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku)
            {
                const float VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_1_SEC = 0.5f;
                timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica1 <= VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_1_SEC)
                {
                    // Growth lasts 0.5 s: at t = 0.25 s the size is half of UVECANJE_ZVEZDICE123
                    // and alpha is 0.5 + 0.5 * 0.5 = 0.75.
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_1_SEC;
                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_1_SEC;
                    if (alphaZvezdice1 > 1f) alphaZvezdice1 = 1f;
                }
                else
                {
                    // The first step past 0.5 s snaps the star to full size and alpha and sets the
                    // placed flag, which stops it from restarting until
                    // SetNaInicijalnoParametreVelikihZvezdica clears the flag.
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1f;
                    animiranjeZvezdice1UToku = false;
                }
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
            }

            // Stars two and three repeat the same start and 0.5 s growth with their own thresholds
            // and fields. brojZvezdica holds the number of the last star started, and a total that
            // passes several thresholds in one step starts those stars together.
            if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE
                && !animiranjeZvezdice2UToku)
            {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);
                timeOfAnimationZvezdica2 = 0f;
                sizeZvezdice2 = 0f;
                alphaZvezdice2 = 0.5f;
                animiranjeZvezdice2UToku = true;
            }
            if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku)
            {
                const float VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_2_SEC = 0.5f;
                timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica2 <= VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_2_SEC)
                {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_2_SEC;
                    if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_2_SEC;
                    if (alphaZvezdice2 > 1f) alphaZvezdice2 = 1f;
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

            if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE
                && !animiranjeZvezdice3UToku)
            {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);
                timeOfAnimationZvezdica3 = 0f;
                sizeZvezdice3 = 0f;
                alphaZvezdice3 = 0.5f;
                animiranjeZvezdice3UToku = true;
            }
            if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku)
            {
                const float VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_3_SEC = 0.5f;
                timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica3 <= VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_3_SEC)
                {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_3_SEC;
                    if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / VREME_ANIMACIJE_UVECAVANJA_ZVEZDICA_3_SEC;
                    if (alphaZvezdice3 > 1f) alphaZvezdice3 = 1f;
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

            //provere da li ima animiranja zvezdica u toku
            //i konvertovanje score i time u textove koji se prikazuju
            animiranjeUTokuIzScore = false;
            // These two scans set the flags that, together with the pending-credit and big-star
            // flags, decide whether the tally is over.
            int indexZaProveruAnimiranjaIzScore;
            for (indexZaProveruAnimiranjaIzScore = 0;
                indexZaProveruAnimiranjaIzScore < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;
                indexZaProveruAnimiranjaIzScore++)
            {
                if (animacijaUTokuScoreLevelCompleted[indexZaProveruAnimiranjaIzScore])
                {
                    animiranjeUTokuIzScore = true;
                }
            }

            animiranjeUTokuIzTime = false;
            int indexZaProveruAnimiranjaIzTime;
            for (indexZaProveruAnimiranjaIzTime = 0;
                indexZaProveruAnimiranjaIzTime < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;
                indexZaProveruAnimiranjaIzTime++)
            {
                if (animacijaUTokuTimeLevelCompleted[indexZaProveruAnimiranjaIzTime])
                {
                    animiranjeUTokuIzTime = true;
                }
            }

            // Both counters are redrawn on every processing step, first as plain numbers and then
            // through the localizing methods with the same value.
            textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);

            textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

            const int VREME_JEDNANA_DO_9_DO_6000 = 60;
            // The shown time is split into a quotient and a remainder by 60, and each part is
            // printed as exactly two digits. For example, 125 gives 02:05. Parts of 100 or more would print more than two characters.
            int vremeZaPodelu1 = vremeKojeSePrikazujeUTime / VREME_JEDNANA_DO_9_DO_6000;
            int vremeZaPodelu2 = vremeKojeSePrikazujeUTime % VREME_JEDNANA_DO_9_DO_6000;

            int cifraZaSekundeJednina = vremeZaPodelu2 % 10;
            int cifraZaSekundeDesetina = vremeZaPodelu2 / 10;
            int cifraZaMinnuteJednina = vremeZaPodelu1 % 10;
            int cifraZaMinnuteDesetina = vremeZaPodelu1 / 10;

            // The clock text is refreshed only when the mode value is 0, with stringTimeDveTacke
            // placed before the two-part digits.
            if (currentPlayerTimedRelaxedMode == 0)
            {
                textTime.text = stringTimeDveTacke + System.Convert.ToString(cifraZaMinnuteDesetina) +
                    System.Convert.ToString(cifraZaMinnuteJednina) + ":" +
                    System.Convert.ToString(cifraZaSekundeDesetina) + System.Convert.ToString(cifraZaSekundeJednina);
            }
            ///KRAJ PROVERAVANJA za ANIMIRANJE PREBACIVANJA SCORE, TIME, LEVEL COMPLETED

            if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime &&
                !cekamoPrikazPoena &&
                !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku)
            {
                // The tally ends only when no small star is flying, no credit is waiting and no
                // big star is growing. At that point the final points and star count are copied to
                // the current player; until then every processing step returns false.
                animirajPrebacivanjePoenaIAnimacijeDaSuZavrseneUFrameIPrekini = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }
            else
            {
                animirajPrebacivanjePoenaIAnimacijeDaSuZavrseneUFrameIPrekini = false;
            }

            // Clearing the accumulator here, and only after a processing step, makes the next
            // threshold count start from zero.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
        }

        // Calls that stay below MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA return
        // false without changing any display.
        return animirajPrebacivanjePoenaIAnimacijeDaSuZavrseneUFrameIPrekini;
    }
    #endregion RADIM PREBACIVANJE POENA I ANIMACIJE ZEZDICA - END

    #region SET NA INICIJALNO - START
    /// <summary>
    /// Clears the placed and growing flags and the timers of the three big stars so a new tally can
    /// start them again. Size and alpha are set to 1 here, but the start step in the tally sets
    /// them to 0 and 0.5 before any growth.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica()
    {
        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;
        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;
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
    #endregion SET NA INICIJALNO - END

    #region WATCH OUT START
    /// <summary>
    /// Returns true when the hit object is the OK button or its hidden-location copy, and shows
    /// element 1 of mustraWatchOutOK on both. Any other object leaves the sprites unchanged, so
    /// element 0 is put back only by MouseNotOverWatchOut.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool statusOverWatchOut = false;

        if(watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
        {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            statusOverWatchOut = true;
        }

        return statusOverWatchOut;
	}

	/// <summary>
	/// Puts element 0 of mustraWatchOutOK back on both OK button copies without checking what is
	/// under the pointer.
	/// </summary>
	public void MouseNotOverWatchOut()
	{
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
        watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when either copy of the OK button was hit and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int iiiPritisnutoWatchOut = 0;
        if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			iiiPritisnutoWatchOut = 1;//OK dugme
        }

		return iiiPritisnutoWatchOut;
	}

	/// <summary>
	/// Both fade methods add deltaTime to this shared timer, so it must be zeroed before each
	/// fade-in and each fade-out; otherwise the next fade starts part way through.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0f;
	}
    /// <summary>
    /// The arrow's bob timer is separate from the fade timer; if it is not reset between fades, the
    /// bobbing carries on smoothly from one fade into the next.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero()
    {
        timeOfAnimationStrelica = 0f;
    }

    /// <summary>
    /// Each call advances the fade by one frame's deltaTime and returns true on the first call
    /// after more than 0.25 s.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenAlphaFadeInWatchOut = false;
		//set for title color, OK color and text color
		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
        const float TRAJANJE_ANIMACIJE_FADE_IN_WATCH_OUT = 0.25f;
		// alphaU sets RGB as well as alpha, so every part goes from black and transparent to white
		// and opaque; at 0.1 s the value is 0.4.
		float alphaU = timeOfAnimationWatchOut / TRAJANJE_ANIMACIJE_FADE_IN_WATCH_OUT;
		if (alphaU > 1f) alphaU = 1f;
		float alphaTekuci = alphaU;
		if (timeOfAnimationWatchOut > TRAJANJE_ANIMACIJE_FADE_IN_WATCH_OUT)
			zavrsenAlphaFadeInWatchOut = true;
		// The background, the OK button and the arrow, each with its hidden copy, all get the same
		// fade color.
		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (alphaU, alphaU, alphaU, alphaTekuci);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        watchOutOK.GetComponent<Renderer> ().material.color = new Color (alphaU, alphaU, alphaU, alphaTekuci);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        // The arrow stays at X 697 and bobs 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y as 20
        // * sin(10 t), one full cycle about every 0.63 s. It keeps bobbing on every call, even
        // after the fade is done.
        trenutnaPozicijaXWatchOutStrelica = 697f;
        float getWatchOutPozicijaY = WATCH_OUT_STRELICA_KOORDINATA_Y;
        trenutnaPozicijaYWatchOutStrelica = getWatchOutPozicijaY + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,
            trenutnaPozicijaYWatchOutStrelica, 1f);
        // The hidden copy goes to the same point shifted right by
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
        // so both copies move in step.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
            trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // key 0 je naslov, 1-9 ostali textovi
        float rKolor = zavrsniColorNaslov.r * alphaU;
        float gKolor = zavrsniColorNaslov.g * alphaU;
        float bKolor = zavrsniColorNaslov.b * alphaU;
        float aKolor = zavrsniColorNaslov.a * alphaTekuci;
        // The caller's final colors are scaled by the fade value, so at full fade the title and
        // texts show exactly the colors passed in.
        textUMeniju[0].color = new Color(rKolor, gKolor, bKolor, aKolor);// boja naslova - platno text 0
        textUMenijuSkrivenaLokacija[0].color = new Color(rKolor, gKolor, bKolor, aKolor);// boja naslova - platno text 0

        rKolor = zavrsniKolorText.r * alphaU;
        gKolor = zavrsniKolorText.g * alphaU;
        bKolor = zavrsniKolorText.b * alphaU;
        aKolor = zavrsniKolorText.a * alphaTekuci;
        // The loop writes elements 1 through 9 of both text arrays; element 0, the title, gets its
        // own color above.
        const int BROJ_ELEMENATA_U_NIZU_TEXT_UMENIJU = 10;
        int i;
        for (i = 1; i < BROJ_ELEMENATA_U_NIZU_TEXT_UMENIJU; i++)// svi Text na Platnu menja color i alpha, prvi element je naslov svedenija watch out - 0
        {
            textUMeniju[i].color = new Color(rKolor, gKolor, bKolor, aKolor);
            textUMenijuSkrivenaLokacija[i].color = new Color(rKolor, gKolor, bKolor, aKolor);
        }
        return zavrsenAlphaFadeInWatchOut;
	}

	/// <summary>
	/// Mirrors the fade-in: alpha falls as 1 - t / 0.25, clamped at 0, so 0.1 s gives 0.6, and true
	/// is returned on the first call past 0.25 s. It depends on timeOfAnimationWatchOut having been
	/// zeroed after the fade-in.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrsenAlphaFadeOutWatchOut = false;

		timeOfAnimationWatchOut = timeOfAnimationWatchOut + Time.deltaTime;
        timeOfAnimationStrelica = timeOfAnimationStrelica + Time.deltaTime;
        const float TRAJANJE_ANIMACIJE_FADE_OUT_WATCH_OUT = 0.25f;
		float alphaU = 1f - timeOfAnimationWatchOut / TRAJANJE_ANIMACIJE_FADE_OUT_WATCH_OUT;
		if (alphaU < 0f)
			alphaU = 0f;
		float alphaTekuci = alphaU;
		if (timeOfAnimationWatchOut > TRAJANJE_ANIMACIJE_FADE_OUT_WATCH_OUT)
			zavrsenAlphaFadeOutWatchOut = true;
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        watchOutOK.GetComponent<Renderer> ().material.color = new Color (alphaU, alphaU, alphaU, alphaTekuci);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaU, alphaU, alphaU, alphaTekuci);
        trenutnaPozicijaXWatchOutStrelica = 697f;
        float geWatchOutPozicijaY = WATCH_OUT_STRELICA_KOORDINATA_Y;
        trenutnaPozicijaYWatchOutStrelica = geWatchOutPozicijaY + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,
            trenutnaPozicijaYWatchOutStrelica, 1f);
        // The hidden arrow copy tracks the visible one with the same offsets as in the fade-in.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
            trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

        //key 0 je naslov, 1-9 ostali textovi
        float rKolor = zavrsniColorNaslov.r * alphaU;
        float gKolor = zavrsniColorNaslov.g * alphaU;
        float bKolor = zavrsniColorNaslov.b * alphaU;
        float aKolor = zavrsniColorNaslov.a * alphaTekuci;
        textUMeniju[0].color = new Color(rKolor, gKolor, bKolor, aKolor);// boja naslova - platno text 0
        textUMenijuSkrivenaLokacija[0].color = new Color(rKolor, gKolor, bKolor, aKolor);// boja naslova - platno text 0

        rKolor = zavrsniKolorText.r * alphaU;
        gKolor = zavrsniKolorText.g * alphaU;
        bKolor = zavrsniKolorText.b * alphaU;
        aKolor = zavrsniKolorText.a * alphaTekuci;
        // Same layout as the fade-in: the title at element 0 and body texts at elements 1 through
        // 9 of both arrays.
        const int brojElemenataUNiziTextUMeniju = 10;
        int i;
        for (i = 1; i < brojElemenataUNiziTextUMeniju; i++)// svi Text na Platnu menja color i alpha, prvi element je naslov svedenija watch out - 0
        {
            textUMeniju[i].color = new Color(rKolor, gKolor, bKolor, aKolor);
            textUMenijuSkrivenaLokacija[i].color = new Color(rKolor, gKolor, bKolor, aKolor);
        }

        return zavrsenAlphaFadeOutWatchOut;
	}
	#endregion
}
