/*
 * Drives showing, hiding and fading of the level's sprites, UI images and texts. LevelDeaktiviraj
 * switches elements off, and LevelZatamni sets the fade targets to transparent black while leaving
 * them active. The fade methods are meant to be called once per frame: each adds Time.deltaTime to
 * the shared timeOfAnimationFadeIn and returns true once its run is over.
 * SetTimeOfAnimationFadeInToZero clears that clock and the per-name clocks, so it has to run
 * before each new fade, or the fade resumes from the old elapsed time. The item-name list is
 * colored by whether each item is found and by the cheat flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour
{
    

    #region TheMethodsForDeactivatingOfChaningTheTransparencyOfLevelElements
    /// <summary>
    /// Switches level elements off with SetActive(false), so they vanish at once with no fade.
    /// Arrays are walked by fixed bounds (the constants, 8 and 3000), so each array must be at
    /// least that long or the loop throws IndexOutOfRangeException.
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
        // Hidden-background stars are switched off up to MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE, the
        // same bound the fade methods use.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            // Drawing order goes back to 1 while the object is off, so any order raised during
            // play does not carry into the next showing.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].SetActive(false);
        }

        slikaZaIspisPredmeta.SetActive(false);

        slikaZaOstaleTextoveULevelu.SetActive(false);

        slikaZaHint.SetActive(false);
        // The main-location and hidden-location hint-star arrays are indexed together here, so
        // each must hold at least 8 entries.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // Both point-star arrays are switched off over indices 0 to 2999. LevelFadeOut walks the
        // same range, so the two loops and the array sizes have to agree.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }

        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);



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

        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        //zvezdice od score i time za levelCompleted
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

        klikUPrazno.SetActive(false);

        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Resets the shared fade clock and each name's own clock. Every fade method measures progress
    /// from timeOfAnimationFadeIn, so without this reset a new fade resumes at the previous elapsed
    /// time. Once that time is past 0.25 s, a 0.25 s fade reports done on its first frame.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0.0f;


        // Only the slots for sought names are cleared, which is the range that
        // LevelFadeInImenaPredmeta advances.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0.0f;
        }
    }

    /// <summary>
    /// Sets the fade targets to fully transparent black (0,0,0,0), which is the start state for the
    /// fade-ins, while leaving them active. It covers items and cheat circles only up to
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and it does not touch the point
    /// displays or the butterflies.
    /// </summary>
    public void LevelZatamni()
    {
        // Renderer.material gives this renderer its own material instance, so the color change
        // affects this object only and not other objects that share the material asset.
        pozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        hintHint.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        zoomIn.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        score.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        time.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // images is a shared field refilled on each call. GetComponentsInChildren includes
        // slikaZaHint itself and, with the default argument, skips inactive children, so hint
        // images that are inactive at this moment keep their old color.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }




        // Names are darkened by their slot in the list, up to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
    }


    /// <summary>
    /// Per-frame linear fade of every element from pocetnaVrednost toward krajnjaVrednost over 0.25
    /// s of accumulated time. The same value drives both RGB and alpha, so elements brighten and
    /// become opaque together. It returns true once the shared clock passes 0.25 s, and the caller
    /// keeps calling it until then.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheat = cheatOn;

        bool Stop = false;

        float levelRGB;
        float alpha;

        float PocetnaVrednost = pocetnaVrednost;
        float KrajnjaVrednost = krajnjaVrednost;


        // The shared clock is advanced before the value is computed, so even the first call yields
        // a value past the start.
        timeOfAnimationFadeIn += Time.deltaTime;


        // Example: start 0.2, end 1.0 and 0.1 s elapsed give 0.2 + 0.8 * 0.1 / 0.25 = 0.52. Only
        // values above 1 are clamped.
        levelRGB = PocetnaVrednost + (KrajnjaVrednost - PocetnaVrednost) * timeOfAnimationFadeIn / 0.25f;
        if (levelRGB > 1.0f)
        {
            levelRGB = 1.0f;
        }
        alpha = levelRGB;

        // Stop is decided before the writes below, so the frame that ends the fade still applies
        // its final color.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            Stop = true;
        }


        pozadina.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        score.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        time.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        // Items and cheat circles share one loop over all UKUPAN_BROJ_PREDMETA, so both arrays
        // must be that long. LevelZatamni cleared only the main-picture range.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }



        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }


        // Score and time texts stay white and only their alpha follows the fade. The sprites, by
        // contrast, have their RGB scaled too.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);

        // Point displays are split by range. Slots below the main-picture count use prikazPoena,
        // and the rest up to UKUPAN_BROJ_PREDMETA use the hidden-location array, so each item's
        // display is faded in only one of the two.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        for (int i = 0; i < 8; i++)
        {
            // Each hint star's own alphaZvezdiceZaHint factor scales the fade. For example, fade
            // 0.5 and factor 0.4 give alpha 0.2, so dimmed stars stay dimmer than the rest.
            float AlphaZvezdice = alpha * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, AlphaZvezdice);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, AlphaZvezdice);
        }

        // Slot i of the name list maps through nizIndexaDaLiSeTraziDatiPredmet to an item index.
        // With cheat on, found items are drawn red and the others white. With cheat off, found
        // items are fully transparent and the others white. All visible names use the fade alpha.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha);
                    // Only the width is scaled, by the per-name factor scaleIspisaPredmeta. The
                    // pop-in scale used by LevelFadeInImenaPredmeta is not applied here, so names
                    // sit at their base size.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }

        }

        // The butterfly animations fade with the rest, although LevelZatamni does not darken them
        // first.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        return Stop;
    }

    /// <summary>
    /// Fades every element except the item-name list from 0 to 1 over 0.25 s of the shared clock.
    /// The names are left to LevelFadeInImenaPredmeta. Returns true once the clock passes 0.25 s.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool Stop = false;

        timeOfAnimationFadeIn += Time.deltaTime;

        // The start is fixed at 0 and the end at 1, so at 0.1 s the value is 0.4. The value is
        // clamped at 1.
        float levelRGB_alpha = timeOfAnimationFadeIn / 0.25f;
        if (levelRGB_alpha > 1.0f)
        {
            levelRGB_alpha = 1.0f;
        }
        float levelRGB = levelRGB_alpha;
        float alpha = levelRGB_alpha;


        if (timeOfAnimationFadeIn > 0.25f)
        {
            Stop = true;
        }


        pozadina.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        score.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        time.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);

        // Unlike LevelFadeInAll, both point-display arrays are faded across the full
        // UKUPAN_BROJ_PREDMETA range.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        for (int i = 0; i < 8; i++)
        {
            float AlphaZvezdice = alpha * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, AlphaZvezdice);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, AlphaZvezdice);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        return Stop;
    }

    /// <summary>
    /// Staggered fade and pop of the item names. Slot i starts 0.05 s after slot i-1, fades over
    /// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, and grows from scale 0.8 before settling
    /// toward 1. It shares timeOfAnimationFadeIn with the other fades, so that clock and the
    /// per-name clocks need resetting before the run. Returns true once the shared clock passes
    /// 1.8000001 s.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool Stop = false;

        bool cheat = cheatOn;

        // These are per-call scratch arrays. The only state kept between frames is in the shared
        // clock and timeZaIspisImenaPredmeta.
        float[] levelRGB = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        float[] scaleIspisa = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Each name's own clock advances only after its start offset, so it holds roughly the
            // time since that name began. For example, slot 3 starts once the shared clock reaches
            // 0.15 s.
            if ((timeOfAnimationFadeIn - i * 0.05f) >= 0.0f)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Example: slot 2 at shared time 0.3 s gives (0.3 - 0.1) /
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. Negative values before the slot's
            // start become 0, and values past the end become 1.
            levelRGB[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (levelRGB[i] < 0.0f)
            {
                levelRGB[i] = 0.0f;
            }
            if (levelRGB[i] > 1.0f)
            {
                levelRGB[i] = 1.0f;
            }
            alpha[i] = levelRGB[i];
        }

        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            Stop = true;
        }

        #region NoviScale
        // Scale defaults to 1 before the per-slot curve is applied.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scaleIspisa[i] = 1.0f;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Before 0.72 s on a name's own clock, the scale rises linearly from 0.8. After that
            // it starts from UVECANJE_ZVEZDICE123 and drops by 0.1 for every 0.39999998 *
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, and it is never allowed
            // below 1.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                scaleIspisa[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                scaleIspisa[i] = UVECANJE_ZVEZDICE123
                - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f)
                / 0.39999998f
                / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleIspisa[i] < 1.0f)
                    scaleIspisa[i] = 1.0f;
            }
        }
        // On the final frame all scales snap to 1, so every name ends at rest size whatever point
        // its curve had reached.
        if (Stop == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scaleIspisa[i] = 1.0f;
            }
        }
        #endregion

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha[i]);
                    // Width gets both the pop scale and the per-name width factor, while height
                    // gets the pop scale only. For example, pop 1.1 and factor 0.9 give (0.99,
                    // 1.1, 1).
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
            }
            else
            {
                // With cheat off, found names keep alpha 0 even while their scale animates, so
                // they stay invisible.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
            }
        }

        return Stop;
    }

    /// <summary>
    /// Per-frame linear darkening from pocetnaVrednostZatamnjenja down to
    /// krajnjaVrednostZatamnjenja over 0.25 s, applied to RGB and alpha alike. It also covers the
    /// point-star displays, which the fade-ins do not touch. Returns true once the shared clock
    /// passes 0.25 s.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheat = cheatOn;

        bool Stop = false;

        float levelRGB;
        float alpha;


        float PocetnaVrednostZatamnjenja = pocetnaVrednostZatamnjenja;
        float KrajnjaVrednostZatamnjenja = krajnjaVrednostZatamnjenja;


        // This uses the same shared clock as the fade-ins. A reset is needed between a fade-in and
        // this fade-out, or the fade-out begins partly or fully done.
        timeOfAnimationFadeIn += Time.deltaTime;


        // Example: start 1.0, end 0.3 and 0.125 s elapsed give 1.0 - 0.7 * 0.5 = 0.65. The result
        // is held at the end value and never drops below 0.
        levelRGB = PocetnaVrednostZatamnjenja - (PocetnaVrednostZatamnjenja - KrajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;
        if (levelRGB < KrajnjaVrednostZatamnjenja)
        {
            levelRGB = KrajnjaVrednostZatamnjenja;
        }
        if (levelRGB < 0.0f)
        {
            levelRGB = 0.0f;
        }
        alpha = levelRGB;


        if (timeOfAnimationFadeIn > 0.25f)
        {
            Stop = true;
        }


        pozadina.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        score.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        time.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        // Items are darkened across the whole UKUPAN_BROJ_PREDMETA range.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

            // Cheat circles are faded only for items that are sought
            // (currentPlayerDaLiSeTraziDatiPredmet == 1) and not yet found. The others keep
            // whatever color they had. These arrays are indexed by item index directly, not
            // through nizIndexaDaLiSeTraziDatiPredmet.
            if (cheat)
            {
                if (
                    currentPlayerDaLiSeTraziDatiPredmet[i] == 1
                    && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0
                    )
                {
                    krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
                }
            }
        }



        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }

        // Names follow the same color rules as in the fade-ins, but their scale is left untouched.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alpha);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alpha);
                }
            }

        }

        textScore.color = new Color(1.0f, 1.0f, 1.0f, alpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alpha);

        // Both point-display arrays are darkened over the full range, as in
        // LevelFadeInSveElementeOsimImenaPredmeta.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        }


        // Each point star's alpha is scaled by its ZVEZDICA_POEN_ALPHA entry, so that array must
        // also hold at least 3000 values.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha * ZVEZDICA_POEN_ALPHA[i]);
        }

        // These writes come after the plain-alpha hint-star loop above, so the per-star
        // alphaZvezdiceZaHint scaling is what remains for the frame.
        for (int i = 0; i < 8; i++)
        {
            float AlphaZvezdice = alpha * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, AlphaZvezdice);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, AlphaZvezdice);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(levelRGB, levelRGB, levelRGB, alpha);

        return Stop;
    }
    #endregion

}
