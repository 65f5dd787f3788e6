/*
 * Shows, hides and fades every visual of the level, both the main picture and the hidden location,
 * by writing one shared brightness value into each renderer's material color or UI color.
 * LevelDeaktiviraj turns the objects off. LevelZatamni makes them transparent black. The fade
 * methods are meant to be called once per frame: each adds Time.deltaTime to the shared
 * timeOfAnimationFadeIn, computes a value from it, applies it and returns true once its own time
 * limit has passed. Because that timer is shared, SetTimeOfAnimationFadeInToZero has to run before
 * each new fade.
 */
using UnityEngine;
using UnityEngine.UI; 

public partial class Level16 : MonoBehaviour
{
    /// <summary>
    /// Hides every object the level uses and puts items, hint stars and point displays back on
    /// sorting order 1, so a later show starts from the same layering. Only active state and
    /// sorting order change here; colors are left as they were, and LevelZatamni resets those.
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

        // Covers the stars around the hidden-location port, up to
        // MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; that array must hold at least that many objects.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        // Items and their cheat circles are walked over the full UKUPAN_BROJ_PREDMETA range, which
        // includes both the main-picture items and the hidden-location items.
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

        // Hint stars are a fixed set of eight for each location. Both hint-star arrays, and
        // alphaZvezdiceZaHint in the fade methods, need at least eight entries.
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

        // The point-star arrays are walked over a fixed 3000 entries, so both must hold at least
        // 3000 objects; LevelFadeOut uses the same count.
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

