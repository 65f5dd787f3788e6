/*
 * Hides the level's visual elements, blacks them out and fades them in or out. LevelDeaktiviraj
 * switches the listed scene objects off, and LevelZatamni sets their colours to fully transparent
 * black. The fade methods recolour the elements on every call, using the shared timer
 * timeOfAnimationFadeIn, which each call advances by Time.deltaTime. Because the fades only ever
 * add to that timer and to the per-name timers, SetTimeOfAnimationFadeInToZero has to run before
 * each new fade starts. Each fade returns true once its elapsed time passes its length: 0.25
 * seconds for whole-scene fades and 1.8 seconds for the staggered item-name fade.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour
{
    ////ddd KILL CURRENT LEVEL

    public void LevelDeaktiviraj()
    {
        // Only switches objects off and leaves their material colours as they are. Nothing here
        // turns them back on.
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

        // The loop bounds are class constants, so each array must hold at least that many entries
        // or indexing throws IndexOutOfRangeException.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            // The sorting order goes back to 1 along with deactivation, so a raised draw order
            // from play does not carry into the next time the item is shown.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }
     
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].SetActive(false);
        }

        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);
        slikaZaHint.SetActive(false);

        // The hint-star count is a literal 8 here and in every fade method, so both hint-star
        // arrays need at least 8 elements.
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

        // The literal 3000 bounds both star-point arrays. Each must have at least 3000 elements,
        // and LevelFadeOut walks the same range.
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

    ////ddd END KILL CURRENT LEVEL

    ////ddd SET TIME OF ANIMATION FADE IN TO ZERO

    public void SetTimeOfAnimationFadeInToZero()
    {
       // Every fade method adds Time.deltaTime to this timer, so a fade that starts without this
       // reset carries on from wherever the last fade stopped.
       timeOfAnimationFadeIn = 0.0f;
        // Only the sought-item slots are reset, which is the same range that
        // LevelFadeInImenaPredmeta advances.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0.0f;
        }
    }

    ////ddd END SET TIME OF ANIMATION FADE IN TO ZERO

    ////ddd LEVEL ZATAMNI

    public void LevelZatamni()
    {
            // (0,0,0,0) is transparent black. This matches what
            // LevelFadeInSveElementeOsimImenaPredmeta draws at timer 0, so a following fade-in
            // starts with no visible jump. Reading Renderer.material gives each renderer its own
            // material instance, so only this object changes.
            pozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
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

            // Collects every UI Image under slikaZaHint, including one on slikaZaHint itself, and
            // overwrites the shared images field on each call.
            images = slikaZaHint.GetComponentsInChildren<Image>();
            foreach (Image img in images)
                img.color = new Color(0, 0, 0, 0);

            // Only the items in the main picture are blacked out here. Items with higher indices
            // keep their current colour.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            }

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            }

            // The item-name labels are blacked out directly through their colour, without going
            // through a Renderer.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                ispisPredmeta[i].color = new Color(0, 0, 0, 0);
            }

            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
                zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            }

            // The score and time texts are also set fully transparent, so a later fade brings them
            // back through alpha alone.
            textScore.color = new Color(0, 0, 0, 0);
            textTime.color = new Color(0, 0, 0, 0);
    }

    ////ddd END LEVEL ZATAMNI

    ////ddd LEVEL FADE IN ALL

    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        // The parameters are copied into locals, and the method then adds one frame's time to the
        // shared timer on each call.
        bool cheatFadeIn = cheatOn;
        bool xIsFinishedFadeIn = false;
        float xFadeInValue, xAlphaValue;
        float xPocetnaVrednostFadeIn = pocetnaVrednost;
        float xKrajnjaVrednostFadeIn = krajnjaVrednost;

        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear interpolation over 0.25 seconds from pocetnaVrednost to krajnjaVrednost. For
        // example, start 0.3, end 1.0 and timer 0.1 give 0.3 + 0.7 * 0.4 = 0.58.
        xFadeInValue = xPocetnaVrednostFadeIn + (xKrajnjaVrednostFadeIn - xPocetnaVrednostFadeIn) * timeOfAnimationFadeIn / 0.25f;
        // The only clamp is the upper bound 1.0, not krajnjaVrednost. With an end value below 1,
        // the value keeps rising after 0.25 seconds until it reaches 1.
        if (xFadeInValue > 1.0f)
        {
            xFadeInValue = 1.0f;
        }
        xAlphaValue = xFadeInValue;

        // The flag turns true on the first call whose accumulated time passes 0.25 seconds. That
        // call has still drawn its colours, so the caller can stop calling once it sees true.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            xIsFinishedFadeIn = true;
        }

        // Red, green, blue and alpha all take the same value, so each sprite brightens from black
        // while it becomes opaque. For example, 0.58 gives (0.58, 0.58, 0.58, 0.58).
        pozadina.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        score.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        time.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        }

        // Unlike LevelZatamni, this loop covers every item, including those beyond the main
        // picture, and it recolours the cheat circles too.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image img in images)
            img.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);

        // The texts stay pure white, and only their alpha follows the fade.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);

        // Main-picture items use prikazPoena, and the remaining indices up to UKUPAN_BROJ_PREDMETA
        // use the hidden-location point displays.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        }

        for (int i = 0; i < 8; i++)
        {
            // The fade alpha is multiplied by each star's own alpha factor. A star with factor 0.5
            // at fade 0.58 gets alpha 0.29.
            float alphaValueZvezdiceZaHint = xAlphaValue * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, alphaValueZvezdiceZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, alphaValueZvezdiceZaHint);
        }

        // Slot i of the name list maps to an item through nizIndexaDaLiSeTraziDatiPredmet, and
        // that item's found flag picks the label colour.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatFadeIn)
            {
                // With cheatOn, names of items already found stay visible but are coloured red.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, xAlphaValue);
                    // Sets the plain resting scale: x comes from scaleIspisaPredmeta and y is 1.
                    // This method applies no pop effect.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                } 
            }

            else
            {
                // Without cheatOn, names of found items become fully transparent whatever the fade
                // value, and only unfound names fade in white.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }

        // The butterfly objects follow the same fade as the rest of the scene.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);

        return xIsFinishedFadeIn;
    }

    ////ddd END LEVEL FADE IN ALL

    ////ddd LEVEL FADE IN SVE ELEMENTE OSIM IMENA PREDMETA

    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool xIsFinishedFadeIn = false;

        // Adds to the same shared timer as the other fades, so the reset must come before the
        // first call.
        timeOfAnimationFadeIn += Time.deltaTime;

        // The fade always runs from 0 to 1 over 0.25 seconds. For example, timer 0.1 gives 0.4,
        // and timer 0.3 is clamped to 1.
        float fadeInValue = timeOfAnimationFadeIn / 0.25f;
        if (fadeInValue > 1.0f)
        {
            fadeInValue = 1.0f;
        }
        float alphaValue = fadeInValue;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            xIsFinishedFadeIn = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        score.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        time.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image img in images)
            img.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);

        // The texts again keep white RGB and fade only in alpha.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, alphaValue);

        // Both point-display arrays are faded over every item index here, not split by location as
        // in LevelFadeInAll.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        }

        for (int i = 0; i < 8; i++)
        {
            // The per-star alpha factor scales the fade, as in the other fade methods.
            float alphaValueZvezdiceZaHint = alphaValue * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValueZvezdiceZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValueZvezdiceZaHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(fadeInValue, fadeInValue, fadeInValue, alphaValue);

        return xIsFinishedFadeIn;
    }

    ////ddd END LEVEL FADE IN SVE ELEMENTE OSIM IMENA PREDMETA

    ////ddd LEVEL FADE IN IMENA PREDMETA

    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool xIsFinishedFadeIn = false;
        bool cheatFadeIn = cheatOn;
        // These arrays are allocated fresh on each call and hold only this frame's per-slot
        // values.
        float[] fadeInValue = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alphaValue = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scaleIspisaPredmetaValue = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        // One shared timer drives every name. The per-slot timers below measure each name's own
        // time since it started.
        timeOfAnimationFadeIn += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // The names are staggered 0.05 seconds apart, so slot 4 starts after 0.2 seconds. A
            // slot's own timer accumulates only once the shared timer reaches its start.
            if (timeOfAnimationFadeIn - i * 0.05f >= 0.0f)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Each slot fades linearly over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA,
            // starting at its stagger offset. The value is clamped to 0 before its start and to 1
            // after it completes.
            fadeInValue[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (fadeInValue[i] < 0.0f)
            {
                fadeInValue[i] = 0.0f;
            }
            if (fadeInValue[i] > 1.0f)
            {
                fadeInValue[i] = 1.0f;
            }
            alphaValue[i] = fadeInValue[i]; 
        }

        // The finish threshold is a fixed 1.8000001 seconds of shared time, independent of the
        // per-slot fade length or the number of slots.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            xIsFinishedFadeIn = true;
        }

        // Every slot starts at scale 1, and the loop below then overrides it according to that
        // slot's own timer.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scaleIspisaPredmetaValue[i] = 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Growth phase during a slot's first 0.72 seconds. The scale starts at 0.8 and grows
            // by 0.5 per UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, so a slot that
            // has not started yet shows at 0.8.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                scaleIspisaPredmetaValue[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                // After 0.72 seconds the scale drops from UVECANJE_ZVEZDICE123 at 0.1 per (0.4 ×
                // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA) seconds and is floored at 1. The
                // label therefore settles at its normal size.
                scaleIspisaPredmetaValue[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleIspisaPredmetaValue[i] < 1)
                {
                    scaleIspisaPredmetaValue[i] = 1;
                }
            }
        }

        // Once the fade has finished, every label snaps to scale 1, whatever phase its own timer
        // is in.
        if (xIsFinishedFadeIn)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scaleIspisaPredmetaValue[i] = 1;
            }
        }

        // The label colours follow the same found/cheat rules as LevelFadeInAll, but each slot
        // uses its own staggered alpha.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatFadeIn)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alphaValue[i]);
                    // The x scale multiplies the animated factor by the label's base width scale,
                    // and the y scale uses the factor alone. For example, factor 0.8 and base 1.2
                    // give (0.96, 0.8, 1).
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaValue[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaValue[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaValue[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaValue[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaValue[i], 1);
                }
            }

            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaValue[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaValue[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaValue[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmetaValue[i] * scaleIspisaPredmeta[i], scaleIspisaPredmetaValue[i], 1);
                }
            }
        }

        return xIsFinishedFadeIn;
    }

    ////ddd END LEVEL FADE IN IMENA PREDMETA

    ////ddd LEVEL FADE OUT //ddd ZATAMNI

    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        // This fade runs in the opposite direction on the same shared timer, so it also needs
        // SetTimeOfAnimationFadeInToZero before its first call.
        bool cheatFadeIn = cheatOn;
        bool xIsFinishedFadeIn = false;
        float xFadeInValue, xAlphaValue;
        float xPocetnaVrednostZatamnjenja = pocetnaVrednostZatamnjenja;
        float xKrajnjaVrednostZatamnjenja = krajnjaVrednostZatamnjenja;

        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear descent over 0.25 seconds. For example, start 1.0, end 0.4 and timer 0.1 give 1 -
        // 0.6 * 0.4 = 0.76, while timer 0.3 computes 0.28, which is clamped up to 0.4.
        xFadeInValue = xPocetnaVrednostZatamnjenja - (xPocetnaVrednostZatamnjenja - xKrajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;
        // The value is clamped at the target first and then at 0, so a negative target still
        // cannot push colours below zero.
        if (xFadeInValue < xKrajnjaVrednostZatamnjenja)
        {
            xFadeInValue = xKrajnjaVrednostZatamnjenja;
        }
        if (xFadeInValue < 0.0f)
        {
            xFadeInValue = 0.0f;
        }
        xAlphaValue = xFadeInValue;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            xIsFinishedFadeIn = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        score.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        time.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
            // Cheat circles are recoloured only when cheatOn is set and the item is both sought
            // and still unfound. Every other circle keeps its current colour.
            if ((cheatFadeIn) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            { 
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
            }
        }

        // The hint-panel images are refetched into the shared images field and darkened with the
        // scene.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image img in images)
            img.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);

        // The hint-star colours set here are replaced later in the same call by the loop that
        // applies per-star alpha, so that later loop decides the frame's final value.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        }

        // The labels follow the same found/cheat colour rules as the fade-ins, but their scale is
        // left untouched.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatFadeIn)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, xAlphaValue);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);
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
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);
                }
            }
        }

        // The texts stay white, so darkening shows on them only as falling alpha.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, xAlphaValue);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        }

        // The 3000 star-point sprites at both locations combine the fade alpha with their own
        // ZVEZDICA_POEN_ALPHA factor.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue * ZVEZDICA_POEN_ALPHA[i]);
        }

        for (int i = 0; i < 8; i++)
        {
            // Per-star alpha for the hint stars. These are the values that remain for this frame.
            float alphaValueZvezdiceZaHint = xAlphaValue * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, alphaValueZvezdiceZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, alphaValueZvezdiceZaHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(xFadeInValue, xFadeInValue, xFadeInValue, xAlphaValue);

        // Returns true once more than 0.25 seconds of shared time have passed. By then the value
        // has reached the clamped target.
        return xIsFinishedFadeIn;
    }

    ////ddd END LEVEL FADE OUT //ddd ZATAMNI
}
