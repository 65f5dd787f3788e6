/*
 * Shows, lays out and fades the two overlays of this level: the one shown when time runs out and
 * the one shown when the level is finished. Most pieces have a twin at a hidden location, and
 * text, colour and position changes go to both copies together. The fade methods run once per
 * frame. They add Time.deltaTime to a shared timer field and return true once that timer passes
 * 0.25 seconds. No fade method resets its timer, so the timer has to be zeroed before each new
 * fade; SetTimeOfAnimationLevelFinishedToZero does this for the level-finished timer. The last
 * method sets the starting values for the star and point-transfer animation of the level-finished
 * screen.
 */
using UnityEngine;


public partial class Level17 : MonoBehaviour
{
    /// <summary>
    /// Multiplies all four channels of both colours by nivo, so nivo 0 gives transparent black and
    /// nivo 1 gives the colours unchanged. For example, nivo 0.5 on opaque white gives (0.5, 0.5,
    /// 0.5, 0.5). Row 0 takes the title colour and rows 1 to 9 take the text colour, so both text
    /// arrays need at least ten entries.
    /// </summary>
    private void ObojiTekstUMeniju(float nivo, Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        Color bojaNaslova = new Color(zavrsniColorNaslov.r * nivo, zavrsniColorNaslov.g * nivo, zavrsniColorNaslov.b * nivo, zavrsniColorNaslov.a * nivo);
        textUMeniju[0].color = bojaNaslova;
        textUMenijuSkrivenaLokacija[0].color = bojaNaslova;

        for (int red = 1; red < 10; red++)
        {
            Color bojaTeksta = new Color(zavrsniKolorText.r * nivo, zavrsniKolorText.g * nivo, zavrsniKolorText.b * nivo, zavrsniKolorText.a * nivo);
            textUMeniju[red].color = bojaTeksta;
            textUMenijuSkrivenaLokacija[red].color = bojaTeksta;
        }
    }

    /// <summary>
    /// Puts nivo into every channel, so the times-up sprites go from transparent black at 0 to an
    /// untinted, fully opaque material at 1.
    /// </summary>
    private void ObojiTimesUp(float nivo)
    {
        Color boja = new Color(nivo, nivo, nivo, nivo);
        timesUpPozadina.GetComponent<Renderer>().material.color = boja;
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = boja;
        timesUpTryAgain.GetComponent<Renderer>().material.color = boja;
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = boja;
    }

    /// <summary>
    /// Called once per frame. With frames of 0.1 s the timer reads 0.1, 0.2 and 0.3, which gives
    /// nivo 0.4, 0.8 and then 1 after clamping; only that third frame returns true.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationTimesUp += Time.deltaTime;