    public void SetTimeOfAnimationFadeInToZero() // da bi animacije fade-out bile iste za sve elemente
    {
        // Every fade method adds Time.deltaTime to this one field and reads it as elapsed time.
        // Without zeroing it, the next fade would start already past its 0.25 s limit: it would
        // jump to its end value and report completion on the first frame.
        timeOfAnimationFadeIn = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) // staviti na nulu vreme animacije fade-in za svaki element koji se trazi da bi pocele da se pojavljuju iz pocetka sve
        {
            // These per-name timers drive the pop-in scale in LevelFadeInImenaPredmeta. If left
            // set, names would start partway through their scale animation instead of at 0.8.
            timeZaIspisImenaPredmeta[i] = 0;
        }
    }

    /// <summary>
    /// Writing (0,0,0,0) makes each renderer fully transparent black, which is the starting point
    /// the fade-in methods ramp up from. Active state is not touched.
    /// </summary>
    public void LevelZatamni() // Postaviti sve na nulu za pocetak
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

        // The hint panel is a UI hierarchy, so its Image components are gathered from the panel
        // and its children into the shared images field and colored directly rather than through a
        // Renderer material.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image im in images)
        {
            im.color = new Color(0, 0, 0, 0);
        }

        // Items are indexed with the main-picture ones first; this loop and the next cover only
        // that leading range.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        // ispisPredmeta is indexed by list slot, one per sought item, and not by item index.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            ispisPredmeta[i].color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        // Score and time texts get alpha 0 so they fade in together with the rest.
        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Per-frame fade of every level visual, name labels included, from pocetnaVrednost toward
    /// krajnjaVrednost over 0.25 s of the shared timer. It returns true on the first frame where
    /// that timer exceeds 0.25 s. The same value goes into RGB and alpha, so objects brighten from
    /// black as they become opaque.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheat = cheatOn;

        bool daLiJeZavrsenaLevel1FadeInAnimacija = false;

        timeOfAnimationFadeIn += Time.deltaTime;
        float zatamnjenost;
        float alphaValue;

        float pocetnaVrednostAlphaZatamnjenja = pocetnaVrednost;
        float krajnjaVrednostAlphaZatamnjenja = krajnjaVrednost;
        // Linear ramp over 0.25 s, capped at 1. For example, with pocetnaVrednost 0 and
        // krajnjaVrednost 1, a timer of 0.1 s gives 0.4; a timer of 0.3 s gives 1.2, which the cap
        // brings down to 1.
        zatamnjenost = pocetnaVrednostAlphaZatamnjenja + (krajnjaVrednostAlphaZatamnjenja - pocetnaVrednostAlphaZatamnjenja) * timeOfAnimationFadeIn / 0.25f;
        if (zatamnjenost > 1)
        {
            zatamnjenost = 1;
        }
        alphaValue = zatamnjenost;

        // The flag only reports elapsed time; the colors below are still written on that frame, so
        // the last call also applies the final value.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            daLiJeZavrsenaLevel1FadeInAnimacija = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        score.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        time.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image im in images)
        {
            im.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        // The texts stay white and only their alpha follows the fade, so the letters never darken.
        textScore.color = new Color(1, 1, 1, alphaValue);
        textTime.color = new Color(1, 1, 1, alphaValue);

        // Point displays are split by index. The main-picture range uses prikazPoena, and the
        // remaining indices up to UKUPAN_BROJ_PREDMETA use prikazPoenaSkrivenaLokacija.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        for (int i = 0; i < 8; i++)
        {
            // alphaZvezdiceZaHint holds a per-star opacity factor. A star with factor 0.5 reaches
            // only half opacity when the fade value is 1.
            float alpha = alphaValue * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alpha);
        }

        // nizIndexaDaLiSeTraziDatiPredmet maps list slot i to the item index read in
        // currentPlayerDaLiJeNadjenDatiPredmet. With cheat on, found names stay visible in red;
        // with it off, found names get alpha 0, so only unfound names fade in.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alphaValue);
                    // The x scale takes the slot's width factor scaleIspisaPredmeta and y is 1,
                    // which clears any pop-in scale left by LevelFadeInImenaPredmeta.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaValue);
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
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaValue);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        return daLiJeZavrsenaLevel1FadeInAnimacija;
    }

    /// <summary>
    /// Uses the same 0 to 1 ramp over 0.25 s as LevelFadeInAll, but with fixed endpoints, and
    /// leaves the name labels untouched so they can be faded separately by LevelFadeInImenaPredmeta
    /// with its staggered timing.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool daLiJeZavrsenaLevel1FadeInAnimacija = false;

        timeOfAnimationFadeIn += Time.deltaTime;
        float zatamnjenost;
        float alphaValue;

        float pocetnaVrednostAlphaZatamnjenja = 0;
        float krajnjaVrednostAlphaZatamnjenja = 1;
        // The endpoints are fixed at 0 and 1, so a timer of 0.2 s gives 0.8, and 0.25 s or more
        // gives 1.
        zatamnjenost = pocetnaVrednostAlphaZatamnjenja + (krajnjaVrednostAlphaZatamnjenja - pocetnaVrednostAlphaZatamnjenja) * timeOfAnimationFadeIn / 0.25f;
        if (zatamnjenost > 1)
        {
            zatamnjenost = 1;
        }
        alphaValue = zatamnjenost;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            daLiJeZavrsenaLevel1FadeInAnimacija = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        score.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        time.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image im in images)
        {
            im.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        textScore.color = new Color(1, 1, 1, alphaValue);
        textTime.color = new Color(1, 1, 1, alphaValue);

        // Unlike LevelFadeInAll, both point-display arrays are faded over the whole item range
        // here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        for (int i = 0; i < 8; i++)
        {
            float alpha = alphaValue * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alpha);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        return daLiJeZavrsenaLevel1FadeInAnimacija;
    }

    /// <summary>
    /// Fades the name labels in one after another. Slot i starts 0.05 s × i after the shared timer,
    /// ramps its alpha over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, and pops its scale up
    /// and then back down to 1. Returns true once the shared timer passes 1.8000001 s.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool daLiJeZavrsenaLevel1FadeInAnimacija = false;

        bool cheat = cheatOn;

        // These scratch arrays are allocated on every call and sized to the number of sought
        // names.
        float[] zatamnjenost = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alphaValue = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scaleTabele = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // A slot's own timer starts counting only once the shared timer reaches that slot's
            // delay. For example, slot 4 waits until 0.2 s. From then on it gains the full frame
            // delta each frame.
            if (timeOfAnimationFadeIn - i * 0.05f >= 0)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha comes from the shared timer minus the delay, not from the slot timer, and is
            // clamped to 0..1. At a shared time of 0.1 s, slot 0 has 0.1 s of progress, slot 2 has
            // exactly 0, and slot 3 has a negative value that is clamped to 0.
            zatamnjenost[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (zatamnjenost[i] < 0)
            {
                zatamnjenost[i] = 0;
            }
            if (zatamnjenost[i] > 1)
            {
                zatamnjenost[i] = 1;
            }
            alphaValue[i] = zatamnjenost[i];
        }


        // The finish time is a fixed constant and is not derived from the slot count or from
        // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            daLiJeZavrsenaLevel1FadeInAnimacija = true;
        }

        // Every scale defaults to 1 before the per-slot pop calculation replaces it.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scaleTabele[i] = 1;
        }

        // Scale is driven by each slot's own timer. Below 0.72 s it grows from 0.8 at timer 0,
        // rising by 0.5 per UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. From 0.72 s on
        // it falls from UVECANJE_ZVEZDICE123 by 0.1 for every 0.4 ×
        // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds and is floored at 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                scaleTabele[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                scaleTabele[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleTabele[i] < 1)
                {
                    scaleTabele[i] = 1;
                }
            }
            
        }
        // On the finishing frame every scale is forced to 1, so no name ends the animation
        // enlarged.
        if (daLiJeZavrsenaLevel1FadeInAnimacija)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scaleTabele[i] = 1;
            }
        }

        // The color rules match LevelFadeInAll, but each slot uses its own alpha. The x scale is
        // the pop scale times the slot's width factor scaleIspisaPredmeta, and y is the pop scale
        // alone.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alphaValue[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleTabele[i] * scaleIspisaPredmeta[i], scaleTabele[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaValue[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleTabele[i] * scaleIspisaPredmeta[i], scaleTabele[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleTabele[i] * scaleIspisaPredmeta[i], scaleTabele[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaValue[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleTabele[i] * scaleIspisaPredmeta[i], scaleTabele[i], 1);
                }
            }
        }

        return daLiJeZavrsenaLevel1FadeInAnimacija;
    }

    /// <summary>
    /// Fades everything from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over
    /// 0.25 s and returns true once the timer exceeds 0.25 s. It advances the same
    /// timeOfAnimationFadeIn as the fade-ins, so that timer has to be zeroed before this starts.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheat = cheatOn;

        bool daLiJeZavrsenaLevel1FadeOutAnimacija = false;

        timeOfAnimationFadeIn += Time.deltaTime;
        float zatamnjenost;
        float alphaValue;

        float pocetnaVrednostAlphaZatamnjenja = pocetnaVrednostZatamnjenja;
        float krajnjaVrednostAlphaZatamnjenja = krajnjaVrednostZatamnjenja;
        // Linear descent, held at krajnjaVrednostZatamnjenja and never below 0. For example, with
        // 1 and 0.5 as endpoints, a timer of 0.1 s gives 1 − 0.5 × 0.4 = 0.8, and a timer of 0.3 s
        // gives 0.4, which the clamp below raises to 0.5.
        zatamnjenost = pocetnaVrednostAlphaZatamnjenja - (pocetnaVrednostAlphaZatamnjenja - krajnjaVrednostAlphaZatamnjenja) * timeOfAnimationFadeIn / 0.25f;
        if (zatamnjenost < krajnjaVrednostAlphaZatamnjenja)
        {
            zatamnjenost = krajnjaVrednostAlphaZatamnjenja;
        }
        // This second clamp applies only when the end value is negative; it keeps color and alpha
        // at 0 or above.
        if (zatamnjenost < 0)
        {
            zatamnjenost = 0;
        }
        alphaValue = zatamnjenost;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            daLiJeZavrsenaLevel1FadeOutAnimacija = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        score.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        time.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Items are faded over the full index range, and i here is the item index itself
            // rather than a list slot.
            predmeti[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

            // Cheat circles are recolored only with cheat on and only for items that are sought
            // and not yet found; every other circle keeps the color it had before this call.
            if (cheat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
            }
        }

        // The hint panel's UI Images are collected again each frame and darken with the rest.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image im in images)
        {
            im.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        // Same found and cheat color rules as the fade-ins, applied with the shared alpha; label
        // scale is left as it is.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, alphaValue);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaValue);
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
                    ispisPredmeta[i].color = new Color(1, 1, 1, alphaValue);
                }
            }
        }

        // The texts stay white while their alpha follows the fade.
        textScore.color = new Color(1, 1, 1, alphaValue);
        textTime.color = new Color(1, 1, 1, alphaValue);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        }

        // Each of the 3000 point stars keeps its own opacity share ZVEZDICA_POEN_ALPHA[i],
        // multiplied by the fade value; ZVEZDICA_POEN_ALPHA therefore needs at least 3000 entries.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue * ZVEZDICA_POEN_ALPHA[i]);
        }

        // This runs after the plain-alpha loop above, so each hint star ends the frame with its
        // factor alphaZvezdiceZaHint[i] times the fade alpha.
        for (int i = 0; i < 8; i++)
        {
            float alpha = alphaValue * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alpha);
        }

        // Both animation objects fade with the same value as the background.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(zatamnjenost, zatamnjenost, zatamnjenost, alphaValue);

        return daLiJeZavrsenaLevel1FadeOutAnimacija;
    }
}
