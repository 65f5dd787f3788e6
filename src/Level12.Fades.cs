/*
 * Fades a level's scene objects, UI images and texts in and out, and hides them, as one part of
 * the Level12 behaviour. The fade methods are meant to be called once per frame. Each one adds
 * Time.deltaTime to the shared timer timeOfAnimationFadeIn, works out a brightness from it, and
 * writes that value into both the RGB and the alpha of every element. Each returns true once the
 * timer passes its end time, so the caller keeps calling until it gets true.
 * SetTimeOfAnimationFadeInToZero must clear the timer before the next fade starts, or that fade
 * begins already finished. LevelZatamni sets every element to transparent black, and
 * LevelDeaktiviraj deactivates the GameObjects.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level12 : MonoBehaviour {

    /// <summary>
    /// Deactivates every level object, UI panel and animation so none of them draws or takes input.
    /// It also puts the sprites whose order it touches back at sorting order 1.
    /// </summary>
    public void LevelDeaktiviraj()
    {

        pozadina.SetActive(false);

        podlogaZaHint.SetActive(false);
        hintHint.SetActive(false);
        podlogaZaImenaPredmeta.SetActive(false);

        zoomIn.SetActive(false);
        zoomInSkrivenaLokacija.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);

        portDoSkrivenePozadine.SetActive(false);
        krugZaVaranjePortaSkrivenePozadine.SetActive(false);

        skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);

        // Walks the first MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE entries, so the array must have at
        // least that many.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            // Every item leaves here at sorting order 1, whatever order it was given while it was
            // shown.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].SetActive(false);
        }

        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);

        //hint deo
        slikaZaHint.SetActive(false);
        // The count of hint stars is fixed at 8 here and in every fade below, so both hint-star
        // arrays need at least 8 entries or this throws IndexOutOfRangeException.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;

            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        //GRANDUDI U LEVELU

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // This walks a fixed 3000 entries, and LevelFadeOut walks the same count, so both
        // point-star arrays must be at least that long.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }

        //ANIMACIJA LEPTIR LETI
        zanimacijaLeptir.SetActive(false);

        //ANIMACIJA LEPTIR BLUE LETI
        zanimacijaLeptirBlue.SetActive(false);


        //USER INTEFACE
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);
        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);

        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        watchOutPozadina.SetActive(false);
        watchOutPozadinaSkrivenaLokacija.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutOKSkrivenaLokacija.SetActive(false);
        watchOutStrelica.SetActive(false);
        watchOutStrelicaSkrivenaLokacija.SetActive(false);

        relaxedModePozadina.SetActive(false);
        relaxedModePozadinaSkrivenaLokacija.SetActive(false);
        relaxedModeOK.SetActive(false);
        relaxedModeOKSkrivenaLokacija.SetActive(false);
        relaxedModeToggleSkrivenaLokacija.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);

        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);

        //ZVEZDICE GHOST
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

        //KLIKNEMO NA MENI U LEVELU
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);

        //KLIK U PRAZNO
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Clears the shared fade clock and each per-name clock. Every fade method adds deltaTime to
    /// these and compares the total with its end time, so a fade that starts without this call can
    /// return true on its first frame.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            timeZaIspisImenaPredmeta[i] = 0f;
    }

    //Ova metoda zatamni sve + iskljuci ispis predmeta
    public void LevelZatamni()
    {
        // Colour (0,0,0,0) is transparent black. The objects stay active but draw nothing, which
        // matches the starting frame of the fade-ins, where both brightness and alpha begin near
        // 0.
        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        hintHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        //for predmeti, u slici i hint 
        images = slikaZaHint.GetComponentsInChildren<Image>();
        // GetComponentsInChildren returns the Image on slikaZaHint and on its active children. The
        // list is fetched again on each call, so Images added under it later are included.
        foreach (Image myImage in images)
            myImage.color = new Color(0, 0, 0, 0);


        // Only the items in the main picture are darkened here, not the whole UKUPAN_BROJ_PREDMETA
        // range that the fade-ins use.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        // Item name labels, one per sought item slot, become fully transparent.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        // The score and time texts go transparent too. The fade-ins bring them back as white with
        // a growing alpha.
        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);



    }

    /// <summary>
    /// Fades everything in from pocetnaVrednost toward krajnjaVrednost over 0.25 seconds of the
    /// shared clock. Item names are shown straight away at the current alpha without the pulse
    /// animation. Returns true once the clock passes 0.25 s.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheatOnBool = cheatOn;
        bool levelFadeInAllReturn = false;


        float brzinaFadeInMain;
        float brzinaFadeIn;

        float pocetnaVrednostFloat = pocetnaVrednost;
        float krajnjaVrednostFloat = krajnjaVrednost;

        //FadeIn vreme
        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear interpolation on the clock. For example, start 0.5, end 1 and clock 0.1 s give
        // 0.5 + 0.5 * 0.1 / 0.25 = 0.7.
        brzinaFadeInMain = pocetnaVrednostFloat + (krajnjaVrednostFloat - pocetnaVrednostFloat) * timeOfAnimationFadeIn / 0.25f;

        // The value is capped only at 1. There is no lower cap and no cap at krajnjaVrednost.
        if (brzinaFadeInMain > 1f) brzinaFadeInMain = 1f;
        // The same value goes into R, G, B and alpha. A sprite is therefore tinted from black
        // toward its own colours while it turns opaque, and at 1 it shows unchanged.
        brzinaFadeIn = brzinaFadeInMain;

        // Strictly greater than 0.25, so the frame that lands exactly on 0.25 still returns false
        // and the caller calls once more.
        if (timeOfAnimationFadeIn > 0.25f)
            levelFadeInAllReturn = true;

        //1. MAKING LEVEL ELEMENTS FULLY VISIBLE (1,1,1,1)
        pozadina.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        hintHint.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        zoomIn.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        score.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        time.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);


        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        }

        //for predmeti, u slici i hint 
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The items and their cheat circles use the full UKUPAN_BROJ_PREDMETA range here,
            // hidden-location items included.
            predmeti[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image myImage in images)
            myImage.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);


        //ispis predmeta za LevelFadeINAll
        textScore.color = new Color(1f, 1f, 1f, brzinaFadeIn);
        // The texts stay pure white, and only their alpha follows the fade.
        textTime.color = new Color(1f, 1f, 1f, brzinaFadeIn);

        // Point displays are split by index. Indices below the main-picture count fade in the main
        // array, and the rest fade in the hidden-location array.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        }

        //ovde je alpha ovih zvezdica posebna formula = brzinaFadeIn * alphaZvezdiceZaHint[i]
        for (int i = 0; i < 8; i++)
        {
            // Each star keeps its own opacity, scaled by the fade. For example, fade 0.5 times
            // star alpha 0.6 gives 0.3.
            float alphaZvezdiceZaHintInstanta = brzinaFadeIn * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, alphaZvezdiceZaHintInstanta);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, alphaZvezdiceZaHintInstanta);
        }

        //Ovde se razdvajaju predmeti dovde imena predmeta nevidljiva, u okviru, prelaze sledeci, predmet prelazi...
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // With cheat on, found names are drawn red and unfound ones white. With cheat off,
            // found names are hidden and only unfound ones show.
            if (cheatOnBool)
            {
                // Name slot i is mapped through nizIndexaDaLiSeTraziDatiPredmet to an item index.
                // A value of 1 in currentPlayerDaLiJeNadjenDatiPredmet for that item selects the
                // found branch.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, brzinaFadeIn);
                    // The x scale returns to the slot's base width, scaleIspisaPredmeta, and the y
                    // scale to 1, which clears any size left by the name pulse animation.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, brzinaFadeIn);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // Found names are set fully transparent at once, not faded.
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, brzinaFadeIn);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }

        //ANIMACIJA LEPTIR LETI - BELA
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);

        //ANIMACIJA LEPTIR LETI - PLAVA
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);



        // True once the 0.25 s fade has run. The clock is not cleared here.
        return levelFadeInAllReturn;

    }

    /// <summary>
    /// Fades in the same scene elements as LevelFadeInAll, always from 0 to 1 over 0.25 s, and
    /// leaves the item name labels untouched. The inline comment says that LevelFadeInImenaPredmeta
    /// follows it.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)//Unity se zove u startu, dok imena predmeta ne pocnu da se prikazuju
    {
        bool levelFadeInBoolReturn = false;

        //FadeIN vreme
        timeOfAnimationFadeIn += Time.deltaTime;

        // The value is simply the fraction of 0.25 s that has passed. For example, a clock of 0.1
        // s gives 0.4, and anything past 0.25 s is capped at 1.
        float brzinaFadeInMain = timeOfAnimationFadeIn / 0.25f;
        if (brzinaFadeInMain > 1f) brzinaFadeInMain = 1f;
        float brzinaFadeIn = brzinaFadeInMain;

        if (timeOfAnimationFadeIn > 0.25f)
            levelFadeInBoolReturn = true;

        //1. MAKING LEVEL ELEMENTS FULLY VISIBLE (1,1,1,1)
        pozadina.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        hintHint.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        zoomIn.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        score.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        time.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);


        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        }

        //for predmeti, u slici i hint 
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image myImage in images)
            myImage.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);


        //ispis predmeta za LevelFadeINAll
        textScore.color = new Color(1f, 1f, 1f, brzinaFadeIn);
        textTime.color = new Color(1f, 1f, 1f, brzinaFadeIn);

        // Unlike LevelFadeInAll, both point-display arrays fade over the full item range here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);
        }

        //OVDE IDE ISTO I OVIM ZVEZDICAMA
        for (int i = 0; i < 8; i++)
        {
            float alphaZvezdiceZaHintInstanta = brzinaFadeIn * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, alphaZvezdiceZaHintInstanta);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, alphaZvezdiceZaHintInstanta);
        }

        //ANIMACIJA LEPTIR LETI - BELA
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);

        //ANIMACIJA LEPTIR LETI - PLAVA
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(brzinaFadeInMain, brzinaFadeInMain, brzinaFadeInMain, brzinaFadeIn);

        // True after 0.25 s. The names' own clocks in timeZaIspisImenaPredmeta are not advanced by
        // this method.
        return levelFadeInBoolReturn;
    }

    /// <summary>
    /// Fades in the name labels one after another, each starting 0.05 s after the previous one.
    /// Each label also pulses in size, growing from 0.8 and then shrinking back to 1. Returns true
    /// once the shared clock passes 1.8 s.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)//Unity se call-uje nakon prethodnog bool returnLevelFadeInSveElementeOsimImenaPredmeta
    {

        bool levelFadeInImenaPredmetaReturn = false;

        bool cheatOnBool = cheatOn;


        // These arrays are rebuilt on every call and hold only this frame's values. State that
        // lasts between frames lives in timeOfAnimationFadeIn and timeZaIspisImenaPredmeta.
        float[] brzinaFadeInImenaPredmetaMain = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] brzinaFadeInImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        float[] velicinaSlovaIme123 = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];




        //FadeIn vreme
        timeOfAnimationFadeIn += Time.deltaTime;

        //FadeIn vreme ZA IMENA PREDMETA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // The stagger: name i waits until the shared clock reaches i * 0.05 s. For example,
            // name 4 starts at 0.2 s.
            if (timeOfAnimationFadeIn - i * 0.05f >= 0f)
            {
                // Each name has its own clock, used only for the size pulse, which starts once
                // that name's delay has passed.
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha is measured from the name's own start time. For example, name 3 at a shared
            // clock of 0.4 s gives (0.4 - 0.15) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA,
            // clamped to 0..1 below.
            brzinaFadeInImenaPredmetaMain[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (brzinaFadeInImenaPredmetaMain[i] < 0f) brzinaFadeInImenaPredmetaMain[i] = 0f;
            if (brzinaFadeInImenaPredmetaMain[i] > 1f) brzinaFadeInImenaPredmetaMain[i] = 1f;
            brzinaFadeInImenaPredmeta[i] = brzinaFadeInImenaPredmetaMain[i];
        }

        // The end is checked on the shared clock, not on each name's progress, so names late in a
        // long list may not have reached full alpha when this returns true.
        if (timeOfAnimationFadeIn > 1.8000001f) //1.8f
            levelFadeInImenaPredmetaReturn = true;

        //Vecanje velicine slova/zvezdice predmeta

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            velicinaSlovaIme123[i] = 1;
        }

        //NA VELIKO I MALO VECANJE PREDMETA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // The pulse has two phases split at 0.72 s of the name's own clock: growth before that
            // time and shrinking after it.
            if (timeZaIspisImenaPredmeta[i] < 0.72f) //0.72
            {
                // The scale starts at 0.8 when the name's clock is 0 and grows linearly with it.
                velicinaSlovaIme123[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }

            else
            {
                //Veci deo NA VELIKO VECANJE ZE PREDMETA SE SMANJI
                velicinaSlovaIme123[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f 
                    / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

                // In the shrinking phase the scale is not allowed below 1, so a label never drops
                // under its normal size there.
                if (velicinaSlovaIme123[i] < 1f) velicinaSlovaIme123[i] = 1f;
            }
        }

        // On the finishing frame every label is forced to scale 1, so none is left partly
        // enlarged.
        if (levelFadeInImenaPredmetaReturn)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                velicinaSlovaIme123[i] = 1f;
            }
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            if (cheatOnBool)
            {
                // The same found/unfound and cheat rules as LevelFadeInAll decide the colour. Only
                // the alpha here comes from the staggered per-name value.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, brzinaFadeInImenaPredmeta[i]);
                    // The pulse multiplies the slot's base x scale but replaces the y scale, so
                    // the label keeps its width ratio while growing.
                    ispisPredmeta[i].transform.localScale = new Vector3(velicinaSlovaIme123[i]
                        * scaleIspisaPredmeta[i], velicinaSlovaIme123[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, brzinaFadeInImenaPredmeta[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(velicinaSlovaIme123[i]
                        * scaleIspisaPredmeta[i], velicinaSlovaIme123[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // Found names stay invisible, and the scale is still written so the transform
                    // follows the same pulse.
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(velicinaSlovaIme123[i]
                        * scaleIspisaPredmeta[i], velicinaSlovaIme123[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, brzinaFadeInImenaPredmeta[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(velicinaSlovaIme123[i]
                        * scaleIspisaPredmeta[i], velicinaSlovaIme123[i], 1);
                }
            }
        }

        // True after 1.8 s on the shared clock.
        return levelFadeInImenaPredmetaReturn;
    }

    /// <summary>
    /// Darkens everything from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over
    /// 0.25 s. Item name labels keep their current size. Returns true once the clock passes 0.25 s.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheatOnBool = cheatOn;
        bool levelFadeOutBoolReturn = false;


        float brzinaFadeOutMain;
        float brzinaFadeOut;

        float pocetnaVrednostZatamnjenjaFloat = pocetnaVrednostZatamnjenja;
        float krajnjaVrednostZatamnjenjaFloat = krajnjaVrednostZatamnjenja;

        //FadeIn vreme
        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear fall on the shared clock. For example, start 1 and end 0.3 give 1 - 0.7 * 0.1 /
        // 0.25 = 0.72 at a clock of 0.1 s, and 0.3 at 0.25 s.
        brzinaFadeOutMain = pocetnaVrednostZatamnjenjaFloat - (pocetnaVrednostZatamnjenjaFloat - krajnjaVrednostZatamnjenjaFloat) * 
            timeOfAnimationFadeIn / 0.25f;

        // The value stops at the end value and never goes below 0, so holding it past 0.25 s keeps
        // the elements at the target darkness.
        if (brzinaFadeOutMain < krajnjaVrednostZatamnjenjaFloat) brzinaFadeOutMain = krajnjaVrednostZatamnjenjaFloat;
        if (brzinaFadeOutMain < 0f) brzinaFadeOutMain = 0f;
        brzinaFadeOut = brzinaFadeOutMain;

        // Returns true only after the clock is strictly past 0.25 s.
        if (timeOfAnimationFadeIn > 0.25f)
            levelFadeOutBoolReturn = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        hintHint.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        zoomIn.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        score.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        time.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        }


        //for predmeti, u slici i hint 
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);

            //ovde se proverava vidljivost kruzica za var - ukoliko se desi tap, nece se varati i kruzic ce se lepo izvrsiti
            if (cheatOnBool && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                // A cheat circle is recoloured only when cheat is on and its item is sought (1)
                // and not yet found (0). All other circles keep whatever colour they already had.
                // These flags are read by item index i directly, not through the name-slot
                // mapping.
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
            }

        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image myImage in images)
            myImage.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);

        for (int i = 0; i < 8; i++)
        {
            // The star loop further down writes these renderers again with the alpha scaled per
            // star, and its values are the ones that remain.
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        }

        //ovde se razdvajaju predmeti
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOnBool)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // The name rules match the fade-ins: with cheat on, found names are red and
                    // the rest white; with cheat off, found names are hidden.
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, brzinaFadeOut);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, brzinaFadeOut);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, brzinaFadeOut);
                }
            }
        }

        //ispis predmeta za LevelFadeOut
        textScore.color = new Color(1f, 1f, 1f, brzinaFadeOut);
        // The texts keep white RGB while only their alpha fades.
        textTime.color = new Color(1f, 1f, 1f, brzinaFadeOut);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);
        }
        for (int i = 0; i < 3000; i++)
        {
            // Each point star's alpha is the fade value times its own entry in
            // ZVEZDICA_POEN_ALPHA, so that array also needs at least 3000 entries.
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, 
                                                                                        brzinaFadeOut * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, 
                                                                                        brzinaFadeOutMain, brzinaFadeOut * ZVEZDICA_POEN_ALPHA[i]);
        }


        //ovde je alpha ovih zvezdica posebna formula = brzinaFadeOut * alphaZvezdiceZaHint[i]
        for (int i = 0; i < 8; i++)
        {
            // The final hint-star colour is the fade value times each star's stored opacity. For
            // example, fade 0.4 times alpha 0.5 gives 0.2.
            float alphaZvezdiceZaHintInstanta = brzinaFadeOut * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, alphaZvezdiceZaHintInstanta);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, alphaZvezdiceZaHintInstanta);
        }

        //ANIMACIJA LEPTIR LETI - BELA
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);

        //ANIMACIJA LEPTIR LETI - PLAVA
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOutMain, brzinaFadeOut);



        // True once the darkening has run its 0.25 s. The caller clears the clock before the next
        // fade.
        return levelFadeOutBoolReturn;

    }
}