        float nivo = timeOfAnimationTimesUp / 0.25f;
        if (nivo > 1f)
        {
            nivo = 1f;
        }
        // The test is strictly greater than 0.25, so a frame that lands exactly on 0.25 already
        // shows nivo 1 but returns false, and the next frame returns true.
        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaZavrsena = true;
        }

        ObojiTimesUp(nivo);
        ObojiTekstUMeniju(nivo, zavrsniColorNaslov, zavrsniKolorText);
        return animacijaZavrsena;
    }

    /// <summary>
    /// Uses the same timer as the fade-in. If the timer is not zeroed after a fade-in, it starts
    /// above 0.25, so the first frame draws nivo 0 and returns true straight away. Otherwise a
    /// timer of 0.1 gives nivo 0.6.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationTimesUp += Time.deltaTime;

        float nivo = 1f - timeOfAnimationTimesUp / 0.25f;
        if (nivo < 0f)
        {
            nivo = 0f;
        }
        if (timeOfAnimationTimesUp > 0.25f)
        {
            animacijaZavrsena = true;
        }

        ObojiTimesUp(nivo);
        ObojiTekstUMeniju(nivo, zavrsniColorNaslov, zavrsniKolorText);
        return animacijaZavrsena;
    }

    /// <summary>
    /// Writes ten strings to both copies of each row, so stringovi must hold at least ten entries.
    /// Row 0 gets the title font size and rows 1 to 9 get the text font size.
    /// </summary>
    private void PostaviTekstoveUMeniju(string[] stringovi, int fontSizeNaslov, int fontSizeText)
    {
        for (int red = 0; red < 10; red++)
        {
            textUMeniju[red].text = stringovi[red];
            textUMenijuSkrivenaLokacija[red].text = stringovi[red];
            int velicina = (red == 0) ? fontSizeNaslov : fontSizeText;
            textUMeniju[red].fontSize = velicina;
            textUMenijuSkrivenaLokacija[red].fontSize = velicina;
        }
    }

    /// <summary>
    /// Turns on the times-up background, the try-again object and the shared menu image, with their
    /// hidden twins, and then fills and places the text rows. Colours are not set here; they come
    /// from the fade or darken methods.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpPozadinaSkrivenaLokacija.SetActive(true);
        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        PostaviTekstoveUMeniju(stringoviZaTimesUp, fontSizeNaslov, fontSizeText);

        // Y positions for rows 0 to 4 only; row 1 uses the named constant. Rows 5 to 9 fall
        // through to the else branch.
        float[] visineRedova = new float[] { 200f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 60f, -20f, -80f };
        for (int red = 0; red < 10; red++)
        {
            if (red < visineRedova.Length)
            {
                textUMeniju[red].transform.localPosition = new Vector3(0f, visineRedova[red], 1f);
                // The hidden copy is moved across by the hidden camera's X and down by the hidden
                // background's final Y. For example, row 0 at Y 200 ends up at 200 minus
                // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
                textUMenijuSkrivenaLokacija[red].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, visineRedova[red] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
            }
            else
            {
                // Rows without a listed height go to the local origin. For their hidden copies
                // this is also the plain origin, without the hidden-location offset that rows 0 to
                // 4 get.
                textUMeniju[red].transform.localPosition = new Vector3(0f, 0f, 1f);
                textUMenijuSkrivenaLokacija[red].transform.localPosition = new Vector3(0f, 0f, 1f);
            }
        }
    }

    /// <summary>
    /// Hides the same six objects that AktivirajTimesUp turns on.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);
        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Sets the times-up sprites and all ten rows, in both copies, straight to the fully
    /// transparent end state of a fade-out.
    /// </summary>
    public void ZatamniTimesUp()
    {
        ObojiTimesUp(0f);
        for (int red = 0; red < 10; red++)
        {
            textUMeniju[red].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[red].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Returns true and switches the continue button to sprite 1 of the template array only when
    /// the hit object is that button. Any other hit returns false and leaves the sprite as it is.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        bool misIznadDugmeta = false;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            misIznadDugmeta = true;
        }
        return misIznadDugmeta;
    }

    /// <summary>
    /// Puts back sprite 0 without checking anything, so it can be called every frame the pointer is
    /// not over the button.
    /// </summary>
    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the continue button and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        int pritisnutoDugme = 0;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            pritisnutoDugme = 1;
        }
        return pritisnutoDugme;
    }

    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0f;
    }

    /// <summary>
    /// Fades in the background, the three ghost stars and the completed-level text. The solid stars
    /// and the continue button are not touched here; the continue button has its own fade below.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationLevelFinished += Time.deltaTime;

        float nivo = timeOfAnimationLevelFinished / 0.25f;
        if (nivo > 1f)
        {
            nivo = 1f;
        }
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        Color boja = new Color(nivo, nivo, nivo, nivo);
        levelFinishedPozadina.GetComponent<Renderer>().material.color = boja;
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = boja;
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = boja;
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = boja;
        textLevelCompleted.color = boja;

        ObojiTekstUMeniju(nivo, zavrsniColorNaslov, zavrsniKolorText);
        return animacijaZavrsena;
    }

    /// <summary>
    /// Uses the same timer as the other level-finished fades. If it is not zeroed after the main
    /// fade-in, the button appears fully opaque on the first frame and the method returns true.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool animacijaZavrsena = false;
        timeOfAnimationLevelFinished += Time.deltaTime;

        float nivo = timeOfAnimationLevelFinished / 0.25f;
        if (nivo > 1f)
        {
            nivo = 1f;
        }
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(nivo, nivo, nivo, nivo);
        return animacijaZavrsena;
    }

    /// <summary>
    /// Fades out a larger set than the fade-in covers: the solid stars and the continue button as
    /// well, so everything shown during the sequence reaches alpha 0 together.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaZavrsena = false;
        timeOfAnimationLevelFinished += Time.deltaTime;

        float nivo = 1f - timeOfAnimationLevelFinished / 0.25f;
        if (nivo < 0f)
        {
            nivo = 0f;
        }
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            animacijaZavrsena = true;
        }

        Color boja = new Color(nivo, nivo, nivo, nivo);
        levelFinishedPozadina.GetComponent<Renderer>().material.color = boja;
        zvezdica1Velika.GetComponent<Renderer>().material.color = boja;
        zvezdica2Velika.GetComponent<Renderer>().material.color = boja;
        zvezdica3Velika.GetComponent<Renderer>().material.color = boja;
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = boja;
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = boja;
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = boja;
        levelFinishedContinue.GetComponent<Renderer>().material.color = boja;
        textLevelCompleted.color = boja;

        ObojiTekstUMeniju(nivo, zavrsniColorNaslov, zavrsniKolorText);
        return animacijaZavrsena;
    }

    /// <summary>
    /// Turns on the level-finished background, the continue button, the ghost stars, the text
    /// backing and the menu images. It resets the completed-level text to "0" and fills the ten
    /// menu rows.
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
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        PostaviTekstoveUMeniju(stringoviZaLevelFinished, fontSizeNaslov, fontSizeText);

        // Only rows 0 and 1 are placed: the title at Y 200, and row 1 at X -160, Y 115. Their
        // hidden copies get the same offsets as the times-up layout.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1f);
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160f, 115f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

        // Rows 2 to 9 are parked at the origin in both copies.
        for (int red = 2; red < 10; red++)
        {
            textUMeniju[red].transform.localPosition = new Vector3(0f, 0f, 1f);
            textUMenijuSkrivenaLokacija[red].transform.localPosition = new Vector3(0f, 0f, 1f);
        }
    }

    /// <summary>
    /// Besides the objects turned on in AktivirajLevelFinished, this also hides the solid stars and
    /// every score star and time star, whichever of them were turned on during the animation.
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
        {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Sets every level-finished piece and all twenty text copies to transparent black in one call.
    /// This includes the solid stars and the continue button.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        Color crna = new Color(0f, 0f, 0f, 0f);
        levelFinishedPozadina.GetComponent<Renderer>().material.color = crna;
        levelFinishedContinue.GetComponent<Renderer>().material.color = crna;
        zvezdica1Velika.GetComponent<Renderer>().material.color = crna;
        zvezdica2Velika.GetComponent<Renderer>().material.color = crna;
        zvezdica3Velika.GetComponent<Renderer>().material.color = crna;
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = crna;
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = crna;
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = crna;
        textLevelCompleted.color = crna;

        for (int red = 0; red < 10; red++)
        {
            textUMeniju[red].color = crna;
            textUMenijuSkrivenaLokacija[red].color = crna;
        }
    }

    /// <summary>
    /// Must run before the level-finished animation. The score transfer starts first and the time
    /// transfer starts switched off. The displayed score and time begin at the player's current
    /// values, and the completed-level total begins at 0.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        // A time bonus is given only when the mode value is 0: 15 points per unit of time left, so
        // 20 units left gives 300. In any other mode the bonus stays 0.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears every wait slot: its timer, its in-progress flag and the points queued for that
        // frame.
        for (int frejm = 0; frejm < MAX_BROJ_FREJMOVA_ZA_CEKANJE; frejm++)
        {
            vremeCekanjaZaPrikazPoena[frejm] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[frejm] = false;
            brojPoenaKojiPrebacujemoUFrame[frejm] = 0;
        }

        // Every score star starts fully opaque, not animating, at the score start X and at Y 544.
        for (int zvezdica = 0; zvezdica < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; zvezdica++)
        {
            animacijaUTokuScoreLevelCompleted[zvezdica] = false;
            alphaZvezdiceIzScore[zvezdica] = 1f;
            timeOfAnimationZvezdicaIzScore[zvezdica] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[zvezdica] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[zvezdica] = 544f;
        }

        // The first score star is made visible and starts moving at once, towards the first star's
        // X and Y -40. The first time star is due to be released after 0.1 seconds.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;

        // Resets the time-star arrays to not animating, alpha 1, timer 0 and start position (697,
        // 544). The loop is bounded by the score-star maximum.
        for (int zvezdica = 0; zvezdica < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; zvezdica++)
        {
            animacijaUTokuTimeLevelCompleted[zvezdica] = false;
            alphaZvezdiceIzTime[zvezdica] = 1f;
            timeOfAnimationZvezdicaIzTime[zvezdica] = 0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[zvezdica] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[zvezdica] = 544f;
        }
    }
}
