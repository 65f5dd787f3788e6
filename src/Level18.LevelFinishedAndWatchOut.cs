/*
 * Runs two frame-driven sequences for Level18. The level-finished tally drains the displayed
 * score, and in mode 0 the remaining time, into a level total. Each drained chunk is held for 1.5
 * s before it counts, flying stars are launched toward a target spot, and the big stars pop in as
 * point thresholds are crossed. The WatchOut panel has hover and press checks plus fade-in and
 * fade-out that also bob an arrow. Every visual change is applied both to a main object and to its
 * "SkrivenaLokacija" copy. The fade and tally methods return true once their animation is
 * complete, so the caller keeps calling them each frame until then.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour
{
    /// <summary>
    /// Call once per frame until it returns true. Work is batched: frame time is accumulated and a
    /// step runs only after at least 0.01 s has built up, so the method returns false on frames
    /// below that threshold. The accumulated time (dt below) drives every counter and animation in
    /// the step and is reset at the end. On the finishing step, the final points and star count are
    /// copied into the currentPlayer fields.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena()
    {
        bool flag = false;
        this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
        if (this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= 0.01f)
        {
            // Score drains at 4000 points per second of accumulated time, truncated to int and
            // clamped to what is left. Example: dt = 0.02 gives 80 points.
            int prebaceniPoeni = (int) (4000f * this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
            if (prebaceniPoeni > this.brojPoenaKojiSePrikazujuUScore)
            {
                prebaceniPoeni = this.brojPoenaKojiSePrikazujuUScore;
            }
            this.brojPoenaKojiSePrikazujuUScore -= prebaceniPoeni;
            this.ukupanPrebaceniBrojPoena += prebaceniPoeni;
            int prebacenoVreme;
            // A drained chunk is queued instead of being added at once. The wait is 1.5 + dt
            // because the countdown loop below subtracts dt in this same step, which leaves a net
            // delay of 1.5 s. indexZaCekanje only grows here, so each chunk takes a fresh slot.
            if (prebaceniPoeni > 0)
            {
                this.vremeCekanjaZaPrikazPoena[this.indexZaCekanje] = 1.5f + this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                this.brojPoenaKojiPrebacujemoUFrame[this.indexZaCekanje] = prebaceniPoeni;
                this.uTokuVremeZaCekanjeZaPrikazPoena[this.indexZaCekanje] = true;
                this.indexZaCekanje++;
            }
            else if (this.currentPlayerTimedRelaxedMode == 0)
            {
                this.vremeCekanjaZaPrikazPoena[this.indexZaCekanje] = 1.5f + this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                // Time drains at 400 units per second, each unit worth 15 points. Example: dt =
                // 0.02 gives 8 units, which is 120 points queued in one slot.
                prebacenoVreme = (int) (400f * this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                if (prebacenoVreme > this.vremeKojeSePrikazujeUTime)
                {
                    prebacenoVreme = this.vremeKojeSePrikazujeUTime;
                }
                this.vremeKojeSePrikazujeUTime -= prebacenoVreme;
                // The converted chunk is queued only while time remains above zero after this
                // subtraction.
                if (this.vremeKojeSePrikazujeUTime > 0)
                {
                    prebaceniPoeni = prebacenoVreme * 15;
                    this.ukupanPrebaceniBrojPoena += prebaceniPoeni;
                    this.brojPoenaKojiPrebacujemoUFrame[this.indexZaCekanje] = prebaceniPoeni;
                    this.uTokuVremeZaCekanjeZaPrikazPoena[this.indexZaCekanje] = true;
                    this.indexZaCekanje++;
                }
            }
            // Every one of the 0x4e20 waiting slots is scanned each step. A slot whose delay runs
            // out is credited to the displayed level total and cleared.
            for (int i = 0; i < 0x4e20; i++)
            {
                if (this.uTokuVremeZaCekanjeZaPrikazPoena[i])
                {
                    this.vremeCekanjaZaPrikazPoena[i] -= this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (this.vremeCekanjaZaPrikazPoena[i] < 0f)
                    {
                        this.vremeCekanjaZaPrikazPoena[i] = 0f;
                        this.uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                        this.brojPoenaIgracaLevelCompleted += this.brojPoenaKojiPrebacujemoUFrame[i];
                        this.brojPoenaKojiPrebacujemoUFrame[i] = 0;
                    }
                }
            }
            // One shared timer paces both kinds of flying star, so at most one star is launched
            // per 0.1 s. The timer keeps counting down even when no star is launched.
            this.preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
            if (this.brojPoenaKojiSePrikazujuUScore > 0)
            {
                // Score stars use a pre-incremented index, so each launch takes the slot after the
                // previous one.
                if (this.preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f)
                {
                    this.preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                    this.indexPoslednjeIspusteneZvezdiceScore++;
                    this.animacijaUTokuScoreLevelCompleted[this.indexPoslednjeIspusteneZvezdiceScore] = true;
                    this.zvezdicaScore[this.indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
                    // The landing spot depends on the running drained total. It is (-170, -40) up
                    // to the one-star threshold, (0, 0) up to the two-star threshold, and (170,
                    // -40) above that.
                    if (this.ukupanPrebaceniBrojPoena <= this.BROJ_POENA_JEDNA_ZVEZDICA)
                    {
                        this.krajnjaPozicijaZvezdiceIzScoreKoordinataX[this.indexPoslednjeIspusteneZvezdiceScore] = -170f;
                        this.krajnjaPozicijaZvezdiceIzScoreKoordinataY[this.indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }
                    if ((this.ukupanPrebaceniBrojPoena > this.BROJ_POENA_JEDNA_ZVEZDICA) && (this.ukupanPrebaceniBrojPoena <= this.BROJ_POENA_DVE_ZVEZDICE))
                    {
                        this.krajnjaPozicijaZvezdiceIzScoreKoordinataX[this.indexPoslednjeIspusteneZvezdiceScore] = 0f;
                        this.krajnjaPozicijaZvezdiceIzScoreKoordinataY[this.indexPoslednjeIspusteneZvezdiceScore] = 0f;
                    }
                    if (this.ukupanPrebaceniBrojPoena > this.BROJ_POENA_DVE_ZVEZDICE)
                    {
                        this.krajnjaPozicijaZvezdiceIzScoreKoordinataX[this.indexPoslednjeIspusteneZvezdiceScore] = 170f;
                        this.krajnjaPozicijaZvezdiceIzScoreKoordinataY[this.indexPoslednjeIspusteneZvezdiceScore] = -40f;
                    }
                }
            }
            else if(((this.currentPlayerTimedRelaxedMode == 0) && 
                    (this.vremeKojeSePrikazujeUTime > 0)) && 
                    (this.preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f))
            {
                this.preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
                this.animacijaUTokuTimeLevelCompleted[this.indexPoslednjeIspusteneZvezdiceTime] = true;
                this.zvezdicaTime[this.indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
                if (this.ukupanPrebaceniBrojPoena <= this.BROJ_POENA_JEDNA_ZVEZDICA)
                {
                    this.krajnjaPozicijaZvezdiceIzTimeKoordinataX[this.indexPoslednjeIspusteneZvezdiceTime] = -170f;
                    this.krajnjaPozicijaZvezdiceIzTimeKoordinataY[this.indexPoslednjeIspusteneZvezdiceTime] = -40f;
                }
                if ((this.ukupanPrebaceniBrojPoena > this.BROJ_POENA_JEDNA_ZVEZDICA) && (this.ukupanPrebaceniBrojPoena <= this.BROJ_POENA_DVE_ZVEZDICE))
                {
                    this.krajnjaPozicijaZvezdiceIzTimeKoordinataX[this.indexPoslednjeIspusteneZvezdiceTime] = 0f;
                    this.krajnjaPozicijaZvezdiceIzTimeKoordinataY[this.indexPoslednjeIspusteneZvezdiceTime] = 0f;
                }
                if (this.ukupanPrebaceniBrojPoena > this.BROJ_POENA_DVE_ZVEZDICE)
                {
                    this.krajnjaPozicijaZvezdiceIzTimeKoordinataX[this.indexPoslednjeIspusteneZvezdiceTime] = 170f;
                    this.krajnjaPozicijaZvezdiceIzTimeKoordinataY[this.indexPoslednjeIspusteneZvezdiceTime] = -40f;
                }
                // Unlike score stars, the time-star index is advanced after use.
                this.indexPoslednjeIspusteneZvezdiceTime++;
            }
            // Score stars live in 300 slots. Each flies for 1.5 s, then is hidden and its slot is
            // freed.
            for (int i = 0; i < 300; i++)
            {
                if (this.animacijaUTokuScoreLevelCompleted[i])
                {
                    this.timeOfAnimationZvezdicaIzScore[i] += this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (this.timeOfAnimationZvezdicaIzScore[i] > 1.5f)
                    {
                        this.animacijaUTokuScoreLevelCompleted[i] = false;
                        this.timeOfAnimationZvezdicaIzScore[i] = 0f;
                        this.zvezdicaScore[i].SetActive(false);
                    }
                    else
                    {
                        // The arc offset is 500·sin(3.14·t/1.5). It is near zero at both ends and
                        // peaks at t = 0.75. X moves linearly from -697 toward the target minus
                        // the offset, and Y moves linearly from 544 to the target. Example: at t =
                        // 0.75 with target X 0, x = -697 + 197·0.5 = -598.5.
                        float pomerajScore = 500f * Mathf.Sin((3.14f * this.timeOfAnimationZvezdicaIzScore[i]) / 1.5f);
                        this.trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = 
                            -697f +
                            ((-pomerajScore + 
                                this.krajnjaPozicijaZvezdiceIzScoreKoordinataX[i]) - 
                                (-697f)) * 
                            (this.timeOfAnimationZvezdicaIzScore[i] / 1.5f);
                        this.trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 
                            544f +
                            (this.krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 
                                544f) * 
                            (this.timeOfAnimationZvezdicaIzScore[i] / 1.5f);
                        this.zvezdicaScore[i].transform.localPosition = 
                            new Vector3(this.trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], 
                                this.trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0f);
                        // Alpha falls linearly from 1 to 0.5 over the 1.5 s flight, so the clamp
                        // at zero is not reached within that range.
                        this.alphaZvezdiceIzScore[i] = 1f - ((0.5f * this.timeOfAnimationZvezdicaIzScore[i]) / 1.5f);
                        if (this.alphaZvezdiceIzScore[i] < 0f)
                        {
                            this.alphaZvezdiceIzScore[i] = 0f;
                        }
                        this.zvezdicaScore[i].GetComponent<Renderer>().material.color = 
                            new Color(1f, 1f, 1f, this.alphaZvezdiceIzScore[i]);
                    }
                }
            }
            // Time stars use 1000 slots and start at X 697. They add the offset rather than
            // subtracting it, so they bow the opposite way from score stars.
            for (int i = 0; i < 1000; i++)
            {
                if (this.animacijaUTokuTimeLevelCompleted[i])
                {
                    this.timeOfAnimationZvezdicaIzTime[i] += this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (this.timeOfAnimationZvezdicaIzTime[i] > 1.5f)
                    {
                        this.animacijaUTokuTimeLevelCompleted[i] = false;
                        this.timeOfAnimationZvezdicaIzTime[i] = 0f;
                        this.zvezdicaTime[i].SetActive(false);
                    }
                    else
                    {
                        float pomerajTime = 500f*Mathf.Sin((3.14f*this.timeOfAnimationZvezdicaIzTime[i])/1.5f);
                        this.trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] =
                            697f +
                            (pomerajTime +
                             this.krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] -
                             697f) * (this.timeOfAnimationZvezdicaIzTime[i]/1.5f);
                        this.trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 
                            544f +
                            (this.krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 
                                544f) * (this.timeOfAnimationZvezdicaIzTime[i]/1.5f);
                        this.zvezdicaTime[i].transform.localPosition = 
                            new Vector3(this.trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], 
                                this.trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0f);
                        this.alphaZvezdiceIzTime[i] = 1f - ((0.5f * this.timeOfAnimationZvezdicaIzTime[i]) / 1.5f);
                        if (this.alphaZvezdiceIzTime[i] < 0f)
                        {
                            this.alphaZvezdiceIzTime[i] = 0f;
                        }
                        this.zvezdicaTime[i].GetComponent<Renderer>().material.color = 
                            new Color(1f, 1f, 1f, this.alphaZvezdiceIzTime[i]);
                    }
                }
            }
            // The waiting flag is rebuilt from scratch by scanning all slots, so it is true only
            // while some queued chunk is still pending.
            this.cekamoPrikazPoena = false;
            for (int i = 0; i < 0x4e20; i++)
            {
                if (this.uTokuVremeZaCekanjeZaPrikazPoena[i])
                {
                    this.cekamoPrikazPoena = true;
                }
            }
            if (!this.cekamoPrikazPoena)
            {
                // Once nothing is pending, the displayed total is replaced with the sum of the
                // relaxed-mode and timed-mode totals, not the sum of the credited chunks.
                this.brojPoenaIgracaLevelCompleted = this.brojPoenaIgracaLevelCompletedIzRelaxedMode + this.brojPoenaIgracaLevelCompletedIzTimedMode;
            }
            // Big star 1 starts once, when the level total reaches the one-star threshold. The
            // postavljena flag blocks a restart until SetNaInicijalnoParametreVelikihZvezdica
            // clears it. brojZvezdica takes the value from the last of the three triggers that
            // fires.
            if ((!this.postavljenaZvezdica1 && (this.brojPoenaIgracaLevelCompleted >= this.BROJ_POENA_JEDNA_ZVEZDICA)) && !this.animiranjeZvezdice1UToku)
            {
                this.brojZvezdica = 1;
                this.zvezdica1Velika.SetActive(true);
                this.timeOfAnimationZvezdica1 = 0f;
                this.sizeZvezdice1 = 0f;
                this.alphaZvezdice1 = 0.5f;
                this.animiranjeZvezdice1UToku = true;
            }
            if (!this.postavljenaZvezdica1 && this.animiranjeZvezdice1UToku)
            {
                this.timeOfAnimationZvezdica1 += this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                // Over 0.5 s, scale grows from 0 to 1.1 and alpha from 0.5 to 1. Example: t = 0.25
                // gives scale 0.55 and alpha 0.75. After that the star is fixed at 1.1 and fully
                // opaque.
                if (this.timeOfAnimationZvezdica1 <= 0.5f)
                {
                    this.sizeZvezdice1 =
                        (1.1f*this.timeOfAnimationZvezdica1)/0.5f;
                    if (this.sizeZvezdice1 > 1.1f)
                    {
                        this.sizeZvezdice1 = 1.1f;
                    }
                    this.alphaZvezdice1 = 0.5f + ((0.5f*this.timeOfAnimationZvezdica1)/0.5f);
                    if (this.alphaZvezdice1 > 1f)
                    {
                        this.alphaZvezdice1 = 1f;
                    }
                }
                else
                {
                    this.postavljenaZvezdica1 = true;
                    this.sizeZvezdice1 = 1.1f;
                    this.alphaZvezdice1 = 1f;
                    this.animiranjeZvezdice1UToku = false;
                }
                this.zvezdica1Velika.GetComponent<Renderer>().material.color = 
                    new Color(1f, 1f, 1f, this.alphaZvezdice1);
                this.zvezdica1Velika.transform.localScale = 
                    new Vector3(this.sizeZvezdice1, this.sizeZvezdice1, 1f);
            }
            // Star 2 follows the same trigger and 0.5 s pop-in as star 1, using the two-star
            // threshold.
            if ((!this.postavljenaZvezdica2 && 
                 (this.brojPoenaIgracaLevelCompleted >= this.BROJ_POENA_DVE_ZVEZDICE)) &&
                 !this.animiranjeZvezdice2UToku)
            {
                this.brojZvezdica = 2;
                this.zvezdica2Velika.SetActive(true);
                this.timeOfAnimationZvezdica2 = 0f;
                this.sizeZvezdice2 = 0f;
                this.alphaZvezdice2 = 0.5f;
                this.animiranjeZvezdice2UToku = true;
            }
            if (!this.postavljenaZvezdica2 && this.animiranjeZvezdice2UToku)
            {
                this.timeOfAnimationZvezdica2 += this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (this.timeOfAnimationZvezdica2 <= 0.5f)
                {
                    this.sizeZvezdice2 =
                        (1.1f*this.timeOfAnimationZvezdica2)/0.5f;
                    if (this.sizeZvezdice2 > 1.1f)
                    {
                        this.sizeZvezdice2 = 1.1f;
                    }
                    this.alphaZvezdice2 = 0.5f + ((0.5f*this.timeOfAnimationZvezdica2)/0.5f);
                    if (this.alphaZvezdice2 > 1f)
                    {
                        this.alphaZvezdice2 = 1f;
                    }
                }
                else
                {
                    this.postavljenaZvezdica2 = true;
                    this.sizeZvezdice2 = 1.1f;
                    this.alphaZvezdice2 = 1f;
                    this.animiranjeZvezdice2UToku = false;
                }
                this.zvezdica2Velika.GetComponent<Renderer>().material.color =
                    new Color(1f, 1f, 1f, this.alphaZvezdice2);
                this.zvezdica2Velika.transform.localScale =
                    new Vector3(this.sizeZvezdice2, this.sizeZvezdice2, 1f);
            }
            // Star 3 works the same way, using the three-star threshold.
            if ((!this.postavljenaZvezdica3 && 
                 (this.brojPoenaIgracaLevelCompleted >= this.BROJ_POENA_TRI_ZVEZDICE)) &&
                 !this.animiranjeZvezdice3UToku)
            {
                this.brojZvezdica = 3;
                this.zvezdica3Velika.SetActive(true);
                this.timeOfAnimationZvezdica3 = 0f;
                this.sizeZvezdice3 = 0f;
                this.alphaZvezdice3 = 0.5f;
                this.animiranjeZvezdice3UToku = true;
            }
            if (!this.postavljenaZvezdica3 && this.animiranjeZvezdice3UToku)
            {
                this.timeOfAnimationZvezdica3 += this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (this.timeOfAnimationZvezdica3 <= 0.5f)
                {
                    this.sizeZvezdice3 =
                        (1.1f*this.timeOfAnimationZvezdica3)/0.5f;
                    if (this.sizeZvezdice3 > 1.1f)
                    {
                        this.sizeZvezdice3 = 1.1f;
                    }
                    this.alphaZvezdice3 = 0.5f + ((0.5f*this.timeOfAnimationZvezdica3)/0.5f);
                    if (this.alphaZvezdice3 > 1f)
                    {
                        this.alphaZvezdice3 = 1f;
                    }
                }
                else
                {
                    this.postavljenaZvezdica3 = true;
                    this.sizeZvezdice3 = 1.1f;
                    this.alphaZvezdice3 = 1f;
                    this.animiranjeZvezdice3UToku = false;
                }
                this.zvezdica3Velika.GetComponent<Renderer>().material.color =
                    new Color(1f, 1f, 1f, this.alphaZvezdice3);
                this.zvezdica3Velika.transform.localScale =
                    new Vector3(this.sizeZvezdice3, this.sizeZvezdice3, 1f);
            }
            // The in-flight flags for both star kinds are recomputed by full scans. The finishing
            // check below depends on them.
            this.animiranjeUTokuIzScore = false;
            for (int i = 0; i < 300; i++)
            {
                if (this.animacijaUTokuScoreLevelCompleted[i])
                {
                    this.animiranjeUTokuIzScore = true;
                }
            }
            this.animiranjeUTokuIzTime = false;
            for (int i = 0; i < 1000; i++)
            {
                if (this.animacijaUTokuTimeLevelCompleted[i])
                {
                    this.animiranjeUTokuIzTime = true;
                }
            }
            // Each counter's text is set from the number, and then the same number is passed to
            // its Lokalizuj method.
            this.textScore.text = Convert.ToString(this.brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(this.brojPoenaKojiSePrikazujuUScore);
            this.textLevelCompleted.text = Convert.ToString(this.brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(this.brojPoenaIgracaLevelCompleted);
            // Time is shown as two minute digits and two second digits after stringTimeDveTacke.
            // Example: 125 gives "02:05". At 100 minutes or more, minutiDesetice has two digits,
            // so the minutes part grows to three characters.
            int minuti = this.vremeKojeSePrikazujeUTime / 60;
            int sekunde = this.vremeKojeSePrikazujeUTime % 60;
            int sekundeJedinice = sekunde % 10;
            int sekundeDesetice = sekunde / 10;
            int minutiJedinice = minuti % 10;
            int minutiDesetice = minuti / 10;
            if (this.currentPlayerTimedRelaxedMode == 0)
            {
                this.textTime.text = 
                    this.stringTimeDveTacke + Convert.ToString(minutiDesetice) + Convert.ToString(minutiJedinice) +
                        ":" + Convert.ToString(sekundeDesetice) + Convert.ToString(sekundeJedinice);
            }
            // The tally is finished only when no chunk is waiting, no flying star is active, and
            // no big star is still popping in.
            if ((!this.animiranjeUTokuIzScore && !this.animiranjeUTokuIzTime) &&
                (!this.cekamoPrikazPoena && !this.animiranjeZvezdice1UToku) && 
                !this.animiranjeZvezdice2UToku && !this.animiranjeZvezdice3UToku)
            {
                flag = true;
                this.currentPlayerBrojPoena = this.brojPoenaIgracaLevelCompleted;
                this.currentPlayerOsvojenBrojZvezdica = this.brojZvezdica;
            }
            else
            {
                flag = false;
            }
            // The accumulator is reset only after a processed step. Shorter frames keep adding to
            // it until the 0.01 s threshold is reached.
            this.ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
        }
        return flag;
    }

    /// <summary>
    /// Clears the placed and animating flags of all three big stars and zeroes their timers, so the
    /// thresholds can trigger their pop-in again. Without this, stars placed earlier never
    /// re-animate. The size and alpha of 1 are overwritten when a trigger starts, which sets 0 and
    /// 0.5.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica()
    {
        this.postavljenaZvezdica1 = false;
        this.postavljenaZvezdica2 = false;
        this.postavljenaZvezdica3 = false;
        this.animiranjeZvezdice1UToku = false;
        this.animiranjeZvezdice2UToku = false;
        this.animiranjeZvezdice3UToku = false;
        this.timeOfAnimationZvezdica1 = 0f;
        this.timeOfAnimationZvezdica2 = 0f;
        this.timeOfAnimationZvezdica3 = 0f;
        this.sizeZvezdice1 = 1f;
        this.sizeZvezdice2 = 1f;
        this.sizeZvezdice3 = 1f;
        this.alphaZvezdice1 = 1f;
        this.alphaZvezdice2 = 1f;
        this.alphaZvezdice3 = 1f;
    }

    /// <summary>
    /// Hitting either the main OK button or its hidden-location copy switches both to the hover
    /// sprite, taken from pattern entry 1. A miss leaves the sprites unchanged. Restoring them is
    /// done by MouseNotOverWatchOut.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
    {
        bool flag = false;
        if ((this.watchOutOK == pogodjeniObjekat) || (this.watchOutOKSkrivenaLokacija == pogodjeniObjekat))
        {
            this.watchOutOK.GetComponent<SpriteRenderer>().sprite = this.mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            this.watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Puts both OK copies back on the normal sprite from pattern entry 0. It runs unconditionally,
    /// whatever the pointer is over.
    /// </summary>
    public void MouseNotOverWatchOut()
    {
        this.watchOutOK.GetComponent<SpriteRenderer>().sprite = this.mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
        this.watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when either OK copy was hit and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
    {
        int pritisnuto = 0;
        if ((this.watchOutOK == pogodjeniObjekat) || (this.watchOutOKSkrivenaLokacija == pogodjeniObjekat))
        {
            pritisnuto = 1;
        }
        return pritisnuto;
    }

    /// <summary>
    /// The WatchOut fades add to this timer and never reset it. It must be zeroed before each
    /// fade-in or fade-out, or the fade starts partway through or ends at once.
    /// </summary>
    public void SetTimeOfAnimationWatchOutToZero()
    {
        this.timeOfAnimationWatchOut = 0f;
    }

    /// <summary>
    /// This is the arrow's bob phase, kept separate from the fade timer. If it is not zeroed, the
    /// bob continues from its previous phase.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero()
    {
        this.timeOfAnimationStrelica = 0f;
    }

    /// <summary>
    /// Fades the WatchOut panel in over 0.25 s. Alpha is t/0.25 clamped to 1, and RGB is scaled by
    /// the same factor, so elements rise from black as well as from transparent. Example: t = 0.1
    /// gives 0.4. The method returns true on the first call after 0.25 s.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;
        this.timeOfAnimationWatchOut += Time.deltaTime;
        this.timeOfAnimationStrelica += Time.deltaTime;
        
        float alpha = this.timeOfAnimationWatchOut/0.25f;
        if (alpha > 1f)
        {
            alpha = 1f;
        }
        float alphaXX = alpha;
        if (this.timeOfAnimationWatchOut > 0.25f)
        {
            flag = true;
        }
        this.watchOutPozadina.GetComponent<Renderer>().material.color = 
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = 
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutOK.GetComponent<Renderer>().material.color = 
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = 
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutStrelica.GetComponent<Renderer>().material.color = 
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = 
            new Color(alpha, alpha, alpha, alphaXX);
        // The arrow bobs at X 697 around its base Y: y = base + 20·sin(10·t), a swing of ±20
        // repeating about every 0.63 s. Its hidden copy is shifted by the camera X offset and the
        // Y offset of the hidden background.
        this.trenutnaPozicijaXWatchOutStrelica = 697f;
        this.trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * this.timeOfAnimationStrelica);
        this.watchOutStrelica.transform.localPosition = 
            new Vector3(this.trenutnaPozicijaXWatchOutStrelica, this.trenutnaPozicijaYWatchOutStrelica, 1f); 
        this.watchOutStrelicaSkrivenaLokacija.transform.localPosition = 
            new Vector3(this.trenutnaPozicijaXWatchOutStrelica + Level18.POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                        this.trenutnaPozicijaYWatchOutStrelica - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 
                        1f); 

        // Text entry 0 fades from the title color, and entries 1 to 9 fade from the body color.
        // Both arrays therefore need at least 10 entries.
        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        float a = zavrsniColorNaslov.a * alphaXX;

        this.textUMeniju[0].color = new Color(r, g, b, a);
        this.textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * alpha;
            g = zavrsniKolorText.g * alpha;
            b = zavrsniKolorText.b * alpha;
            a = zavrsniKolorText.a * alphaXX;

            this.textUMeniju[i].color = new Color(r, g, b, a);
            this.textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }

        return flag;
    }

    /// <summary>
    /// This mirrors the fade-in. Alpha is 1 − t/0.25 clamped at 0, so all parts darken and vanish
    /// over 0.25 s while the arrow keeps bobbing. Example: t = 0.1 gives 0.6. The method returns
    /// true on the first call after 0.25 s.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool flag = false;
        this.timeOfAnimationWatchOut += Time.deltaTime;
        this.timeOfAnimationStrelica += Time.deltaTime;

        float alpha = 1f - (this.timeOfAnimationWatchOut/0.25f);
        if (alpha < 0f)
        {
            alpha = 0f;
        }

        float alphaXX = alpha;
        if (this.timeOfAnimationWatchOut > 0.25f)
        {
            flag = true;
        }
        this.watchOutPozadina.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutOK.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutStrelica.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaXX);
        this.watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaXX);
        this.trenutnaPozicijaXWatchOutStrelica = 697f;
        this.trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * this.timeOfAnimationStrelica);
        this.watchOutStrelica.transform.localPosition =
            new Vector3(this.trenutnaPozicijaXWatchOutStrelica, this.trenutnaPozicijaYWatchOutStrelica, 1f);
        this.watchOutStrelicaSkrivenaLokacija.transform.localPosition =
            new Vector3(this.trenutnaPozicijaXWatchOutStrelica + Level18.POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                        this.trenutnaPozicijaYWatchOutStrelica - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                        1f); 

        // The final title and body colors are scaled by the same falling factor, so at t ≥ 0.25
        // the text is fully transparent black.
        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        float a = zavrsniColorNaslov.a * alphaXX;

        this.textUMeniju[0].color = new Color(r, g, b, a);
        this.textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * alpha;
            g = zavrsniKolorText.g * alpha;
            b = zavrsniKolorText.b * alpha;
            a = zavrsniKolorText.a * alphaXX;

            this.textUMeniju[i].color = new Color(r, g, b, a);
            this.textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }

        return flag;
    }
}
