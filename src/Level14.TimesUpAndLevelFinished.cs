/*
 * Runs two in-level overlay menus, a times-up screen and a level-finished screen, and seeds the
 * counters for the level-finished star animation. Each menu has an activate method that switches
 * its objects on and fills ten text slots. Each text slot has a twin under
 * textUMenijuSkrivenaLokacija, placed at an offset location. The fade methods add Time.deltaTime
 * to a timer shared between fade-in and fade-out and return true once more than 0.25 s have
 * passed, so they need calling every frame until true, with the timer reset before each new fade.
 * The Zatamni methods set every element to transparent black, and the mouse methods swap the
 * continue button's sprite and report whether it was hit.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour
{
    #region Metode koje iscrtavaju
    // pocetak TIMES UP
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // do 0.25s
        bool nadjenaBoja = false;

        // timeOfAnimationTimesUp is shared with LevelFadeOutTimesUp, so each fade continues from
        // whatever value the other left. It must be zeroed before a new fade starts, or the fade
        // jumps straight to its end state.
        timeOfAnimationTimesUp += Time.deltaTime;
        // Linear ramp over 0.25 s. For example, 0.1 s elapsed gives 0.1 / 0.25 = 0.4, and anything
        // past 0.25 s is clamped to 1.
        float alpha = timeOfAnimationTimesUp / 0.25f;
        if (alpha > 1f)
        {
            alpha = 1f;
        }
        float alphaSpec = alpha; // 0 do 1

        // ako je proslo 0.25s
        if (timeOfAnimationTimesUp > 0.25f)
        {
            nadjenaBoja = true;
        }

        // The sprites get a gray tint equal to alpha, with alpha as their opacity, so brightness
        // and opacity rise together from transparent black to opaque white.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        // All four channels of the title color, opacity included, are scaled by alpha. For
        // example, a title color of (1, 0.5, 0, 1) at alpha 0.4 becomes (0.4, 0.2, 0, 0.4).
        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float transparent = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, transparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, transparent);

        // Slot 0 is the title and takes zavrsniColorNaslov, so the body color zavrsniKolorText
        // applies only to slots 1 through 9.
        for (int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            transparent = zavrsniKolorText.a * alpha;
            
            // The visible text and its twin at the offset location always get the same color, so
            // the two copies stay identical through the fade.
            textUMeniju[i].color = new Color(red, green, blue, transparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, transparent);
        }

        return nadjenaBoja;
    }
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // do 0.25s
        bool nadjenaBoja = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        // Reverse ramp. For example, 0.1 s elapsed gives 1 - 0.4 = 0.6, reaching 0 at 0.25 s, with
        // anything beyond clamped to 0.
        float alpha = 1f - timeOfAnimationTimesUp / 0.25f;
        if (alpha < 0f)
        {
            alpha = 0f;
        }
        float alphaSpec = alpha;

        // ako je proslo 0.25s
        if (timeOfAnimationTimesUp > 0.25f)
        {
            nadjenaBoja = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float transparent = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, transparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, transparent);

        for (int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            transparent = zavrsniKolorText.a * alpha;

            textUMeniju[i].color = new Color(red, green, blue, transparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, transparent);
        }

        return nadjenaBoja;
    }
	
    /// <summary>
    /// stringoviZaTimesUp must hold at least ten entries, because slots 0 to 9 are each read. A
    /// shorter array throws an index exception part way through filling the texts.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        // aktiviraj objekte
        timesUpPozadina.SetActive(true);
        timesUpPozadinaSkrivenaLokacija.SetActive(true);
        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];

            // Slot 0 is the title and uses fontSizeNaslov, and all other slots use fontSizeText.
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

        // Only slots 0 to 4 get layout positions here: the title at y 200, then the first-row
        // constant, 60, -20 and -80. Slots 5 to 9 are parked at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 60f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, -20f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, -80f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);


        // Each offset copy sits at x POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, with its visible y
        // shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. For example, the title lands at
        // 200 minus that constant.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }
    /// <summary>
    /// Only active state is switched here, and the colors keep whatever the last fade left.
    /// ZatamniTimesUp is the method that resets them to transparent.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        // deaktiviraj objekte
        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);
        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }
    /// <summary>
    /// Puts the times-up sprites and all ten text pairs into the same state a fade-in produces at
    /// alpha 0.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }
    // kraj TIMES UP

    #region Metode koje proveravaju da li je mouse unutar odredjenih dugmica i raspoznaju kog
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        // The hit object is matched by reference against the continue button, so a null or any
        // other object leaves the sprite unchanged and returns false.
        bool mouseOver = false;

        if (levelFinishedContinue == pogodjeniObjekat)
        {
            // The sprite is copied from mustraLevelFinishedContinue slot 1, the hover look.
            // MouseNotOverLevelFinished copies slot 0 back.
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }

        return mouseOver;
    }
    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        // Returns 1 only when the hit object is the continue button, and 0 for anything else,
        // including null.
        int pritisnutoDugme = 0; // 0 da ono nije pritisnuto, 1 da levelFinishedContinue je pritisnuto
        
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            pritisnutoDugme = 1;
        }

        return pritisnutoDugme;
    }
    #endregion

    #region 'LEVEL FINISHED!' metode
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        // This timer is shared by LevelFadeInLevelFinished, LevelFadeInLevelFinishedContinueButton
        // and LevelFadeOutLevelFinished, so it needs zeroing before each of them begins.
        timeOfAnimationLevelFinished = 0f;
    }

    #region Fade In/Out
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // do 0.25s 
        bool nadjenaBoja = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha = timeOfAnimationLevelFinished / 0.25f;
        if (alpha > 1f)
        {
            alpha = 1f;
        }
        float alphaSpec = alpha; // 0 do 1

        // ako je proslo 0.25s
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            nadjenaBoja = true;
        }

        // The fade-in touches the background, the three ghost stars and textLevelCompleted, but
        // not the big stars or the continue button. The button has its own fade method.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        // textLevelCompleted fades to white, not to a passed-in color.
        textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaSpec);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        // alphaSpec equals alpha here, so the title's opacity scales the same way as in the
        // times-up fade.
        float transparent = zavrsniColorNaslov.a * alphaSpec;
        textUMeniju[0].color = new Color(red, green, blue, transparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, transparent);

        for (int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            transparent = zavrsniKolorText.a * alphaSpec;

            textUMeniju[i].color = new Color(red, green, blue, transparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, transparent);
        }

        return nadjenaBoja;
    }
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool nadjenaBoja = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        // This uses the same timer as the panel fade-in. If it is not reset after that fade, the
        // value is already above 0.25, so the button appears at full alpha and the method returns
        // true on the first call.
        float alpha = timeOfAnimationLevelFinished / 0.25f;
        if (alpha > 1f)
        {
            alpha = 1f;
        }
        float alphaSpec = alpha; // 0 do 1

        // ako je proslo 0.25s
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            nadjenaBoja = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        return nadjenaBoja;
    }
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // do 0.25s

        bool nadjenaBoja = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha = 1f - timeOfAnimationLevelFinished / 0.25f;
        if (alpha < 0f)
        {
            alpha = 0f;
        }
        float alphaSpec = alpha;

        // ako je proslo 0.25s
        if (timeOfAnimationLevelFinished > 0.25f)
        {
            nadjenaBoja = true;
        }

        // The fade-out covers more than the fade-in: it also dims the big stars and the continue
        // button, so everything shown during the level-finished sequence fades together.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaSpec);

        textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaSpec);

        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float transparent = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(red, green, blue, transparent);
        textUMenijuSkrivenaLokacija[0].color = new Color(red, green, blue, transparent);

        for (int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            transparent = zavrsniKolorText.a * alpha;

            textUMeniju[i].color = new Color(red, green, blue, transparent);
            textUMenijuSkrivenaLokacija[i].color = new Color(red, green, blue, transparent);
        }

        return nadjenaBoja;
    }
    #endregion

    // metode za aktiviranje deaktiviranje UI elemenata level finish menija
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        // aktiviraj objekte
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);

        // Only the ghost stars are switched on here, and the big stars stay in whatever active
        // state they had.
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        // The level-completed counter text starts at "0" before any points are shown.
        textLevelCompleted.text = "0";

        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        // text za Meni u Levelu
        for (int i = 0; i < 10; i++)
        {
            // As with the times-up menu, stringoviZaLevelFinished must hold at least ten entries.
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

        // This layout uses only two slots: the title at y 200 and slot 1 at (-160, 115). The other
        // eight are parked at the origin.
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

        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // The offset copy of slot 1 keeps the same -160 shift, applied to the camera x constant,
        // and the same downward y offset as the title.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160f, 115f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }
    public void DeaktivirajLevelFinished()
    {
        // deaktiviraj objekte
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        // Unlike the activate method, this switches off the big stars as well as the ghost stars.
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);

        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // Every score star and every time star, up to their maximum counts, is hidden, whichever
        // ones the animation actually released.
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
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
        // Sets every level-finished sprite and text, plus all ten menu text pairs, to (0, 0, 0, 0)
        // so a later fade-in starts from transparent.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }
    #endregion   

    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score stars animate first, and the time phase starts switched off.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
        // The displayed score and time start from the player's current values, and
        // ukupanPrebaceniBrojPoena starts at 0.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;

        // Relaxed-mode points equal the current points. Timed-mode points are added only when
        // currentPlayerTimedRelaxedMode is 0, at 15 per remaining time unit. For example, 12
        // remaining gives 180, and any other mode leaves 0.
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        if (currentPlayerTimedRelaxedMode == 0)
        {
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }
        ukupanPrebaceniBrojPoena = 0;

        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears every waiting slot, so no stale timer, flag or point count carries over from an
        // earlier run.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // Each score star restarts opaque, with a zero timer, at the starting x constant and y
        // 544.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }
        // Only star 0 is shown and marked as animating at the start. The rest stay idle until the
        // animation releases them one by one.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        // The first time star is released 0.1 s after the time phase begins.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // Only star 0's target is set here: the first-star x constant and y -40.
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            // Every time star starts from (697, 544), with alpha 1 and a zero timer.
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }
    }
    #endregion
}
