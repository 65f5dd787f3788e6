/*
 * Drives the two end-of-level panels, the "times up" panel and the "level finished" panel, by
 * toggling their objects, writing their menu text and layout, and fading their colours in or out
 * over a quarter second. Each fade method is meant to be called once per frame: it adds
 * Time.deltaTime to a shared timer, recolours everything from that timer, and returns true once
 * the fade has run its course. Every menu text row exists twice, in textUMeniju and in
 * textUMenijuSkrivenaLokacija, and each method writes both in step. The Aktiviraj methods fill
 * texts and positions, the Zatamni methods make everything fully transparent, and
 * PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished resets the counters for the
 * level-completed score and star animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{
    /// <summary>
    /// Fades the times-up panel in and returns true once it is complete. timeOfAnimationTimesUp
    /// only grows here, so it must be zeroed before a new fade, or the first frame already shows
    /// full alpha.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool ret = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        // Alpha rises linearly to 1 over 0.25 seconds; with 0.1 s frames the timer reads 0.1, 0.2,
        // 0.3 and alpha becomes 0.4, 0.8, then 1.2 clamped to 1.
        float alpha = timeOfAnimationTimesUp / 0.25f;
        if (alpha > 1)
        {
            alpha = 1;
        }
        float alphaCollider = alpha;
        // Completion is tested on the timer, not on alpha, and with a strict comparison, so a
        // timer of exactly 0.25 gives full alpha but still returns false; true comes on the next
        // frame.
        if (timeOfAnimationTimesUp > 0.25f)
        {
            ret = true;
        }
        // Sprites are tinted with grey equal to alpha and the same transparency, so they brighten
        // from black to their own colours while becoming opaque.
        timesUpPozadina.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        timesUpTryAgain.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        // Row 0 uses the title colour and rows 1 to 9 the body colour, each channel, alpha
        // included, scaled by the fade factor; at alpha 0.5 a title colour (1, 0.8, 0, 1) becomes
        // (0.5, 0.4, 0, 0.5).
        float cRed = zavrsniColorNaslov.r * alpha;
        float cGreen = zavrsniColorNaslov.g * alpha;
        float cBlue = zavrsniColorNaslov.b * alpha;
        float cAlpha = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        textUMenijuSkrivenaLokacija[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        // Indices 1 to 9 are written, so both text arrays must hold at least ten elements.
        for (int i = 1; i < 10; i += 1)
        {
            cRed = zavrsniKolorText.r * alpha;
            cGreen = zavrsniKolorText.g * alpha;
            cBlue = zavrsniKolorText.b * alpha;
            cAlpha = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
        }
        return ret;
    }

    /// <summary>
    /// Mirror of the fade-in, running alpha from 1 down to 0 on the same timer, so the timer must
    /// be zeroed before it too; true is returned once more than 0.25 s has accumulated.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool ret = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        // With 0.1 s frames alpha goes 0.6, 0.2, then 0 after the clamp, and the fully transparent
        // colours stay in place after the method reports completion.
        float alpha = 1 - timeOfAnimationTimesUp / 0.25f;
        if (alpha < 0)
        {
            alpha = 0;
        }
        float alphaCollider = alpha;
        if (timeOfAnimationTimesUp > 0.25f)
        {
            ret = true;
        }
        timesUpPozadina.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        timesUpTryAgain.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color =
            new Color(alpha, alpha, alpha, alphaCollider);
        float cRed = zavrsniColorNaslov.r * alpha;
        float cGreen = zavrsniColorNaslov.g * alpha;
        float cBlue = zavrsniColorNaslov.b * alpha;
        float cAlpha = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        textUMenijuSkrivenaLokacija[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        for (int i = 1; i < 10; i += 1)
        {
            cRed = zavrsniKolorText.r * alpha;
            cGreen = zavrsniKolorText.g * alpha;
            cBlue = zavrsniKolorText.b * alpha;
            cAlpha = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
        }
        return ret;

    }

    /// <summary>
    /// Shows the times-up panel and fills its ten text rows; stringoviZaTimesUp must hold at least
    /// ten entries or the indexing throws. It does not change colours, so the panel appears in
    /// whatever tint the last fade or ZatamniTimesUp left.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpPozadinaSkrivenaLokacija.SetActive(true);
        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
        for (int i = 0; i < 10; i += 1)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];
            // Only row 0 gets the title font size; the other nine rows share the body size.
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }
        // Rows 0 to 4 are stacked vertically and rows 5 to 9 are parked at the origin; row 1's
        // height comes from TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, the others are fixed.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
        textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
        // Each hidden copy keeps the same vertical layout, moved sideways by
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        // row 2 at y 60 lands at 60 minus that offset.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = 
            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 
                - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[1].transform.localPosition =
            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y 
                - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition =
             new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 
                - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition =
            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 
            - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition =
            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 
                - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        // Hidden rows 5 to 9 are placed at the plain origin, without the offset applied to rows 0
        // to 4.
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition =  new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition =  new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition =  new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition =  new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Hides the times-up objects and the shared menu images; text colours and contents are left as
    /// they are.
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
    /// Sets every times-up sprite and all ten text rows in both arrays to transparent black, the
    /// same state LevelFadeInTimesUp produces at alpha 0, so a fade-in can start from it without a
    /// jump.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < 10; i += 1)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Shows the hover sprite, slot 1 of mustraLevelFinishedContinue, when the object under the
    /// pointer is the continue button, and returns whether it was. On a miss it leaves the sprite
    /// alone, so MouseNotOverLevelFinished must be called to restore the normal look.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        bool ret = false;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            
            ret = true;
        }

        return ret;
    }

    /// <summary>
    /// Restores the normal continue sprite from slot 0, with no check of where the pointer is.
    /// </summary>
    public void MouseNotOverLevelFinished()
    {
        this.levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the pressed object is the continue button and 0 for anything else, including
    /// null.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        int ret = 0;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            ret = 1;
        }
        return ret;
    }

    /// <summary>
    /// Must run before each level-finished fade, because all three fades add to this one timer.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0;
    }

    /// <summary>
    /// Fades in the level-finished background, the three ghost stars and the level-completed
    /// counter text, plus the menu rows. The continue button and the real stars are not touched
    /// here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool ret = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha1 = timeOfAnimationLevelFinished / 0.25f;
        if (alpha1 > 1)
        {
            alpha1 = 1;
        }
        float alphaCollider = alpha1;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            ret = true;
        }
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        // The counter text is tinted white scaled by alpha, not with either of the colour
        // arguments.
        textLevelCompleted.color = new Color(alpha1, alpha1, alpha1, alphaCollider);

        float cRed = zavrsniColorNaslov.r * alpha1;
        float cGreen = zavrsniColorNaslov.g * alpha1;
        float cBlue = zavrsniColorNaslov.b * alpha1;
        // Text transparency is scaled by alphaCollider, which equals alpha1 here, so the result
        // matches the times-up fade.
        float cAlpha = zavrsniColorNaslov.a * alphaCollider;
        textUMeniju[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        textUMenijuSkrivenaLokacija[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        for (int i = 1; i < 10; i += 1)
        {
            cRed = zavrsniKolorText.r * alpha1;
            cGreen = zavrsniKolorText.g * alpha1;
            cBlue = zavrsniKolorText.b * alpha1;
            cAlpha = zavrsniKolorText.a * alphaCollider;
            textUMeniju[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
        }
        return ret;
    }

    /// <summary>
    /// Fades only the continue button, on the shared level-finished timer. If the timer is not
    /// zeroed after the panel fade-in, it is already past 0.25 and the button appears at full
    /// alpha, returning true on its first call.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool ret = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha1 = timeOfAnimationLevelFinished / 0.25f;
        if (alpha1 > 1)
        {
            alpha1 = 1;
        }
        float alphaCollider = alpha1;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            ret = true;
        }
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);

        return ret;
    }

    /// <summary>
    /// Fades out everything the level-finished panel uses, including the real stars and the
    /// continue button, which the fade-in methods handle separately or not at all.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool ret = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        // Alpha drops linearly from 1 to 0 over 0.25 s; a timer of 0.15 gives 1 - 0.6 = 0.4.
        float alpha1 = 1 - timeOfAnimationLevelFinished / 0.25f;
        if (alpha1 < 0)
        {
            alpha1 = 0;
        }
        float alphaCollider = alpha1;
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            ret = true;
        }
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha1, alpha1, alpha1, alphaCollider);
        textLevelCompleted.color = new Color(alpha1, alpha1, alpha1, alphaCollider);

        float cRed = zavrsniColorNaslov.r * alpha1;
        float cGreen = zavrsniColorNaslov.g * alpha1;
        float cBlue = zavrsniColorNaslov.b * alpha1;
        float cAlpha = zavrsniColorNaslov.a * alphaCollider;
        textUMeniju[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        textUMenijuSkrivenaLokacija[0].color = new Color(cRed, cGreen, cBlue, cAlpha);
        for (int i = 1; i < 10; i += 1)
        {
            cRed = zavrsniKolorText.r * alpha1;
            cGreen = zavrsniKolorText.g * alpha1;
            cBlue = zavrsniKolorText.b * alpha1;
            cAlpha = zavrsniKolorText.a * alphaCollider;
            textUMeniju[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(cRed, cGreen, cBlue, cAlpha);
        }
        return ret;
    }

    /// <summary>
    /// Shows the level-finished panel with its ghost stars but not the real stars, and starts the
    /// counter text at "0". stringoviZaLevelFinished needs at least ten entries.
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
        for (int i = 0; i < 10; i += 1)
        {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }
        // Only two rows are laid out: the title at y 200 and row 1 moved 160 units left at y 115;
        // the remaining rows are parked at the origin.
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
        textUMenijuSkrivenaLokacija[0].transform.localPosition =
            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200
                - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        // The hidden copy of row 1 keeps its 160-unit left shift on top of the hidden-view offset,
        // so its x is POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160.
        textUMenijuSkrivenaLokacija[1].transform.localPosition =
            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160, 115
                - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Hides every level-finished object, including the real stars and the full pools of score and
    /// time stars, so a later activation starts with none of them visible.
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
        // The loops run to the configured maximum counts, so zvezdicaScore and zvezdicaTime must
        // be at least that long.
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

    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for (int i = 0; i < 10; i += 1)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Resets all counters for the level-completed tally before it starts. The score phase is
    /// switched on and the time phase off, so the score stars are animated first.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
        // The displayed score and time begin at the player's current values, and the transferred
        // total starts at zero.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        // Remaining time earns bonus points only when currentPlayerTimedRelaxedMode is 0, at 15
        // points per unit: 20 left gives 300. In any other mode the timed bonus stays 0.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;
        // Clears every per-frame waiting slot, so no delayed point transfer from an earlier tally
        // carries over.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }
        // Each score star is returned to full opacity, a zero animation timer and the fixed start
        // position before any of them is released.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1;
            timeOfAnimationZvezdicaIzScore[i] = 0;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;
        }
        // Only the first score star is shown and marked animating now, and its target position is
        // set here; the other stars remain inactive.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        // preostaloVremeDoIzpustanjaSledeceZvezdiceTime is set to 0.1 here.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;
        // Gives the time stars the same reset as the score stars, with their own start position
        // (697, 544), and leaves them not animating.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1;
            timeOfAnimationZvezdicaIzTime[i] = 0;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
        }
    }


    //final animation - LEVEL COMPLETED
    // podaci za animaciju


}
