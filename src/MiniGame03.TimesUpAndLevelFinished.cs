/*
 * Drives two end-of-level overlays of the mini-game: a time-up screen and a level-finished screen.
 * The Aktiviraj methods switch objects on and fill the shared ten-slot textUMeniju with
 * caller-supplied strings, font sizes and fixed positions, while the Deaktiviraj methods switch
 * them off and the Zatamni methods turn them transparent black. The fade methods are meant to be
 * called once per frame. They all advance the same timeOfAnimationLevelFinished by Time.deltaTime
 * and return true once 0.25 seconds have passed, so SetTimeOfAnimationLevelFinishedToZero has to
 * run before each fade. The hover and click helpers compare a hit object with the continue button,
 * and the last method resets the state used by the score-tally and star animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour
{
    /// <summary>
    /// The array needs at least ten strings and textUMeniju needs ten elements, otherwise indexing
    /// throws IndexOutOfRangeException. Slot 0 is the title and gets fontSizeNaslov, while slots 1
    /// to 9 get fontSizeText.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; ++i)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Only slots 0 to 2 get their own places: the title at TIMES_UP_MENI_NASLOV_KOORDINATA_Y,
        // slot 1 at y 60 and slot 2 at y -20. The other seven are set to the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, TIMES_UP_MENI_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(0, 60, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, -20, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Hides the same three objects that AktivirajTimesUp shows. The text strings and colours in
    /// textUMeniju are left as they are.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    public void ZatamniTimesUp() // Zatamnjuje menije koji se prikazuju
    {
        // Colour (0, 0, 0, 0) is black with zero alpha, so these objects stay active but draw
        // nothing visible.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < 10; ++i)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Swaps in the highlighted sprite from mustraLevelFinishedContinue[1] and returns true only
    /// when the hit object is the continue button. For any other object, including null, the sprite
    /// is untouched and the method returns false.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        bool poklapanje = false;

        if (levelFinishedContinue == pogodjeniObjekat)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            poklapanje = true;
        }

        return poklapanje;
    }

    public void MouseNotOverLevelFinished()
    {
        // Restores the normal sprite from index 0 unconditionally, so it can be called on any
        // frame where the pointer is off the button.
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the continue button was hit and 0 for anything else. The caller reads 0 as no
    /// button pressed.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        int dugmePritisnuto = 0;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            dugmePritisnuto = 1;
        }
        return dugmePritisnuto;
    }

    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        // All three fade methods accumulate into this one timer, so it must be cleared between
        // fades. Otherwise the next fade starts past 0.25 s, jumps to its end colour and reports
        // done on its first frame.
        timeOfAnimationLevelFinished = 0;
    }

    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) // Postepena pojava svih elemenata sa ekrana
    {
        bool zavrseno = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;

        // The fade factor grows linearly over 0.25 s and is clamped at 1. For example, 0.1 s
        // elapsed gives 0.4, and 0.3 s is clamped to 1.
        float bojaColor = timeOfAnimationLevelFinished / 0.25f;
        if (bojaColor > 1)
        {
            bojaColor = 1;
        }
        float alphaColor = bojaColor;

        // Completion is reported only once the timer is strictly above 0.25. By that frame the
        // factor is already clamped to 1, so the last drawn frame is at full colour.
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            zavrseno = true;
        }

        // The background, the ghost stars and the completed-level text are multiplied by a grey
        // level equal to alpha. They brighten from invisible black to an untinted white
        // multiplier. The continue button is left to its own fade.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        textLevelCompleted.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);

        float zavrsniColorNaslov_r = 0;
        float zavrsniColorNaslov_g = 0;
        float zavrsniColorNaslov_b = 0;
        float zavrsniColorNaslov_a = 0;

        // The title colour is scaled component by component. A target of (1, 0.5, 0, 1) at factor
        // 0.4 gives (0.4, 0.2, 0, 0.4).
        zavrsniColorNaslov_r = zavrsniColorNaslov.r * bojaColor;
        zavrsniColorNaslov_g = zavrsniColorNaslov.g * bojaColor;
        zavrsniColorNaslov_b = zavrsniColorNaslov.b * bojaColor;
        zavrsniColorNaslov_a = zavrsniColorNaslov.a * alphaColor;

        textUMeniju[0].color = new Color(zavrsniColorNaslov_r, zavrsniColorNaslov_g, zavrsniColorNaslov_b, zavrsniColorNaslov_a);
        // Slots 1 to 9 all receive the same scaled zavrsniKolorText. The values are recomputed on
        // each pass but do not change between iterations.
        for (int i = 1; i < 10; ++i)
        {
            zavrsniColorNaslov_r = zavrsniKolorText.r * bojaColor;
            zavrsniColorNaslov_g = zavrsniKolorText.g * bojaColor;
            zavrsniColorNaslov_b = zavrsniKolorText.b * bojaColor;
            zavrsniColorNaslov_a = zavrsniKolorText.a * alphaColor;
            textUMeniju[i].color = new Color(zavrsniColorNaslov_r, zavrsniColorNaslov_g, zavrsniColorNaslov_b, zavrsniColorNaslov_a);
        }

        return zavrseno;
    }

    /// <summary>
    /// Fades in only the continue button, using the same timing as the main fade-in. It is meant to
    /// follow it after the timer has been reset again.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton() // Postepena pojava dugmeta continue
    {
        bool zavrseno = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;

        float bojaColor = timeOfAnimationLevelFinished / 0.25f;
        if (bojaColor > 1)
        {
            bojaColor = 1;
        }
        float alphaColor = bojaColor;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            zavrseno = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);

        return zavrseno;
    }

    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) // Postepena promena elemenata da postepeno nestanu iz menija
    {
        bool zavrseno = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;

        // Runs the fade-in curve in reverse. For example, 0.1 s elapsed gives 1 - 0.4 = 0.6, and
        // anything past 0.25 s is clamped to 0.
        float bojaColor = 1 - timeOfAnimationLevelFinished / 0.25f;
        if (bojaColor < 0)
        {
            bojaColor = 0;
        }
        float alphaColor = bojaColor;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            zavrseno = true;
        }

        // Unlike the fade-in, this also fades the full stars and the continue button, so
        // everything the level-finished screen shows disappears together.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);

        textLevelCompleted.color = new Color(bojaColor, bojaColor, bojaColor, alphaColor);

        float zavrsniColorNaslov_r = 0;
        float zavrsniColorNaslov_g = 0;
        float zavrsniColorNaslov_b = 0;
        float zavrsniColorNaslov_a = 0;

        zavrsniColorNaslov_r = zavrsniColorNaslov.r * bojaColor;
        zavrsniColorNaslov_g = zavrsniColorNaslov.g * bojaColor;
        zavrsniColorNaslov_b = zavrsniColorNaslov.b * bojaColor;
        zavrsniColorNaslov_a = zavrsniColorNaslov.a * alphaColor;

        // The title and the other nine text slots shrink toward transparent black using the same
        // factor as the objects above.
        textUMeniju[0].color = new Color(zavrsniColorNaslov_r, zavrsniColorNaslov_g, zavrsniColorNaslov_b, zavrsniColorNaslov_a);
        for (int i = 1; i < 10; ++i)
        {
            zavrsniColorNaslov_r = zavrsniKolorText.r * bojaColor;
            zavrsniColorNaslov_g = zavrsniKolorText.g * bojaColor;
            zavrsniColorNaslov_b = zavrsniKolorText.b * bojaColor;
            zavrsniColorNaslov_a = zavrsniKolorText.a * alphaColor;
            textUMeniju[i].color = new Color(zavrsniColorNaslov_r, zavrsniColorNaslov_g, zavrsniColorNaslov_b, zavrsniColorNaslov_a);
        }

        return zavrseno;
    }

    /// <summary>
    /// Only the ghost stars are shown here, while the full stars stay as they were. The
    /// completed-level text starts at "0". The same ten-string and ten-slot requirement as
    /// AktivirajTimesUp applies.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; ++i)
        {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // The title is at y 200 and slot 1 is offset left to (-160, 115). The remaining slots are
        // placed at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
        textUMeniju[1].transform.localPosition = new Vector3(-160, 115, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
    }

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
        // The zvezdicaScore and zvezdicaTime arrays must hold at least the two MAX constants'
        // worth of elements, or these loops throw.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++i)
        {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ++i)
        {
            zvezdicaTime[i].SetActive(false);
        }
        slikaZaTextLevelCompleted.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    public void ZatamniLevelFinished()
    {
        // Sets every element of the level-finished screen to transparent black without
        // deactivating anything. This leaves the elements ready for a fade-in to brighten them
        // from zero.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        textLevelCompleted.color = new Color(0, 0, 0, 0);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < 10; ++i)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }

    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score part of the tally animates first, and the time part is off at the start.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
        // The displayed score and time start from the player's current totals. The transferred and
        // completed counters start at zero.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        // A time bonus is computed only when currentPlayerTimedRelaxedMode is 0. For example, 12
        // seconds left gives 12 × BROJ_POENA_ZA_JEDNU_SEKUNDU points, and any other mode leaves
        // the bonus at 0.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * BROJ_POENA_ZA_JEDNU_SEKUNDU;
        }

        ukupanPrebaceniBrojPoena = 0;

        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;
        // Clears every per-frame wait slot, meaning the wait time, the active flag and the points
        // queued for that frame, so no leftover transfer from a previous level resumes.
        for (int j = 0; j < MAX_BROJ_FREJMOVA_ZA_CEKANJE; ++j)
        {
            vremeCekanjaZaPrikazPoena[j] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[j] = false;
            brojPoenaKojiPrebacujemoUFrame[j] = 0;
        }

        // Every score star starts opaque, not animating, with a zero timer, at x
        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y 544.
        for (int j = 0; j < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++j)
        {
            animacijaUTokuScoreLevelCompleted[j] = false;
            alphaZvezdiceIzScore[j] = 1;
            timeOfAnimationZvezdicaIzScore[j] = 0;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[j] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[j] = 544;
        }
        // Only the first score star is made visible and marked as animating, so the tally starts
        // with exactly one star in flight.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // Only star 0 gets a target position here, (-170, -40). No other target slots are set in
        // this method.
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = -170;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;

        // Time-star state is reset to not animating, opaque, with a zero timer, starting from
        // (889, 544).
        for (int j = 0; j < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++j)
        {
            animacijaUTokuTimeLevelCompleted[j] = false;
            alphaZvezdiceIzTime[j] = 1;
            timeOfAnimationZvezdicaIzTime[j] = 0;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[j] = 889;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[j] = 544;
        }
    }
}
