/*
 * Hides and fades a level's scene objects, sprites, UI images and item-name labels.
 * LevelDeaktiviraj turns every object off, and LevelZatamni makes the visible ones transparent
 * black so a fade can start from nothing. The fade methods are called once per frame. Each adds
 * Time.deltaTime to the shared timer timeOfAnimationFadeIn, sets colours from it, and returns true
 * once its duration has passed. The timers only ever grow, so SetTimeOfAnimationFadeInToZero must
 * run before each new fade. Each fade uses one value for red, green, blue and alpha, so objects
 * darken while they turn transparent and show their normal colours only at 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




public partial class Level05 : MonoBehaviour
{

    /// <summary>
    /// Turns off every level object with SetActive(false) and puts several renderers back to
    /// sorting order 1. Each loop runs to a fixed count (a class constant, 8 or 3000), so every
    /// array must have at least that many elements. A shorter array throws an index exception
    /// partway through and leaves the later objects still active.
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

        for (var i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].SetActive(false);
            // Puts each item's renderer back to sorting order 1, whatever order it was given while
            // the level ran, so a later run starts with all items on the same layer.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            krugZaVaranje[i].SetActive(false);

        slikaZaIspisPredmeta.SetActive(false);

        slikaZaOstaleTextoveULevelu.SetActive(false);
        slikaZaHint.SetActive(false);

        // The count of 8 is fixed here, so both hint-star arrays need at least 8 entries. The fade
        // methods below loop to the same 8.
        for (var i = 0; i < 8; i++) {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;

            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);

            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        // The 3000 is fixed and matches the loop in LevelFadeOut. Both point-star arrays must hold
        // at least 3000 objects.
        for (var i = 0; i < 3000; i++) {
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

        for (var i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            zvezdicaScore[i].SetActive(false);

        for (var i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            zvezdicaTime[i].SetActive(false);

        slikaZaTextLevelCompleted.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }





    /// <summary>
    /// Resets the shared fade timer and the per-label name timers. Every fade method only adds to
    /// these, so without this reset a second fade would begin where the last ended. Its duration
    /// check would then pass on the first frame, and it would jump straight to its end value.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0.0f;

        // Only the sought-item labels have their own timers, so only
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries are cleared.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            timeZaIspisImenaPredmeta[i] = 0.0f;
        }

    }




    /// <summary>
    /// Sets colour (0,0,0,0) on the objects that the fade-ins bring back, without deactivating
    /// them, so the first fade frame starts from invisible. Renderer.material gives each renderer
    /// its own material instance, so this does not change other objects that share the same
    /// material asset.
    /// </summary>
    public void LevelZatamni()
    {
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

        for (var i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        // Replaces the images field with the Image components on slikaZaHint and its children. By
        // default GetComponentsInChildren skips inactive children, so those keep their colour.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image imageSpecific in images) {
            imageSpecific.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI items and circles are
        // cleared here. Items with higher indices keep their current colour.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }


        // Clears the item-name labels. LevelFadeInImenaPredmeta can then fade them in one by one
        // from zero.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }


        for (var i = 0; i < 8; i++) {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

    }




    /// <summary>
    /// Fades every level element, the name labels included, in a straight line from pocetnaVrednost
    /// to krajnjaVrednost over 0.25 seconds. Call it once per frame until it returns true. The
    /// result is capped at 1 but has no lower limit.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        bool cheatOnAll = cheatOn;
        bool animationOver = false;
        float alpha, koeficijentAlpha;
        float pocetnaVrednostAlpha = pocetnaVrednost;
        float krajnjaVrednostAlpha = krajnjaVrednost;


        // Adds this frame's time to the shared timer. The timer must be reset first, or the fade
        // starts partway through.
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;


        // Linear interpolation over 0.25 s. For example, with start 0.5 and end 1, after 0.125 s
        // alpha = 0.5 + 0.5 * 0.125 / 0.25 = 0.75. After 0.3 s it would be 1.1, which the next
        // line caps at 1.
        alpha = pocetnaVrednostAlpha + (krajnjaVrednostAlpha - pocetnaVrednostAlpha) * timeOfAnimationFadeIn / 0.25f;

        if (alpha > 1)
            alpha = 1.0f;

        koeficijentAlpha = alpha;

        // The check is strictly greater than 0.25 s, so the frame that returns true has already
        // drawn the end value.
        if (timeOfAnimationFadeIn > 0.25f) {
            animationOver = true;
        }

        // Using alpha for red, green and blue as well as transparency tints the sprite toward
        // black as it fades. At 1 the texture shows its own colours.
        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        for (var i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        // Takes the hint panel images again on each frame, so images activated since the last call
        // are faded too.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image imageSpecific in images) {
            imageSpecific.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        // Score and time text keep pure white and fade only through alpha.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);

        // Point displays split by index: indices below the main-picture count fade in prikazPoena,
        // and the remaining indices up to UKUPAN_BROJ_PREDMETA fade in
        // prikazPoenaSkrivenaLokacija.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        for (var i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        // Each hint star's alpha is the fade value times its own stored factor. For example, a
        // fade of 0.5 and a factor of 0.6 give an alpha of 0.3, so a star that was half-shown
        // stays in the same proportion.
        for (var i = 0; i < 8; i++) {
            float opacityAlphaZvezdiceHint = koeficijentAlpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, opacityAlphaZvezdiceHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, opacityAlphaZvezdiceHint);
        }

        // nizIndexaDaLiSeTraziDatiPredmet maps label slot i to an item index, whose found flag
        // decides the look. With cheatOn, found items show red and unfound items white. Without
        // it, found items are fully hidden and unfound items white. The scale is set to
        // (scaleIspisaPredmeta[i], 1, 1), which removes any leftover pop scale from
        // LevelFadeInImenaPredmeta.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            if (cheatOnAll) {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, koeficijentAlpha);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
            else {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
        }

        // The two butterfly objects fade with the rest of the level.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        return animationOver;
    }





    /// <summary>
    /// Fades every element except the name labels from 0 to 1 over 0.25 s, using the shared timer.
    /// The labels are left for LevelFadeInImenaPredmeta to stagger afterwards. The cheatOn argument
    /// does not change anything this method draws.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool animationOver = false;
        float alpha, koeficijentAlpha;


        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;


        // Fixed range from 0 to 1. For example, 0.05 s gives alpha 0.2, and anything past 0.25 s
        // is capped at 1.
        alpha = (timeOfAnimationFadeIn / 0.25f);

        if (alpha > 1)
            alpha = 1.0f;

        koeficijentAlpha = alpha;

        if (timeOfAnimationFadeIn > 0.25f) {
            animationOver = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        for (var i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image imageSpecific in images) {
            imageSpecific.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        textScore.color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);

        // Unlike LevelFadeInAll, this fades both point-display arrays across the full
        // UKUPAN_BROJ_PREDMETA index range.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        for (var i = 0; i < 8; i++) {
            float opacityAlphaZvezdiceHint = koeficijentAlpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, opacityAlphaZvezdiceHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, opacityAlphaZvezdiceHint);
        }

        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        return animationOver;		//ovde da vratis da li je animacija konacna ili nije
    }








    /// <summary>
    /// Fades in the item-name labels one after another, each starting 0.05 s after the previous
    /// one. Each label's alpha rises over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, and its
    /// size briefly grows and then settles. It shares timeOfAnimationFadeIn with the other fades,
    /// so that timer and the per-label timers must be reset before the first call. It returns true
    /// once the shared timer passes 1.8000001 s.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool animationOver = false;
        bool cheatOnImenaPredmeta = cheatOn;
        // These work arrays are created again on every call. They hold only this frame's values,
        // and the only state kept between frames is in the timer fields.
        float[] alpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] koeficijentAlpha = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scaleIspisa = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];


        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

        // A label's own timer starts counting only after its delay has passed. For example, label
        // 3 starts once the shared timer reaches 0.15 s. Its scale animation therefore begins when
        // that label starts to appear.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            if ((timeOfAnimationFadeIn - i * 0.05f) >= 0)
                timeZaIspisImenaPredmeta[i] = timeZaIspisImenaPredmeta[i] + Time.deltaTime;
        }

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            // The alpha is computed from the shared timer minus the label's delay and limited to
            // the range 0 to 1. Before its delay the label stays fully transparent. For example,
            // at a shared time of 0.2 s, label 2 has (0.2 - 0.1) /
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
            alpha[i] = ((timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);

            if (alpha[i] < 0)
                alpha[i] = 0;

            if (alpha[i] > 1)
                alpha[i] = 1.0f;

            koeficijentAlpha[i] = alpha[i];
        }
        // The end time is a fixed 1.8000001 s, whatever the number of labels and the length of
        // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA.
        if (timeOfAnimationFadeIn > 1.8000001f) {
            animationOver = true;
        }


        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            scaleIspisa[i] = 1.0f;
        }


        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            // For the label's first 0.72 s the scale rises in a line from 0.8, by 0.5 per
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. After that it starts from
            // UVECANJE_ZVEZDICE123 and drops by 0.1 for each 0.39999998 *
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. It never goes below 1.
            if (timeZaIspisImenaPredmeta[i] < 0.72f) {
                scaleIspisa[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / (UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA);
            }
            else {
                scaleIspisa[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleIspisa[i] < 1)
                    scaleIspisa[i] = 1;
            }
        }

        // On the frame that ends the animation, every label is forced to scale 1, so none is left
        // mid-pop when the caller stops calling.
        if (animationOver) {
            for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                scaleIspisa[i] = 1.0f;
            }
        }

        // Colour follows the same cheat and found rules as LevelFadeInAll. The pop scale
        // multiplies the slot's own horizontal factor scaleIspisaPredmeta[i] on x, and sets y
        // directly.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            if (cheatOnImenaPredmeta) {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, koeficijentAlpha[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
                else {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
            }
            else {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
                else {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisa[i] * scaleIspisaPredmeta[i], scaleIspisa[i], 1.0f);
                }
            }
        }

        return animationOver;

    }


    /// <summary>
    /// Fades every element from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over
    /// 0.25 s, using the same shared timer, so reset it first. It returns true once 0.25 s has
    /// passed. Label scales are left as they are.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool cheatOnAll = cheatOn;
        bool animationOver = false;
        float alpha, koeficijentAlpha;
        float pocetnaVrednost = pocetnaVrednostZatamnjenja;
        float krajnjaVrednost = krajnjaVrednostZatamnjenja;


        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;


        // Linear decrease, limited below by the end value and then by 0. For example, with start 1
        // and end 0.3, at 0.125 s alpha = 1 - 0.7 * 0.5 = 0.65. At 0.3 s it would be 0.16, which
        // is held at 0.3.
        alpha = pocetnaVrednost - (pocetnaVrednost - krajnjaVrednost) * timeOfAnimationFadeIn / 0.25f;

        if (alpha < krajnjaVrednost)
            alpha = krajnjaVrednost;

        if (alpha < 0)
            alpha = 0;

        koeficijentAlpha = alpha;

        if (timeOfAnimationFadeIn > 0.25f) {
            animationOver = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        hintHint.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        score.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        time.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        for (var i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
            // A cheat circle fades only when cheatOn is set and the item is both sought and not
            // yet found. The item index is used directly here, not through
            // nizIndexaDaLiSeTraziDatiPredmet. Every other circle keeps the colour it already had.
            if (cheatOnAll && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image imageSpecific in images) {
            imageSpecific.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        for (var i = 0; i < 8; i++) {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        // The cheat and found rules match the fade-ins. Found labels stay fully hidden when
        // cheatOn is off.
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            if (cheatOnAll) {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, koeficijentAlpha);
                }
                else {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);
                }
            }
            else {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                }
                else {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);
                }
            }
        }

        textScore.color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, koeficijentAlpha);

        for (var i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        }

        // The 3000 point stars fade only here. Each one's alpha is scaled by its own
        // ZVEZDICA_POEN_ALPHA entry, so stars shown at partial strength keep their proportion as
        // they fade.
        for (var i = 0; i < 3000; i++) {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha * ZVEZDICA_POEN_ALPHA[i]);
        }

        // These colours replace the ones set in the earlier hint-star loop of this method. Each
        // star's final alpha is therefore the fade value times its own alphaZvezdiceZaHint factor.
        for (var i = 0; i < 8; i++) {
            float opacityAlphaZvezdiceHint = koeficijentAlpha * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, opacityAlphaZvezdiceHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, opacityAlphaZvezdiceHint);
        }

        // The butterflies fade out with the rest of the level.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, koeficijentAlpha);

        return animationOver;
    }


}
