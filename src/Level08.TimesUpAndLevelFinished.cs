/*
 * Drives the time's-up panel and the level-finished panel: activation fills ten text rows and
 * places them, fade methods ramp colours per frame over 0.25 s, darken methods zero every colour,
 * and deactivation hides the objects. Most menu objects have a twin at the hidden location, and
 * every fade writes the real object and its twin in the same frame. Fades read two accumulating
 * timers, timeOfAnimationTimesUp and timeOfAnimationLevelFinished, which none of the fades reset,
 * so each must be zero before a fade starts. The mouse methods check only the real continue
 * button. The last method seeds the state of the score and time tally animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
    //TIMES UP

    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Stays false until the shared timer passes 0.25 s.
        bool vrati = false;

        // The timer only grows. The fade-out below advances the same field, so it must be zeroed
        // between the two fades.
        timeOfAnimationTimesUp += Time.deltaTime; //na svaki fame prosledjuje se iznos proteklog vremena od prethodnog framea

        // Elapsed time over 0.25 s gives the progress: 0.1 s gives 0.4, and 0.3 s gives 1.2, which
        // the clamp below cuts to 1.
        float alpha = (float)(timeOfAnimationTimesUp / 0.25f);

        if (alpha > 1.0f) //alpha max = 1.0
        {
            alpha = 1.0f;
        }

        // Equals alpha, so the background colour is (a, a, a, a) and brightness and opacity rise
        // together.
        float zatamniPozadinu = (float)(alpha);

        // This is true on the first frame past 0.25 s, and alpha is already clamped to 1 then, so
        // that frame writes the full colours.
        if (timeOfAnimationTimesUp > 0.25f) //u slucaju da fejdovanje je zavrseno onda prebaci promenljivu fadeIn u vrednost tocno
        {
            vrati = true;
        }

        //Pozadinska slika...

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        // The hidden twins get the same colour in the same frame, so both copies match.
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);

        //Textovi u meniju, stvarni i skriveni...

        float alphaCrvena = (zavrsniColorNaslov.r * alpha);
        float alphaZelena = (zavrsniColorNaslov.g * alpha);
        float alphaPlava = (zavrsniColorNaslov.b * alpha);
        float alphaTransparent = (zavrsniColorNaslov.a * alpha);
        // Row 0 takes the title colour, with every channel scaled by alpha: a title of (1, 0.5, 0,
        // 1) at alpha 0.4 becomes (0.4, 0.2, 0, 0.4).
        textUMeniju[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);

        // Rows 1–9 take the body colour, so both text arrays need at least 10 entries.
        for (int i = 1; i < 10; i++)
        {
            alphaCrvena = (zavrsniKolorText.r * alpha);
            alphaZelena = (zavrsniKolorText.g * alpha);
            alphaPlava = (zavrsniKolorText.b * alpha);
            alphaTransparent = (zavrsniKolorText.a * alpha);
            textUMeniju[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        }

        // The caller repeats this every frame until it returns true.
        return vrati;
    }

    /// <summary>
    /// Mirror of the fade-in: it reads the same timer and colours and ramps down instead of up.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vrati = false;

        timeOfAnimationTimesUp += Time.deltaTime; //na svaki fame prosledjuje se iznos proteklog vremena od prethodnog framea

        // Progress counts down: 0.1 s gives 0.6, and 0.3 s gives -0.2, which the clamp below
        // raises to 0.
        float alpha = (float)(1.0f - (timeOfAnimationTimesUp / 0.25f));

        if (alpha < 0.0f) //alpha min = 0.0f
        {
            alpha = 0.0f;
        }

        float zatamniPozadinu = (float)(alpha);

        // On the first frame past 0.25 s alpha is already 0, so every object ends fully
        // transparent.
        if (timeOfAnimationTimesUp > 0.25f) //u slucaju da fejdovanje je zavrseno onda prebaci promenljivu fadeIn u vrednost tocno
        {
            vrati = true;
        }

        //Pozadinska slika...

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);

        //Textovi u meniju, stvarni i skriveni...

        float alphaCrvena = (zavrsniColorNaslov.r * alpha);
        float alphaZelena = (zavrsniColorNaslov.g * alpha);
        float alphaPlava = (zavrsniColorNaslov.b * alpha);
        float alphaTransparent = (zavrsniColorNaslov.a * alpha);
        textUMeniju[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);

        for (int i = 1; i < 10; i++)
        {
            alphaCrvena = (zavrsniKolorText.r * alpha);
            alphaZelena = (zavrsniKolorText.g * alpha);
            alphaPlava = (zavrsniKolorText.b * alpha);
            alphaTransparent = (zavrsniKolorText.a * alpha);
            textUMeniju[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        }

        return vrati;
    }

    /// <summary>
    /// stringoviZaTimesUp needs at least 10 entries, or the loop indexes past its end. This shows
    /// the background, the try-again button, the shared menu image, and their twins.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpPozadinaSkrivenaLokacija.SetActive(true);
        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        // Row 0 is the title and gets fontSizeNaslov; rows 1–9 get fontSizeText.
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];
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

        // Rows 0–4 stack down the centre line. Row 1's Y comes from
        // TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0.0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0.0f, 60.0f, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0.0f, -20.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, -80.0f, 1.0f);
        // This panel leaves rows 5–9 unused and parks them at the origin, though the fades still
        // colour them.
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);

        // Each twin sits at X = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, with its Y lowered by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Row 2 at 60, for example, moves to 60 minus that
        // constant.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, (200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1.0f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, (TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, (60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1.0f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, (-20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, (-80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1.0f);
        // The unused twin rows go to the origin without the hidden-location offset.
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Only the objects are deactivated. Text contents and colours keep their last values.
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
    /// The objects stay active. Alpha 0 hides them until a fade writes colours again, and this also
    /// ensures a fade-in starts from black.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    //LevelComplete

    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        // Only the real continue button is tested; its hidden twin is ignored. On a match it takes
        // the highlight sprite, index 1, copied from the pattern object.
        bool buttonY = false;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            buttonY = true;
        }
        
        // A miss leaves the sprite as it is. MouseNotOverLevelFinished restores it.
        return buttonY;
    }

    public void MouseNotOverLevelFinished()
    {
        // Restores the normal sprite, index 0, unconditionally.
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the continue button was hit, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        int selectButtonY = 0;

        if (levelFinishedContinue == pogodjeniObjekat)
        {
            selectButtonY = 1;
        }        

        return selectButtonY;
    }

    /// <summary>
    /// Zeroes the timer that all three level-finished fades advance.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }

    /// <summary>
    /// Fades in the background, the three ghost stars and the textLevelCompleted counter, then the
    /// menu text rows. The continue button and the real big stars are not touched here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vrati = false;
        
        // LevelFadeInLevelFinishedContinueButton advances this same timer. To run the two fades
        // one after the other, reset the timer between them.
        timeOfAnimationLevelFinished += Time.deltaTime; //na svaki fame prosledjuje se iznos proteklog vremena od prethodnog framea                

        float alpha = (float)(timeOfAnimationLevelFinished / 0.25f);

        if (alpha > 1.0f) //alpha max = 1.0
        {
            alpha = 1.0f;
        }

        float zatamniPozadinu = (float)(alpha);

        if (timeOfAnimationLevelFinished > 0.25f) //u slucaju da fejdovanje je zavrseno onda prebaci promenljivu fadeIn u vrednost tocno
        {
            vrati = true;
        }

        //Level Completed
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        // Only the ghost stars fade in. The real big stars appear in the fade-out and darken lists
        // but not in this one.
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        textLevelCompleted.color = new Color(alpha, alpha, alpha, zatamniPozadinu);

        //Textovi u meniju, stvarni i skriveni...

        float alphaCrvena = (zavrsniColorNaslov.r * alpha);
        float alphaZelena = (zavrsniColorNaslov.g * alpha);
        float alphaPlava = (zavrsniColorNaslov.b * alpha);
        // The alpha channel uses zatamniPozadinu, which equals alpha, so the result matches the
        // time's-up fade.
        float alphaTransparent = (zavrsniColorNaslov.a * zatamniPozadinu);
        textUMeniju[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);

        for (int i = 1; i < 10; i++)
        {
            alphaCrvena = (zavrsniKolorText.r * alpha);
            alphaZelena = (zavrsniKolorText.g * alpha);
            alphaPlava = (zavrsniKolorText.b * alpha);
            alphaTransparent = (zavrsniKolorText.a * zatamniPozadinu);
            textUMeniju[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        }

        return vrati;
    }

    /// <summary>
    /// Fades only the continue button, with the same 0.25 s ramp and the same timer as the panel
    /// fade.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool vrati = false;

        timeOfAnimationLevelFinished += Time.deltaTime; //na svaki fame prosledjuje se iznos proteklog vremena od prethodnog framea

        float alpha = (float)(timeOfAnimationLevelFinished / 0.25f);

        if (alpha > 1.0f) //alpha max = 1.0
        {
            alpha = 1.0f;
        }

        float zatamniPozadinu = (float)(alpha);

        if (timeOfAnimationLevelFinished > 0.25f) //u slucaju da fejdovanje je zavrseno onda prebaci promenljivu fadeIn u vrednost tocno
        {
            vrati = true;
        }

        //dugme Levelcompleted
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);

        return vrati;
    }

    /// <summary>
    /// Fades out everything the two fade-ins brought up, plus the real big stars. All of them reach
    /// alpha 0 together.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vrati = false;

        timeOfAnimationLevelFinished += Time.deltaTime; //na svaki fame prosledjuje se iznos proteklog vremena od prethodnog framea        

        float alpha = (float)(1.0f - (timeOfAnimationLevelFinished / 0.25f));

        if (alpha < 0.0f) //alpha min = 0.0f
        {
            alpha = 0.0f;
        }

        float zatamniPozadinu = (float)(alpha);

        if (timeOfAnimationLevelFinished > 0.25f) //u slucaju da fejdovanje je zavrseno onda prebaci promenljivu fadeIn u vrednost tocno
        {
            vrati = true;
        }

        //Level Completed
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        // The real big stars are included here, so whatever colour they had drops to zero along
        // with the panel.
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zatamniPozadinu);
        textLevelCompleted.color = new Color(alpha, alpha, alpha, zatamniPozadinu);

        //Textovi u meniju, stvarni i skriveni...

        float alphaCrvena = (zavrsniColorNaslov.r * alpha);
        float alphaZelena = (zavrsniColorNaslov.g * alpha);
        float alphaPlava = (zavrsniColorNaslov.b * alpha);
        float alphaTransparent = (zavrsniColorNaslov.a * zatamniPozadinu);
        textUMeniju[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);

        for (int i = 1; i < 10; i++)
        {
            alphaCrvena = (zavrsniKolorText.r * alpha);
            alphaZelena = (zavrsniKolorText.g * alpha);
            alphaPlava = (zavrsniKolorText.b * alpha);
            alphaTransparent = (zavrsniKolorText.a * zatamniPozadinu);
            textUMeniju[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(alphaCrvena, alphaZelena, alphaPlava, alphaTransparent);
        }

        return vrati;
    }

    /// <summary>
    /// stringoviZaLevelFinished needs at least 10 entries. This shows the background, the continue
    /// button, the ghost stars and the counter image; the real big stars are not activated here.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        //Activiramo projekcije u kameri...

            levelFinishedPozadina.SetActive(true);
            levelFinishedContinue.SetActive(true);
            zvezdica1VelikaGhost.SetActive(true);
            zvezdica2VelikaGhost.SetActive(true);
            zvezdica3VelikaGhost.SetActive(true);
            // The counter text starts at "0" before anything counts.
            textLevelCompleted.text = "0";
                
            slikaZaTextLevelCompleted.SetActive(true);
        
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        //u textUMeniju[] unosimo stringove

        for (int i = 0; i < 10; i++)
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

        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
        // Only rows 0 and 1 are used: the title is centred at 200, and row 1 is shifted 160 to the
        // left at 115. Rows 2–9 are parked at the origin.
        textUMeniju[1].transform.localPosition = new Vector3(-160.0f, 115.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);

        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, (200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1.0f);
        // The twin of row 1 keeps the same left shift: POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU
        // minus 160.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3((POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160.0f), (115.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides both sets of big stars and every small score and time star. zvezdicaScore and
    /// zvezdicaTime need at least their MAX_ counts of entries.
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
    /// Zeroes the colours of the big stars, the background, the button and the text. The small
    /// score and time stars are not recoloured here.
    /// </summary>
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

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Seeds the tally animation. The score part starts running, and the time part starts idle.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
        // The displayed score and time start from the current player's points and remaining time.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;
        // The relaxed-mode total equals the player's points. The timed bonus applies only when
        // currentPlayerTimedRelaxedMode is 0: remaining time × 15, so 40 left gives 600.
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        if (currentPlayerTimedRelaxedMode == 0)
        {
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }
        // Every tally counter and the index of the last released star start at zero.
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;
        
        //nizovi

        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            // Clears each wait slot: no delay, not active, and nothing to move.
            vremeCekanjaZaPrikazPoena[i] = 0.0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            //score zvezdice
            animacijaUTokuScoreLevelCompleted[i] = false;
            // Each score star starts opaque at POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,
            // with Y at 544, and is idle.
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0.0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
            
        }

        // Only the first score star is activated and marked as animating. The others stay idle
        // until the animation releases them.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        // Sets the time left before the next time star is released.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        

        // Only the first score star gets a target position, at
        // ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X and -40.
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;

        // This loop is bounded by the score-star count but fills the time-star arrays, so those
        // arrays need at least that many entries.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            //TIME
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0.0f;
            
            // Each time star starts at (697, 544), idle, opaque, with its timer zeroed.
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }
    }

}
