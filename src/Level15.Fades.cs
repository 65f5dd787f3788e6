/*
 * Controls how visible a level's scene is: one method deactivates every level object, one snaps
 * the main elements to transparent black, and the fade methods ramp colours over time, returning
 * true once their animation has run its length. The fade methods are meant to be called once per
 * frame. Each adds Time.deltaTime to the shared timeOfAnimationFadeIn field and derives a factor
 * from it that goes into both the RGB and the alpha of each element it handles, so objects
 * brighten from black while becoming opaque. That timer only grows, so
 * SetTimeOfAnimationFadeInToZero has to run before each new fade; otherwise the fade starts with
 * time already elapsed. Object names are coloured by the cheat flag and the current player's found
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level15 : MonoBehaviour
{
    
    /// <summary>
    /// Hides the level's objects, including both the normal and the hidden-location variants of
    /// menus and point displays. It resets the sorting order of objects, hint stars and point
    /// images to 1, so a sorting order changed elsewhere does not carry over. Only activity and
    /// sorting order change here; colours are set separately by LevelZatamni or the fade methods.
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
        // Each array must hold at least as many entries as its loop bound, or the loop throws
        // IndexOutOfRangeException.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) //Svi predmeti se postavljaju na false, sortingOrder na 1
        {
            predmeti[i].SetActive(false);
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // krugZaVaranje uses the same bound as predmeti, so it must be at least
        // UKUPAN_BROJ_PREDMETA long.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].SetActive(false);                
        }
        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);
        slikaZaHint.SetActive(false);
        // Both hint star arrays, normal and hidden location, must hold at least 8 entries each.
        for (int i = 0; i < 8; i++) //Vraca slike zvezda za hint na false, sortingLayer na 1
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) //Vraca slike poena na false
        {
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // The bound is fixed at 3000 rather than read from the arrays, so both point-star arrays
        // need at least 3000 elements; LevelFadeOut uses the same bound.
        for (int i = 0; i < 3000; i++) //Prikazi zvezdica poen obicne i skrivene lokacije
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
    /// <summary>
    /// Must run before starting any fade. Each fade method adds to timeOfAnimationFadeIn and treats
    /// it as time since the fade began, so a leftover 0.3 would make LevelFadeInAll draw at full
    /// brightness and report completion on its first frame. Clearing timeZaIspisImenaPredmeta
    /// restarts the pop-in scale of LevelFadeInImenaPredmeta from its 0.8 starting size.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()//Vraca timeOfAnimationFadeIn na nulu
    {//Vraca na nulu i timeZaIspisImenaPredmeta
        timeOfAnimationFadeIn = 0.0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            timeZaIspisImenaPredmeta[i] = 0.0f;
    }
    /// <summary>
    /// Gives the starting state from which the fade-in methods ramp up, in a single step. For
    /// predmeti and krugZaVaranje only the first
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI entries are cleared; point displays and
    /// the butterfly objects are not touched.
    /// </summary>
    public void LevelZatamni() //Level zatamni, postavlja boju i alphu na 0
    {
        // Renderer.material gives each renderer its own material instance, so the colour set here
        // affects only this object and not others built from the same source material.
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
        // The Image components under slikaZaHint are UI elements, not Renderers, so they are
        // collected with GetComponentsInChildren and their Image.color is set directly; the images
        // field is refilled on every call.
        images = slikaZaHint.GetComponentsInChildren<Image>(); //Deo koda koji fade Out-uje sliku za Hint
        foreach (var item in images)
        {
            item.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);            
        }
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
    /// Fades from pocetnaVrednost toward krajnjaVrednost over 0.25 s. The caller keeps calling it
    /// each frame until it returns true. Unlike LevelFadeInSveElementeOsimImenaPredmeta, it also
    /// brings the object names in, at once and without pop-in scaling.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheatOni = cheatOn;
        bool modFinished = false;
        float fadeIn;
        float fadeOut;
        float pocetak = pocetnaVrednost;
        float kraj = krajnjaVrednost;
        timeOfAnimationFadeIn += Time.deltaTime;
        // With pocetnaVrednost 0.5 and krajnjaVrednost 1, after 0.1 s the factor is 0.5 + 0.5 *
        // 0.1 / 0.25 = 0.7. It reaches 1 at 0.25 s, and the cap below holds it at 1 as time keeps
        // growing.
        fadeIn = pocetak + (kraj - pocetak) * timeOfAnimationFadeIn / 0.25f;
        if (fadeIn > 1.0f)
            fadeIn = 1.0f;
        // The same factor feeds RGB and alpha, so each element goes from black and invisible to
        // its full texture colour and fully opaque together.
        fadeOut = fadeIn;
        // Completion is tested after the increment, so the frame that crosses 0.25 s still draws
        // with the capped factor and then reports true.
        if (timeOfAnimationFadeIn > 0.25f)
            modFinished = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        hintHint.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        zoomIn.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        score.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        time.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (var item in images)
        {
            item.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        }
        // Score and time texts keep white RGB and fade only their alpha, so the text is never
        // drawn dark on the way in.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, fadeOut);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, fadeOut);

        // Point displays are split by index. Entries below
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are faded in the normal-location
        // array, and the rest in the hidden-location array.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);

        for (int i = 0; i < 8; i++)
        {
            // Each hint star keeps its own relative transparency: a star alpha of 0.5 with a fade
            // factor of 0.6 is drawn at 0.3.
            float zvezdiceZaHintAlphaFadeIn = fadeOut * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, zvezdiceZaHintAlphaFadeIn);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, zvezdiceZaHintAlphaFadeIn);
        }
        // Name slot i refers to an object through nizIndexaDaLiSeTraziDatiPredmet[i], so the found
        // flag is read for that object, not for index i. With cheats on, found names fade in red
        // and the rest in white. With cheats off, found names are made fully transparent and the
        // rest fade in white. Each name's x scale is set to its stored scaleIspisaPredmeta with y
        // at 1, clearing any pop-in scale left by LevelFadeInImenaPredmeta.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn)
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, fadeOut);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, fadeOut);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, fadeOut);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);

        return modFinished;
    }

    /// <summary>
    /// Uses the same 0.25 s ramp as LevelFadeInAll, but always from 0 to 1 and without touching the
    /// object names, which LevelFadeInImenaPredmeta animates separately. Both methods advance the
    /// same timeOfAnimationFadeIn, so the timer must be reset between them for the name animation
    /// to start from its beginning.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool modFinished = false;
        timeOfAnimationFadeIn += Time.deltaTime;
        // After 0.1 s the factor is 0.1 / 0.25 = 0.4; from 0.25 s on it is capped at 1.
        float fadeIn = timeOfAnimationFadeIn / 0.25f;
        if (fadeIn > 1.0f)
            fadeIn = 1.0f;
        float fadeOut = fadeIn;
        if (timeOfAnimationFadeIn > 0.25f)
            modFinished = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        hintHint.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        zoomIn.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        score.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        time.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (var item in images)
        {
            item.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        }
        textScore.color = new Color(1.0f, 1.0f, 1.0f, fadeOut);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, fadeOut);

        // Unlike LevelFadeInAll, both point display arrays are faded over the full
        // UKUPAN_BROJ_PREDMETA range, so both must hold that many entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        }

        for (int i = 0; i < 8; i++)
        {
            float zvezdiceZaHintAlphaFadeIn = fadeOut * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, zvezdiceZaHintAlphaFadeIn);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, zvezdiceZaHintAlphaFadeIn);
        }
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(fadeIn, fadeIn, fadeIn, fadeOut);

        return modFinished;
    }
    /// <summary>
    /// Fades the object names in one after another, each starting 0.05 s after the previous one.
    /// Each name's scale grows from 0.8 and then settles back toward 1, giving a pop-in. It returns
    /// true once 1.8 s have passed, and on that frame every scale is forced to exactly 1. Found
    /// names are hidden or shown in red, as in LevelFadeInAll.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn) //Level Fade In imena predmeta
    {
        bool modFinished = false;
        bool cheatOni = cheatOn;
        float[] fadeIn = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] fadeOut = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scale = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        timeOfAnimationFadeIn += Time.deltaTime;
        // timeZaIspisImenaPredmeta[i] counts only once name i's delay of 0.05 * i s has elapsed,
        // so it holds how long that name itself has been animating. For name 4, nothing is added
        // until timeOfAnimationFadeIn reaches 0.2 s.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (timeOfAnimationFadeIn - i * 0.05f >= 0)
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // The fade factor uses the same delay. Name i stays at alpha 0 until 0.05 * i s and
            // reaches full alpha once UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA more has
            // passed. The two clamps keep the factor between 0 and 1 before and after that window.
            fadeIn[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (fadeIn[i] > 1.0f)
                fadeIn[i] = 1.0f;
            if (fadeIn[i] < 0.0f)
                fadeIn[i] = 0.0f;
            fadeOut[i] = fadeIn[i];
        }
        // The finish time is fixed at 1.8 s and does not depend on the number of names or on the
        // fade length.
        if (timeOfAnimationFadeIn > 1.8000001f)
            modFinished = true;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scale[i] = 1.0f;
        }
        // For the first 0.72 s of a name's own time, its scale rises linearly from 0.8 by 0.5 per
        // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. After that it starts from
        // UVECANJE_ZVEZDICE123 and falls by 0.1 per 0.4 *
        // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, and the floor of 1 stops it
        // shrinking below normal size.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
                scale[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            else
            {
                scale[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scale[i] < 1.0f)
                    scale[i] = 1.0f;
            }
        }
        // On the finishing frame the scales are set to 1, so every name ends at normal size even
        // if its shrink phase has not yet reached the floor.
        if(modFinished)
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scale[i] = 1.0f;
            }

        // The x scale is multiplied by the per-name scaleIspisaPredmeta, keeping each name's
        // stored width factor, while y uses the animated scale alone. With scaleIspisaPredmeta 0.9
        // and an animated scale of 1.1, the name is drawn at 0.99 by 1.1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) //Deo koda koji fade In-uje imena predmeta i boji imena nadjenih predmeta u crvenu boju
        {
            if (cheatOn)
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, fadeOut[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scale[i] * scaleIspisaPredmeta[i], scale[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, fadeOut[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scale[i] * scaleIspisaPredmeta[i], scale[i], 1);
                }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) //Ne crta se slika nadjenih predmeta
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scale[i] * scaleIspisaPredmeta[i], scale[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, fadeOut[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scale[i] * scaleIspisaPredmeta[i], scale[i], 1);
                }
            }
        }
        return modFinished;
    }
    /// <summary>
    /// Ramps elements from pocetnaVrednostZatamnjenja down toward krajnjaVrednostZatamnjenja over
    /// 0.25 s and returns true after that time, using the same shared timer as the fade-ins. The
    /// factor goes into both RGB and alpha, so an end value above 0 leaves the level dimmed and
    /// partly see-through rather than hidden. Names and texts keep their colour and lose only
    /// alpha.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheatOni = cheatOn;
        bool modFinished = false;
        float fadeOut;
        float fadeIn;
        float pocetak = pocetnaVrednostZatamnjenja;
        float kraj = krajnjaVrednostZatamnjenja;
        timeOfAnimationFadeIn += Time.deltaTime;
        // With start 1 and end 0.3, at 0.125 s the factor is 1 - 0.7 * 0.125 / 0.25 = 0.65. Past
        // 0.25 s the formula would drop below 0.3, so the first clamp holds it at the end value
        // and the second keeps it from going negative.
        fadeOut = pocetak - (pocetak - kraj) * timeOfAnimationFadeIn / 0.25f;
        if (fadeOut < kraj)
            fadeOut = kraj;
        if (fadeOut < 0.0f)
            fadeOut = 0.0f;
        fadeIn = fadeOut;
        if (timeOfAnimationFadeIn > 0.25f)
            modFinished = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        hintHint.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        zoomIn.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        score.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        time.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        }
        // predmeti is faded at every index. krugZaVaranje is faded only where cheats are on and
        // the object is sought but not yet found; any other krugZaVaranje keeps the colour it
        // already has. Both arrays are indexed here by object number directly, not through
        // nizIndexaDaLiSeTraziDatiPredmet. Because the && is evaluated left to right, the flag
        // arrays are read only when cheats are on.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
            if (cheatOni && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) //U cheat modu se za trazeni a nenadjeni predmet fade-uje i krugZaVaranje
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        }
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (var item in images)
        {
            item.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        }
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        }
        // Only name colours change here; each name's scale stays as the fade-in left it.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            if (cheatOn)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, fadeIn);
                else
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, fadeIn);
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) //Ne crta se slika nadjenih predmeta
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                else
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, fadeIn);
            }
        }
        textScore.color = new Color(1.0f, 1.0f, 1.0f, fadeIn);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, fadeIn);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        }
        // Each point star's alpha is its base value from ZVEZDICA_POEN_ALPHA times the fade
        // factor, not replaced by the factor. That array must also cover 3000 entries.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn * ZVEZDICA_POEN_ALPHA[i]);
        }
        // This pass sets the final hint star colours, with alpha scaled by alphaZvezdiceZaHint as
        // in the fade-ins.
        for (int i = 0; i < 8; i++)
        {
            float zvezdiceZaHintAlphaFadeIn = fadeIn * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, zvezdiceZaHintAlphaFadeIn);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, zvezdiceZaHintAlphaFadeIn);
        }
        // The butterfly objects are dimmed with the rest, matching the fade-ins that also bring
        // them in.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(fadeOut, fadeOut, fadeOut, fadeIn);

        return modFinished;
    }

    
}
