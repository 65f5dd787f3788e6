/*
 * Shows, hides and fades a level's sprites, hint images and texts, and is meant to be called once
 * per frame until a fade method returns true. LevelDeaktiviraj turns the level objects off, and
 * LevelZatamni makes the fading objects fully transparent black. The fade methods move an alpha
 * from a start value to an end value as frame time accumulates. Every fade adds Time.deltaTime to
 * the same field, timeOfAnimationFadeIn, and none of them resets it, so
 * SetTimeOfAnimationFadeInToZero has to run before each new fade. Sprite materials get the alpha
 * in both RGB and alpha, so they darken toward black as they turn transparent, while score and
 * time texts stay white and change only their opacity.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public partial class Level10 : MonoBehaviour {


    /// <summary>
    /// Hides the whole level by setting backgrounds, buttons, panels, items, cheat circles, hint
    /// stars, point popups and end-of-level stars inactive. Where a sortingOrder is also written,
    /// it is set back to 1, so an object whose order was changed in the meantime draws at order 1
    /// when it is next activated. Colors are not touched here; LevelZatamni and the fade methods
    /// set them.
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
        // Loop bounds come from the class constants, so each array must hold at least that many
        // entries; otherwise the call throws IndexOutOfRangeException before the remaining objects
        // are hidden.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        // Items are hidden and reset to sorting order 1, and their cheat circles are hidden in the
        // next loop over the same count.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].SetActive(false);
        }
        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);
        slikaZaHint.SetActive(false);
        // Both hint-star arrays are walked with a fixed count of 8, the same count every method in
        // this file uses for them.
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

        // The score-star arrays are walked with a fixed count of 3000, the same bound LevelFadeOut
        // uses, so both arrays need at least that many entries.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }



        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);

        //PAUSE PANEL
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
        //LEVEL END PANEL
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
    /// Resets the shared fade timer and the per-name timers that LevelFadeInImenaPredmeta uses.
    /// Every fade method only adds to timeOfAnimationFadeIn, so without this reset the next fade
    /// starts where the last one ended. For example, after a finished fade-in the timer is already
    /// past 0.25, so a following LevelFadeOut would jump to its end value and report finished on
    /// its first frame.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {

        timeOfAnimationFadeIn = 0.0f;

        // Only the names of the searched items have their own timers, so this count is
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, not the total item count.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0.0f;
        }


    }

    /// <summary>
    /// Sets the colors of the objects the fades animate to (0,0,0,0), black with zero alpha, so
    /// they begin where a fade-in from 0 starts. The objects stay active; only their color changes.
    /// Reading Renderer.material gives each renderer its own material instance, so each write
    /// affects that object alone.
    /// </summary>
    public void LevelZatamni()
    {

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

        // GetComponentsInChildren without includeInactive returns only components on active
        // objects, so Image components under inactive children of slikaZaHint keep their previous
        // color. The result is stored in the images field and refilled on every call.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(0, 0, 0, 0);
        }

        // Items and cheat circles are darkened only for indices below
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, while the fade methods color them
        // up to UKUPAN_BROJ_PREDMETA.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        // ispisPredmeta holds one text per searched item and is indexed by list position, not by
        // item index.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].color = new Color(0, 0, 0, 0);
        }


        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        // Texts are colored directly, with no material.
        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);

    }

    /// <summary>
    /// Fades every level element, item names included, from pocetnaVrednost toward krajnjaVrednost
    /// over 0.25 seconds of accumulated frame time. It returns true on the first call where the
    /// shared timer has passed 0.25. Call it once per frame after SetTimeOfAnimationFadeInToZero;
    /// cheatOn decides how the names of found items are drawn.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool timeOfAnimationFadeInFinished = false;

        bool cheatOnIliPokusajUlevelu = cheatOn;

        float alpha;
        float alphaZaFont;

        float pocetna = pocetnaVrednost;
        float krajnja = krajnjaVrednost;

        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear interpolation on the shared timer: with pocetna 0, krajnja 1 and the timer at
        // 0.1, alpha = 0 + 1 * 0.1 / 0.25 = 0.4. Only the upper bound of 1 is enforced here.
        alpha = pocetna + ((krajnja - pocetna) * timeOfAnimationFadeIn / 0.25f);
        if (alpha > 1.0f)
        {
            alpha = 1.0f;
        }
        alphaZaFont = alpha;

        // The frame that returns true still writes all the colors below before returning.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            timeOfAnimationFadeInFinished = true;
        }

        // RGB and alpha both take the same value, so a sprite at 0.4 is drawn at 40 percent
        // brightness and 40 percent opacity and darkens toward black instead of only turning
        // transparent.
        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        // predmeti and krugZaVaranje are both walked up to UKUPAN_BROJ_PREDMETA, so both arrays
        // must be at least that long.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        // Score and time texts stay white and fade only in opacity.
        textScore.color = new Color(1, 1, 1, alphaZaFont);
        textTime.color = new Color(1, 1, 1, alphaZaFont);

        // Point popups are split by index. Items below
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI use prikazPoena, and the remaining
        // items up to UKUPAN_BROJ_PREDMETA use prikazPoenaSkrivenaLokacija. Each array's entries
        // outside its range keep their color.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        for (int i = 0; i < 8; i++)
        {
            // Each hint star has its own alpha factor, multiplied by the level fade. With
            // alphaZaFont 0.5 and alphaZvezdiceZaHint[i] 0.4 the star is drawn at alpha 0.2, and a
            // star whose factor is 0 stays invisible throughout the fade.
            float alphaDodatniFadeInZvezdeZaHint = alphaZaFont * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaDodatniFadeInZvezdeZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaDodatniFadeInZvezdeZaHint);
        }

        // Found status is looked up through nizIndexaDaLiSeTraziDatiPredmet, which maps list
        // position i to the item index used by currentPlayerDaLiJeNadjenDatiPredmet.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            // With cheatOn, a found item's name stays visible in red (1,0,0); without it, a found
            // item's name gets (0,0,0,0) whatever the fade alpha is. Names of items not yet found
            // are white in both cases. Scale is set to scaleIspisaPredmeta[i] across and 1 in
            // height, which replaces any scale left by LevelFadeInImenaPredmeta.
            if (cheatOnIliPokusajUlevelu)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alphaZaFont);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaZaFont);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaZaFont);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }

        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);

        return timeOfAnimationFadeInFinished;
    }

    /// <summary>
    /// Runs the same 0.25-second fade as LevelFadeInAll with a fixed start of 0 and end of 1, but
    /// it leaves the item-name texts untouched. In this file those texts are animated by
    /// LevelFadeInImenaPredmeta.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {

        bool timeOfAnimationFadeInFinished = false;
        float alpha;
        float alphaZaFont;

        timeOfAnimationFadeIn += Time.deltaTime;

        // At timer 0.1, alpha is 0.1 / 0.25 = 0.4; from 0.25 on it is capped at 1.
        alpha = timeOfAnimationFadeIn / 0.25f;
        if (alpha > 1.0f)
        {
            alpha = 1.0f;
        }
        alphaZaFont = alpha;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            timeOfAnimationFadeInFinished = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        textScore.color = new Color(1, 1, 1, alphaZaFont);
        textTime.color = new Color(1, 1, 1, alphaZaFont);

        // Unlike LevelFadeInAll, this fades both point-popup arrays for every item index.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        for (int i = 0; i < 8; i++)
        {
            float alphaDodatniFadeInZvezdeZaHint = alphaZaFont * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaDodatniFadeInZvezdeZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaDodatniFadeInZvezdeZaHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);

        return timeOfAnimationFadeInFinished;
    }

    /// <summary>
    /// Fades the searched item names in one after another and pulses their size, using two clocks.
    /// The shared timeOfAnimationFadeIn drives opacity and completion, while
    /// timeZaIspisImenaPredmeta[i] drives each name's scale. SetTimeOfAnimationFadeInToZero must
    /// zero both before the first call. The method returns true once the shared timer passes
    /// 1.8000001, and on that frame every name is set to its rest scale.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool timeOfAnimationFadeInFinished = false;

        bool cheatOnIliPokusajUlevelu = cheatOn;

        // These arrays hold only this frame's values; all lasting state is in the two timer
        // fields.
        float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alphaZaFont = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scaleFactorIspisaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Name i starts 0.05 * i seconds after name 0. With the shared timer at 0.12, names 0,
            // 1 and 2 have started (offsets 0, 0.05 and 0.10) and name 3 (offset 0.15) has not. A
            // name's own timer advances only on frames at or after its start, so it holds the time
            // since that name started, to within one frame.
            if (timeOfAnimationFadeIn - i * 0.05f >= 0.0f)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }



        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            // Opacity is the time since the name's start divided by
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, clamped to 0..1. A name that has not
            // started gets 0, and a name reaches 1 once that much time has passed since its start.
            alpha[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

            if (alpha[i] < 0.0f)
            {
                alpha[i] = 0.0f;
            }
            if (alpha[i] > 1.0f)
            {
                alpha[i] = 1.0f;
            }
            alphaZaFont[i] = alpha[i];
        }

        // Completion depends only on the shared timer, not on whether each name has reached full
        // opacity.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            timeOfAnimationFadeInFinished = true;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scaleFactorIspisaImenaPredmeta[i] = 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {


            // Before 0.72 seconds of its own time, a name grows from 0.8 by 0.5 per
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, so a name that has just
            // started is drawn at 0.8 of its size. After that it shrinks from UVECANJE_ZVEZDICE123
            // by 0.1 per 0.39999998 * UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds and
            // is held at no less than 1.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                scaleFactorIspisaImenaPredmeta[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                scaleFactorIspisaImenaPredmeta[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleFactorIspisaImenaPredmeta[i] < 1.0f)
                {
                    scaleFactorIspisaImenaPredmeta[i] = 1.0f;
                }
            }
        }


        // Forces scale 1 on the finishing frame, so names end at their base size even if the
        // shrink phase has not reached 1 yet.
        if (timeOfAnimationFadeInFinished == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scaleFactorIspisaImenaPredmeta[i] = 1.0f;
            }
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            // Uses the same color rules as LevelFadeInAll, but with each name's own alpha. Height
            // is the pulse factor and width is the pulse factor times scaleIspisaPredmeta[i], so a
            // name's width stretch keeps its ratio while it pulses. For example, factor 1.1 and
            // scaleIspisaPredmeta 0.9 give a scale of (0.99, 1.1, 1).
            if (cheatOnIliPokusajUlevelu)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alphaZaFont[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3((scaleFactorIspisaImenaPredmeta[i]) * scaleIspisaPredmeta[i], scaleFactorIspisaImenaPredmeta[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaZaFont[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3((scaleFactorIspisaImenaPredmeta[i]) * scaleIspisaPredmeta[i], scaleFactorIspisaImenaPredmeta[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3((scaleFactorIspisaImenaPredmeta[i]) * scaleIspisaPredmeta[i], scaleFactorIspisaImenaPredmeta[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaZaFont[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3((scaleFactorIspisaImenaPredmeta[i]) * scaleIspisaPredmeta[i], scaleFactorIspisaImenaPredmeta[i], 1);
                }
            }

        }


        return timeOfAnimationFadeInFinished;

    }

    /// <summary>
    /// Fades the level from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25
    /// seconds and returns true once the timer passes 0.25. It advances the same
    /// timeOfAnimationFadeIn as the fade-ins, so it must follow SetTimeOfAnimationFadeInToZero.
    /// Unlike the fade-ins, it also fades the score-star arrays, and it changes cheat circles only
    /// when cheatOn is set.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool timeOfAnimationFadeOutFinished = false;

        bool cheatOnIliPokusajUlevelu = cheatOn;

        float alpha;
        float alphaZaFont;

        float pocetna = pocetnaVrednostZatamnjenja;
        float krajnja = krajnjaVrednostZatamnjenja;

        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear decrease, held first at krajnja and then at 0. With pocetna 1, krajnja 0.3 and
        // the timer at 0.125, alpha = 1 - 0.7 * 0.125 / 0.25 = 0.65, and from 0.25 on it stays at
        // 0.3. An end value above 0 leaves the level dimmed but visible.
        alpha = pocetna - ((pocetna - krajnja) * timeOfAnimationFadeIn / 0.25f);
        if (alpha < krajnja)
        {
            alpha = krajnja;
        }
        if (alpha < 0.0f)
        {
            alpha = 0.0f;
        }
        alphaZaFont = alpha;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            timeOfAnimationFadeOutFinished = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);

            // A cheat circle is faded only when cheatOn is set, and only for an item that is being
            // searched for (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) and not yet found. Other
            // circles keep their current color. Here item index i is used directly, without
            // mapping through nizIndexaDaLiSeTraziDatiPredmet.
            if (cheatOnIliPokusajUlevelu)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
                }
            }

        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }


        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }

        // Found names follow the same cheatOn rules as in the fade-ins, but only color changes
        // here; scale is left as it is.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {

            if (cheatOnIliPokusajUlevelu)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alphaZaFont);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaZaFont);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaZaFont);
                }
            }

        }

        textScore.color = new Color(1, 1, 1, alphaZaFont);
        textTime.color = new Color(1, 1, 1, alphaZaFont);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        }


        for (int i = 0; i < 3000; i++)
        {
            // Each score star's alpha is the fade alpha times its entry in ZVEZDICA_POEN_ALPHA.
            // With a factor of 0.5 and the fade alpha at 0.65, the star is drawn at alpha 0.325.
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont*ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont*ZVEZDICA_POEN_ALPHA[i]);
        }

        for (int i = 0; i < 8; i++)
        {
            // Each hint star ends up with its own factor times the fade alpha, as in the fade-ins.
            float alphaDodatniFadeInZvezdeZaHint = alphaZaFont * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaDodatniFadeInZvezdeZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaDodatniFadeInZvezdeZaHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaZaFont);

        return timeOfAnimationFadeOutFinished;
    }

}
