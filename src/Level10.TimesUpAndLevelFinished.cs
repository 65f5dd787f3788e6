/*
 * Drives two end-of-level overlays: the times-up panel and the level-finished panel with its stars
 * and continue button. Each Aktiviraj method fills ten shared menu text slots with strings, font
 * sizes and positions, and mirrors them onto a second set placed at a hidden location offset by
 * camera constants. Fades are per-frame calls that add Time.deltaTime to a timer and return true
 * once 0.25 seconds have passed; they only ever add to that timer, so it must be set back to zero
 * before each new fade. The Zatamni methods force everything to transparent black, and the
 * Deaktiviraj methods hide the objects. The last method seeds the state for the score and time
 * tally on the level-finished panel.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour
{



    //TIMES UP

    //LEVEL FINISHED









    //MENI








    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool zavrsen = false;
        // Call once per frame until it returns true; the timer keeps growing, so alpha rises
        // linearly and then holds at 1. At 60 fps deltaTime is about 0.0167, so after 9 frames the
        // timer is about 0.15 and alpha is 0.6.
        timeOfAnimationTimesUp += Time.deltaTime;
        float alpha = timeOfAnimationTimesUp / 0.25f;
        if (alpha > 1.0f) alpha = 1.0f;

        float alphaLastItem = alpha;
        // The finish flag needs the timer to be strictly above 0.25, so the frame that first draws
        // alpha 1 at exactly 0.25 still returns false, and one more call is needed.
        if (timeOfAnimationTimesUp > 0.25f) zavrsen = true;

        // alphaLastItem equals alpha, so these sprites go from transparent black to an opaque
        // white tint, which leaves their textures at full colour. Each sprite and its
        // hidden-location copy get the same value so the two views stay in step.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        // Every channel of the title colour, alpha included, is scaled by alpha. For example, a
        // title colour of (1, 0.5, 0, 1) at alpha 0.6 becomes (0.6, 0.3, 0, 0.6).
        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        // Slots 1 to 9 all share the body text colour. Both text arrays must hold at least ten
        // entries, or indexing throws.
        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * alpha;
            g = zavrsniKolorText.g * alpha;
            b = zavrsniKolorText.b * alpha;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }
        return zavrsen;
    }

    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool zavrsen = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        // This mirrors the fade-in, using alpha = 1 - t/0.25 clamped at 0. If the timer is still
        // at 0.3 from the fade-in, alpha is already 0 on the first call and the method returns
        // true at once, so the timer has to be zeroed first.
        float alpha = 1.0f - timeOfAnimationTimesUp / 0.25f;
        if (alpha < 0.0f) alpha = 0.0f;

        float alphaLastItem = alpha;
        if (timeOfAnimationTimesUp > 0.25f) zavrsen = true;

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        float a = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * alpha;
            g = zavrsniKolorText.g * alpha;
            b = zavrsniKolorText.b * alpha;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }
        return zavrsen;
    }

    /// <summary>
    /// The string array must have at least ten entries. Slot 0 gets the title font size and slots 1
    /// to 9 get the text size.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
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

        //PRVO POZICIONIRANJE
        textUMeniju[0].transform.localPosition = new Vector3(0, 200f, 1);
        // Row 1 takes its Y from a constant, and rows 2 to 4 sit at fixed heights of 60, -20 and
        // -80. Slots 5 to 9 are parked at the local origin.
        textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 60f, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, -20f, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, -80f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        //DRUGO POZICIONIRANJE
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        // Each hidden copy uses the camera X constant and the same row Y minus the hidden
        // background's final Y. For example, row 2 at 60 becomes 60 -
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so the layout matches the visible one relative to
        // its background.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        // Unused slots are parked at the local origin with no hidden-location offset applied.
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Only the panel objects and both menu backdrops are hidden here. The ten text slots keep
    /// their text and colour.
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
    /// Every overlay sprite and text slot, on both the visible and hidden sets, becomes fully
    /// transparent. Nothing then shows in its old colour before the first fade-in frame writes new
    /// values.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Hover handling for the level-finished panel. The continue button shows sprite 1 of
    /// mustraLevelFinishedContinue while hovered and returns true only when pogodjeniObjekat is that button. The
    /// array needs at least two entries.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        bool dugmeKliknuto = false;

        // This never restores the normal sprite on a miss. The caller has to call
        // MouseNotOverLevelFinished when the pointer is not on the button.
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            dugmeKliknuto = true;
        }

        return dugmeKliknuto;
    }

    public void MouseNotOverLevelFinished()
    {
        // Puts back sprite 0, the idle look, so the array needs at least one entry for this call.
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when pogodjeniObjekat is the continue button and 0 for anything else, including null.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        int dugmeKliknuto = 0;

        if (levelFinishedContinue == pogodjeniObjekat)
        {
            dugmeKliknuto = 1;
        }

        return dugmeKliknuto;
    }

    /// <summary>
    /// All three level-finished fades share this timer. It has to be reset before each of them,
    /// including between the panel fade-in and the continue-button fade-in.
    /// </summary>
    public  void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0f;
    }

    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool zavrsen = false;
        // This fades in the background, the three ghost stars, the count text and the menu slots.
        // The solid big stars and the continue button are not touched here; the button has its own
        // fade.
        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha = timeOfAnimationLevelFinished / 0.25f;
        if (alpha > 1.0f) alpha = 1.0f;

        float alphaLastItem = alpha;
        if (timeOfAnimationLevelFinished > 0.25f) zavrsen = true;

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaLastItem);

        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        // The alpha channel uses alphaLastItem, which equals alpha, so the result matches the
        // times-up fade. For example, title alpha 1 at alpha 0.4 gives 0.4.
        float a = zavrsniColorNaslov.a * alphaLastItem;
        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * alpha;
            g = zavrsniKolorText.g * alpha;
            b = zavrsniKolorText.b * alpha;
            a = zavrsniKolorText.a * alphaLastItem;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }
        return zavrsen;
    }

    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool zavrsen = false;
        // This reuses timeOfAnimationLevelFinished. Without a reset after the panel fade, the
        // button would appear at full opacity and return true on its first call.
        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha = timeOfAnimationLevelFinished / 0.25f;
        if (alpha > 1.0f) alpha = 1.0f;

        float alphaLastItem = alpha;
        if (timeOfAnimationLevelFinished > 0.25f) zavrsen = true;

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        return zavrsen;
    }

    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool zavrsen = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        // The fade-out covers more than the fade-in. It also includes the solid stars and the
        // continue button, so everything shown during the level-finished sequence reaches zero
        // together.
        float alpha = 1.0f - timeOfAnimationLevelFinished / 0.25f;
        if (alpha < 0.0f) alpha = 0.0f;

        float alphaLastItem = alpha;
        if (timeOfAnimationLevelFinished > 0.25f) zavrsen = true;

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaLastItem);

        textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaLastItem);

        float r = zavrsniColorNaslov.r * alpha;
        float g = zavrsniColorNaslov.g * alpha;
        float b = zavrsniColorNaslov.b * alpha;
        float a = zavrsniColorNaslov.a * alphaLastItem;
        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * alpha;
            g = zavrsniKolorText.g * alpha;
            b = zavrsniKolorText.b * alpha;
            a = zavrsniKolorText.a * alphaLastItem;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }
        return zavrsen;
    }

    /// <summary>
    /// Only the ghost stars are activated here, not the solid ones. The count text starts at "0",
    /// and the string array needs at least ten entries, just as in the times-up version.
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

        //PRVO POZICIONIRANJE
        textUMeniju[0].transform.localPosition = new Vector3(0, 200f, 1);
        // Slot 1 sits left of centre at (-160, 115). Slots 2 to 9 are parked at the local origin.
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        //DRUGO POZICIONIRANJE
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        // The hidden copy of slot 1 keeps the same -160 shift from the camera X constant and the
        // same Y offset from the hidden background.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160f, 115f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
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

        // Each score star and time star is hidden up to its maximum count. The two arrays must
        // hold at least MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and
        // MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED entries respectively.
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
        // The solid stars are blanked along with the ghost stars, so their previous colour never
        // carries into the next showing.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        textLevelCompleted.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
    }

    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score tally runs first and the time tally stays off. The flags start in this order
        // so that only one tally is in progress at a time.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;

        // The displayed score and time start from the player's current values, and the running
        // total that is transferred starts at zero.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        brojPoenaIgracaLevelCompleted = 0;

        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;

        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        // Only when currentPlayerTimedRelaxedMode is 0 does the remaining time add a bonus, at 15
        // points per unit. For example, 40 left gives 600, while any other mode keeps the bonus at
        // 0.
        if (currentPlayerTimedRelaxedMode == 0) brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;

        ukupanPrebaceniBrojPoena = 0;

        indexZaCekanje = 0;

        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears every per-frame wait slot, its in-progress flag and the points queued for that
        // frame, so no leftover wait from an earlier run fires.
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // Every score star is reset to full alpha, zero animation time and the start position
        // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1.0f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }

        // Only the first score star is shown and animating at the start. Its target is set below,
        // and the time-star release countdown is seeded with 0.1.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;

        // Only star 0 gets its end position here. Later stars need their targets set before they
        // start animating.
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;

        // The time-star arrays are walked with the score-star maximum, so each of them must hold
        // at least MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED entries.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            // Time stars start from (697, 544), a different X from the score stars but the same Y.
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }
    }
}
