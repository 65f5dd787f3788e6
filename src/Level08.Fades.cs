/*
 * Shows, hides and fades the visual elements of a hidden-object level, all as members of the
 * partial class Level08. LevelDeaktiviraj hides every element and LevelZatamni makes the main ones
 * fully transparent. The fade methods are meant to be called once per frame and return true when
 * their animation has finished. They all add Time.deltaTime to the shared timeOfAnimationFadeIn,
 * and LevelFadeInImenaPredmeta also adds to the per-name timeZaIspisImenaPredmeta, so
 * SetTimeOfAnimationFadeInToZero has to run before each new fade. In every fade the red, green and
 * blue channels follow alpha, so elements fade from or toward black as well as from or toward
 * transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
    /// <summary>
    /// Turns off every GameObject the level uses, including the hidden-location copies, dialogs,
    /// stars and score pop-ups. It also resets the sorting order of objects, hint stars and point
    /// displays to 1, so any ordering raised during play is undone before the level is shown again.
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

        // Only the first MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE entries are touched, so the array
        // must hold at least that many objects.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
           zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        // Objects are hidden and their sorting order is reset to 1 in the same pass, over all
        // UKUPAN_BROJ_PREDMETA entries.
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

        // The hint-star arrays are walked with a fixed count of 8, so each of the two arrays needs
        // at least 8 entries.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // Both point-display arrays are indexed over all UKUPAN_BROJ_PREDMETA entries, so each
        // must be at least that long.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // A fixed 3000 entries of each score-star pool are hidden, so both pools need at least
        // 3000 elements.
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

        // These are the large completion stars and their ghost versions, hidden together with the
        // score and time star rows below.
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

        // The empty-click objects for the main picture and for the hidden location are also
        // switched off.
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Sets the shared fade timer and every per-name timer back to zero. Each fade method adds to
    /// these timers and compares them with fixed end times, so a fade that starts without this
    /// reset either ends at once or starts partway through.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0;
        }
    }


    /// <summary>
    /// Sets the main scene elements to fully transparent black, so a later fade-in starts from an
    /// invisible state. It does not change whether the objects are active.
    /// </summary>
    public void LevelZatamni()
    {
        // A color of (0,0,0,0) is both black and fully transparent, which is the value the
        // fade-ins start from when their start value is 0.
        pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        hintHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        // With default arguments, GetComponentsInChildren returns the Image on slikaZaHint and on
        // its active children only. The array is stored in the images field and filled again on
        // each call.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(0f, 0f, 0f, 0f);
        
        // Only the objects in the main picture, indices below
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, are cleared here. Objects at higher
        // indices keep their current color.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) { predmeti[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) { krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); }
        // The on-screen name labels of the searched objects are cleared through their own color
        // property, not through a Renderer.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) { ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f); }
        for (int i = 0; i < 8; i++) 
        { 
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        // The score and time texts are made transparent too, so they can fade in together with the
        // rest.
        textScore.color = new Color(0f, 0f, 0f, 0f); 
        textTime.color = new Color(0f, 0f, 0f, 0f); 
    }

    /// <summary>
    /// Fades in every level element, including the object names, from pocetnaVrednost toward
    /// krajnjaVrednost over 0.25 seconds of shared timer time. It returns true on the first frame
    /// after the timer passes 0.25. On that frame the values are still written once more.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheat = cheatOn;
        bool povratnaVrednostFunkcije = false;
        float alpha;
        float drugiAlpha;

        float pocetna_vrednost = pocetnaVrednost;
        float krajnja_vrednost = krajnjaVrednost;

        // The timer adds up across calls, so this method has to be called every frame, and it has
        // to start at zero.
        timeOfAnimationFadeIn += Time.deltaTime;

        // This is a linear ramp over 0.25 seconds. For example, with a start value of 0, an end
        // value of 1 and the timer at 0.1, alpha is 0 + 1 × 0.1 / 0.25 = 0.4.
        alpha = pocetna_vrednost + (krajnja_vrednost - pocetna_vrednost) * timeOfAnimationFadeIn / 0.25f;

        // Only the upper bound of 1 is enforced, since Color channels above 1 would over-brighten
        // the sprites.
        if (alpha > 1)
        {
            alpha = 1;
        }

        drugiAlpha = alpha;

        // The animation is reported as finished only once the timer passes 0.25. The caller stops
        // calling on true.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            povratnaVrednostFunkcije = true; // kraj animacije
        }

        // The RGB channels are set equal to alpha, so each sprite is tinted from black up to its
        // normal color while it becomes opaque.
        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        }

        // Every object and its matching circle use the same alpha, over the full
        // UKUPAN_BROJ_PREDMETA range.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(alpha, alpha, alpha, drugiAlpha);
        
        // The texts stay white and only their alpha changes, so they fade in without darkening.
        textScore.color = new Color(1f, 1f, 1f, drugiAlpha);
        textTime.color = new Color(1f, 1f, 1f, drugiAlpha);

        // Point displays are split by index: the main-picture array covers indices below
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and the hidden-location array
        // covers the rest, up to UKUPAN_BROJ_PREDMETA.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) { prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha); }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) { prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha); }
        for (int i = 0; i < 8; i++) 
        { 
            // Each hint star keeps its own visibility factor from alphaZvezdiceZaHint. For
            // example, with a factor of 0.5 and a fade alpha of 0.8, the star's alpha is 0.4.
            float zvezdicaZaHintAlpha = drugiAlpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zvezdicaZaHintAlpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zvezdicaZaHintAlpha);
        }
        
        // Each name label is looked up through nizIndexaDaLiSeTraziDatiPredmet[i], which maps its
        // position in the list to the object index used by currentPlayerDaLiJeNadjenDatiPredmet.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
        {
            // With cheatOn set, found objects stay visible as red labels. Without it, found labels
            // are made fully transparent.
            if (cheat == true)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == (short)PredmetJesteLiJeNadjen.DA)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, drugiAlpha);
		            // The horizontal scale comes from scaleIspisaPredmeta and the vertical scale
		            // is 1. This clears any enlargement left by the pop-in animation of the names.
		            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, drugiAlpha);
		            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            else
            {
                // With cheatOn off, a found object's label is made fully transparent at once,
                // regardless of the fade progress.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == (short)PredmetJesteLiJeNadjen.DA)
                {
	                ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, drugiAlpha);
		            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            } 
        }
        // The two butterfly animations fade with the same alpha as the rest of the scene.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);

        return povratnaVrednostFunkcije;
    }

    /// <summary>
    /// Fades in everything except the object name labels, from 0 to 1 over 0.25 seconds of shared
    /// timer time. It returns true once the timer passes 0.25. The labels are left to
    /// LevelFadeInImenaPredmeta, which can run afterward with a reset timer.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool povratnaVrednostFunkcije = false;
        timeOfAnimationFadeIn += Time.deltaTime;

        // This ramp always starts at 0. For example, at a timer of 0.125 alpha is 0.5, and it is
        // capped at 1 from 0.25 seconds on.
        float alpha = timeOfAnimationFadeIn / 0.25f;

        if (alpha > 1)
        {
            alpha = 1;
        }

        float drugiAlpha = alpha;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            povratnaVrednostFunkcije = true; // kraj animacije
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(alpha, alpha, alpha, drugiAlpha);
        
        textScore.color = new Color(1f, 1f, 1f, drugiAlpha);
        textTime.color = new Color(1f, 1f, 1f, drugiAlpha);

        // Unlike LevelFadeInAll, both point-display arrays are faded over all UKUPAN_BROJ_PREDMETA
        // indices here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
        { 
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha); 
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha); 
        }
        // The hint stars are scaled by their stored per-star factor, as in the other fades.
        for (int i = 0; i < 8; i++) 
        { 
            float zvezdicaZaHintAlpha = drugiAlpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zvezdicaZaHintAlpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zvezdicaZaHintAlpha);
        }
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);

        return povratnaVrednostFunkcije;
    }

    /// <summary>
    /// Fades the name labels in one after another, each starting 0.05 seconds after the one before.
    /// Each label grows from 0.8 of its size, then settles back down toward 1. It returns true once
    /// the shared timer passes 1.8000001 seconds, and on that frame every label is snapped to scale
    /// 1.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool povratnaVrednostFunkcije = false;
        bool cheat = cheatOn;
        // The alpha and scale arrays are allocated again on every call and hold values for this
        // frame only. The persistent per-label progress is kept in timeZaIspisImenaPredmeta.
        float[] alpha = new float [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] drugiAlpha = new float [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        float[] scale = new float [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn += Time.deltaTime;

        // Label i starts its own timer only once the shared timer reaches i × 0.05 seconds. For
        // example, label 4 starts at 0.2 seconds, and its timer then counts only the time since
        // that start.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if ((timeOfAnimationFadeIn - i * 0.05f) >= 0f)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha rises linearly from each label's start over
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds and is clamped to the range 0
            // to 1. Labels that have not started yet get 0 from the lower clamp.
            alpha[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

            if (alpha[i] < 0f)
            {
                alpha[i] = 0f;
            }

            if (alpha[i] > 1)
            {
                alpha[i] = 1;
            }

            drugiAlpha[i] = alpha[i];
        }
        // The end time is fixed and does not depend on the number of labels, so the stagger of the
        // last label has to fit within it.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            povratnaVrednostFunkcije = true; // kraj animacije
        }
        // Scale starts at 1 for every label and is then replaced according to that label's own
        // timer.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scale[i] = 1;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Growth phase: for the first 0.72 seconds of its own timer, a label's scale rises
            // linearly from 0.8, gaining 0.5 for every
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                scale[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                // Settle phase: after 0.72 seconds, the scale counts down from
                // UVECANJE_ZVEZDICE123 by 0.1 per 0.4 ×
                // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. It is floored at 1 so a
                // label never ends smaller than normal.
                scale[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scale[i] < 1f)
                {
                    scale[i] = 1f;
                }
            }
        }
        // On the finishing frame every label is set to scale 1, so none is left enlarged when the
        // caller stops calling.
        if (povratnaVrednostFunkcije == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scale[i] = 1f;
            }
        }
        // The color rules match LevelFadeInAll: red for found objects when cheatOn is set,
        // transparent for found objects when it is not, and white otherwise. Each label uses its
        // own staggered alpha.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
        {
            if (cheat == true)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == (short)PredmetJesteLiJeNadjen.DA)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, drugiAlpha[i]);
		            // The animated scale multiplies the label's stored horizontal factor and also
		            // drives the vertical axis, so the label grows evenly on both axes.
		            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i] * scale[i], scale[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, drugiAlpha[i]);
		            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i] * scale[i], scale[i], 1);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == (short)PredmetJesteLiJeNadjen.DA)
                {
	                ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i] * scale[i], scale[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, drugiAlpha[i]);
		            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i] * scale[i], scale[i], 1);
                }
            } 
        }
        return povratnaVrednostFunkcije;
    }

    /// <summary>
    /// Fades the scene from pocetnaVrednostZatamnjenja down toward krajnjaVrednostZatamnjenja over
    /// 0.25 seconds of shared timer time, with every color channel following the same value. It
    /// returns true once the timer passes 0.25. Besides the elements the fade-ins touch, it also
    /// fades the score-star pools.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheat = cheatOn;
        bool povratnaVrednostFunkcije = false;
        float alpha;
        float drugiAlpha;

        float pocetna_vrednost_zatamnjenja = pocetnaVrednostZatamnjenja;
        float krajnja_vrednost_zatamnjenja = krajnjaVrednostZatamnjenja;
        
        // This uses the same timer as the fade-ins, so it too needs SetTimeOfAnimationFadeInToZero
        // before it starts.
        timeOfAnimationFadeIn += Time.deltaTime;

        // This is a linear ramp down. For example, with a start of 1, an end of 0.3 and the timer
        // at 0.125, alpha is 1 − 0.7 × 0.5 = 0.65.
        alpha = pocetna_vrednost_zatamnjenja - (pocetna_vrednost_zatamnjenja - krajnja_vrednost_zatamnjenja) * timeOfAnimationFadeIn / 0.25f;

        // Alpha is held at the end value, and also never drops below 0, so the dimming stops at
        // the requested level.
        if (alpha < krajnja_vrednost_zatamnjenja)
        {
            alpha = krajnja_vrednost_zatamnjenja;
        }
        if (alpha < 0f)
        {
            alpha = 0f;
        }
        
        drugiAlpha = alpha;

        // As with the fade-ins, true is reported on the first frame after 0.25 seconds, and that
        // frame still writes the final values.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            povratnaVrednostFunkcije = true; // kraj animacije
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
            // A circle is faded only when cheatOn is set, the object is one being searched for and
            // it is not yet found. Other circles keep their current color. Here the arrays are
            // indexed directly by object index, not through nizIndexaDaLiSeTraziDatiPredmet.
            if (cheat == true && currentPlayerDaLiSeTraziDatiPredmet[i] == (short)SVAKI_PREDMET.DA && currentPlayerDaLiJeNadjenDatiPredmet[i] == (short)PredmetJesteLiJeNadjen.NE)
            {
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
            }
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images)
            image.color = new Color(alpha, alpha, alpha, drugiAlpha);
        
        // This pass writes the hint stars with the plain alpha. The loop near the end of the
        // method writes the same renderers again with the per-star factor, and that later value is
        // the one left after the call.
        for (int i = 0; i < 8; i++) 
        { 
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        }

        // Labels are recolored with the same cheat rules as in the fade-ins, but their scale is
        // not changed.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) 
        {
            if (cheat == true)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == (short)PredmetJesteLiJeNadjen.DA)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, drugiAlpha);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, drugiAlpha);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == (short)PredmetJesteLiJeNadjen.DA)
                {
	                ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, drugiAlpha);
                }
            }
        }
        // The texts stay white while their alpha follows the dimming.
        textScore.color = new Color(1f, 1f, 1f, drugiAlpha);
        textTime.color = new Color(1f, 1f, 1f, drugiAlpha);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        }
        // Each of the 3000 score stars keeps its own opacity from ZVEZDICA_POEN_ALPHA, multiplied
        // by the fade alpha. This is done for both the main-picture pool and the hidden-location
        // pool.
        for (int i = 0; i < 3000; i++) 
        { 
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha*ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha*ZVEZDICA_POEN_ALPHA[i]);
        }
        // This final pass gives each hint star the fade alpha times its stored factor from
        // alphaZvezdiceZaHint.
        for (int i = 0; i < 8; i++) 
        { 
            float zvezdicaZaHintAlpha = drugiAlpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zvezdicaZaHintAlpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, zvezdicaZaHintAlpha);
        }
        // Both butterfly animations dim together with the scene.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, drugiAlpha);
        return povratnaVrednostFunkcije;
    }
}
