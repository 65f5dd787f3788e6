/*
 * Drives two end-of-level overlays on the Level13 component: a time-up panel and a level-finished
 * panel with stars and a continue button. Each panel is switched on and filled with up to ten text
 * rows by an Aktiviraj method and set to transparent black by a Zatamni method. Fade methods are
 * then called once per frame until they return true. Each fade adds Time.deltaTime to a timer
 * field shared by that panel's fade-in and fade-out, so the timer has to be back at zero before
 * each fade starts. Every text row and panel object is written twice, once for the normal copy and
 * once for the SkrivenaLokacija copy, so both copies always look the same. The last method seeds
 * the counters and star positions for the level-finished score and time star animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour {

    /// <summary>
    /// Call once per frame. Alpha rises linearly over 0.25 seconds: at 0.02 s per frame, after five
    /// frames the timer is 0.1 and the alpha is 0.1 / 0.25 = 0.4. From 0.25 seconds on, the alpha
    /// is clamped to 1. The method returns true only once the timer is strictly greater than 0.25,
    /// so on a frame that lands exactly on 0.25 the alpha is already 1 but it still returns false.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov,Color zavrsniKolorText){
        bool krajIzmenaTransparenstiTimesUpLevela = false;

        // The timer is only ever added to here, so whoever starts the fade must set
        // timeOfAnimationTimesUp to zero first; otherwise the fade starts partway or jumps
        // straight to full opacity.
        timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
        float curentAlphaFadeInTimesUp = timeOfAnimationTimesUp / 0.25f;
        if (curentAlphaFadeInTimesUp > 1){
            curentAlphaFadeInTimesUp = 1;
        }
        float currentSliceAlphaFade = curentAlphaFadeInTimesUp;
        if (timeOfAnimationTimesUp > 0.25f) {
            krajIzmenaTransparenstiTimesUpLevela = true;
        }
        // RGB is set equal to alpha, so each tint goes from transparent black to opaque white
        // rather than keeping a fixed colour. Renderer.material gives each object its own material
        // instance, so tinting one object does not tint others that share its material.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);

        // The title's target colour is scaled on all four channels by the same factor. For
        // example, a target of (1, 0.5, 0, 1) at factor 0.4 gives (0.4, 0.2, 0, 0.4).
        float naslovColorR = zavrsniColorNaslov.r * curentAlphaFadeInTimesUp;
        float naslovColorG = zavrsniColorNaslov.g * curentAlphaFadeInTimesUp;
        float naslovColorB = zavrsniColorNaslov.b * curentAlphaFadeInTimesUp;
        float naslovColorA = zavrsniColorNaslov.a * curentAlphaFadeInTimesUp;
        textUMeniju[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        textUMenijuSkrivenaLokacija[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        // Index 0 is the title and gets its own colour, so this loop covers rows 1 to 9. Both text
        // arrays must therefore hold at least ten elements.
        for (int i = 1; i < 10; i++) {
            float textColorR = zavrsniKolorText.r * curentAlphaFadeInTimesUp;
            float textColorG = zavrsniKolorText.g * curentAlphaFadeInTimesUp;
            float textColorB = zavrsniKolorText.b * curentAlphaFadeInTimesUp;
            float textColorA = zavrsniKolorText.a * curentAlphaFadeInTimesUp;
            textUMeniju[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
            textUMenijuSkrivenaLokacija[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
        }
        return krajIzmenaTransparenstiTimesUpLevela;
    }

    /// <summary>
    /// Mirror of LevelFadeInTimesUp using the same timer field: the alpha is 1 - t / 0.25, clamped
    /// at 0. At t = 0.1 that gives 0.6, and the method returns true once t passes 0.25. The timer
    /// has to be reset between the fade-in and this fade-out, or the fade-out starts already
    /// finished.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool krajIzmenaTransparenstiTimesUpLevela = false;

        timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;
        float curentAlphaFadeInTimesUp = 1 - (timeOfAnimationTimesUp / 0.25f);
        if (curentAlphaFadeInTimesUp < 0) {
            curentAlphaFadeInTimesUp = 0;
        }
        float currentSliceAlphaFade = curentAlphaFadeInTimesUp;
        if (timeOfAnimationTimesUp > 0.25f) {
            krajIzmenaTransparenstiTimesUpLevela = true;
        }
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, curentAlphaFadeInTimesUp, currentSliceAlphaFade);

        float naslovColorR = zavrsniColorNaslov.r * curentAlphaFadeInTimesUp;
        float naslovColorG = zavrsniColorNaslov.g * curentAlphaFadeInTimesUp;
        float naslovColorB = zavrsniColorNaslov.b * curentAlphaFadeInTimesUp;
        float naslovColorA = zavrsniColorNaslov.a * curentAlphaFadeInTimesUp;
        textUMeniju[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        textUMenijuSkrivenaLokacija[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        for (int i = 1; i < 10; i++) {
            float textColorR = zavrsniKolorText.r * curentAlphaFadeInTimesUp;
            float textColorG = zavrsniKolorText.g * curentAlphaFadeInTimesUp;
            float textColorB = zavrsniKolorText.b * curentAlphaFadeInTimesUp;
            float textColorA = zavrsniKolorText.a * curentAlphaFadeInTimesUp;
            textUMeniju[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
            textUMenijuSkrivenaLokacija[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
        }
        return krajIzmenaTransparenstiTimesUpLevela;
    }

    /// <summary>
    /// Turns on the time-up objects and fills all ten text rows in both copies. stringoviZaTimesUp
    /// must have at least ten entries, or indexing it throws. Colours are not touched here; they
    /// keep whatever value they last had until ZatamniTimesUp or a fade sets them.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
        timesUpPozadina.SetActive(true);
        timesUpPozadinaSkrivenaLokacija.SetActive(true);
        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
        for (int i = 0; i < 10; i++) {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];
            // Row 0 is the title and gets fontSizeNaslov; every other row gets fontSizeText.
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }
        // Rows 0 to 4 are stacked from top to bottom at y 200,
        // TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 60, -20 and -80. Rows 5 to 9 are parked at the
        // local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
        textUMeniju[1].transform.localPosition = new Vector3(0, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 60, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, -20, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, -80, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        // Hidden copies reuse the same row heights shifted down by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and placed at
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. For example, row 2 ends up at y = 60 minus that
        // constant.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Hides only the time-up GameObjects. The text components keep their strings, colours and
    /// positions, and AktivirajTimesUp overwrites the strings and positions the next time it runs.
    /// </summary>
    public void DeaktivirajTimesUp() {
        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);
        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Sets every time-up tint and all twenty text colours to (0, 0, 0, 0), which matches alpha 0
    /// in LevelFadeInTimesUp. Fading in from here has no visible jump on the first frame.
    /// </summary>
    public void ZatamniTimesUp() {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < 10; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }        
    }

    /// <summary>
    /// Hover check for the level-finished screen. When the hit object is the continue button, the
    /// method swaps in the sprite of pattern element 1 and returns true; any other object leaves
    /// the sprite alone and returns false.
    /// </summary>
    public bool MouseOverLevelFinished (GameObject pogodjeniObjekat) {
        bool vratiDaJeLeviPrazanSlucaj = false;
        if (levelFinishedContinue == pogodjeniObjekat) {
            // The sprite is copied from a pattern object instead of being stored on this object,
            // so mustraLevelFinishedContinue needs at least two elements that each have a
            // SpriteRenderer.
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            vratiDaJeLeviPrazanSlucaj = true;
        }
        return vratiDaJeLeviPrazanSlucaj;
    }

    /// <summary>
    /// Restores the sprite from pattern element 0 unconditionally. MouseOverLevelFinished never
    /// switches the sprite back, so the caller has to call this when the pointer leaves the button.
    /// </summary>
    public void MouseNotOverLevelFinished() {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a click to a code: 1 when the continue button was hit, 0 for anything else, including
    /// null.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat) {
        int vratiDesniPrazan = 0;
        if (levelFinishedContinue == pogodjeniObjekat) {
            vratiDesniPrazan = 1;
        }
        return vratiDesniPrazan;
    }

    /// <summary>
    /// Zeroes the timer shared by all three level-finished fades; call it before each of them.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero() {
        timeOfAnimationLevelFinished = 0;
    }

    /// <summary>
    /// Per-frame fade-in of the level-finished background, the three ghost stars, the
    /// level-completed counter text and the menu text. It follows the same 0.25-second ramp and
    /// return rule as LevelFadeInTimesUp. The continue button and the non-ghost stars are not faded
    /// here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool krajIzmenaTransparenstiTimesUpLevela = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished +  Time.deltaTime;
        float curentAlphaFadeInLevelFinished = timeOfAnimationLevelFinished / 0.25f;
        if(curentAlphaFadeInLevelFinished > 1){
            curentAlphaFadeInLevelFinished = 1;
        }
        float currentSliceAlphaFade = curentAlphaFadeInLevelFinished;
        if (timeOfAnimationLevelFinished > 0.25f) {
            krajIzmenaTransparenstiTimesUpLevela = true;
        }
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        textLevelCompleted.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);

        float naslovColorR = zavrsniColorNaslov.r * curentAlphaFadeInLevelFinished;
        float naslovColorG = zavrsniColorNaslov.g * curentAlphaFadeInLevelFinished;
        float naslovColorB = zavrsniColorNaslov.b * curentAlphaFadeInLevelFinished;
        // The alpha uses currentSliceAlphaFade, which is always equal to the colour factor, so the
        // result matches the time-up fades.
        float naslovColorA = zavrsniColorNaslov.a * currentSliceAlphaFade;
        textUMeniju[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        textUMenijuSkrivenaLokacija[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        for (int i = 1; i < 10; i++) {
            float textColorR = zavrsniKolorText.r * curentAlphaFadeInLevelFinished;
            float textColorG = zavrsniKolorText.g * curentAlphaFadeInLevelFinished;
            float textColorB = zavrsniKolorText.b * curentAlphaFadeInLevelFinished;
            float textColorA = zavrsniKolorText.a * currentSliceAlphaFade;
            textUMeniju[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
            textUMenijuSkrivenaLokacija[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
        }

        return krajIzmenaTransparenstiTimesUpLevela;
    }

    /// <summary>
    /// Fades in only the continue button, using the same timer as the other level-finished fades.
    /// Unless SetTimeOfAnimationLevelFinishedToZero is called first, the timer is already past
    /// 0.25, so the button appears at full opacity and the method returns true on its first call.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton() {
        bool krajIzmenaTransparenstiTimesUpLevela = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        float curentAlphaFadeInLevelFinished = timeOfAnimationLevelFinished / 0.25f;
        if (curentAlphaFadeInLevelFinished > 1) {
            curentAlphaFadeInLevelFinished = 1;
        }
        float currentSliceAlphaFade = curentAlphaFadeInLevelFinished;
        if (timeOfAnimationLevelFinished > 0.25f) {
            krajIzmenaTransparenstiTimesUpLevela = true;
        }
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        return krajIzmenaTransparenstiTimesUpLevela;
    }

    /// <summary>
    /// Per-frame fade-out, with alpha 1 - t / 0.25 clamped at 0. Unlike the fade-in, it also covers
    /// the non-ghost stars and the continue button, so everything on the panel reaches alpha 0
    /// together. It returns true once t passes 0.25.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool krajIzmenaTransparenstiTimesUpLevela = false;                        

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;
        float curentAlphaFadeInLevelFinished = 1- (timeOfAnimationLevelFinished / 0.25f);
        if (curentAlphaFadeInLevelFinished < 0) {
            curentAlphaFadeInLevelFinished = 0;
        }
        float currentSliceAlphaFade = curentAlphaFadeInLevelFinished;
        if (timeOfAnimationLevelFinished > 0.25f) {
            krajIzmenaTransparenstiTimesUpLevela = true;
        }
        // Changes only colours; the objects stay active until DeaktivirajLevelFinished hides them.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);
        textLevelCompleted.color = new Color(curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, curentAlphaFadeInLevelFinished, currentSliceAlphaFade);

        float naslovColorR = zavrsniColorNaslov.r * curentAlphaFadeInLevelFinished;
        float naslovColorG = zavrsniColorNaslov.g * curentAlphaFadeInLevelFinished;
        float naslovColorB = zavrsniColorNaslov.b * curentAlphaFadeInLevelFinished;
        float naslovColorA = zavrsniColorNaslov.a * currentSliceAlphaFade;
        textUMeniju[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        textUMenijuSkrivenaLokacija[0].color = new Color(naslovColorR, naslovColorG, naslovColorB, naslovColorA);
        for (int i = 1; i < 10; i++) {
            float textColorR = zavrsniKolorText.r * curentAlphaFadeInLevelFinished;
            float textColorG = zavrsniKolorText.g * curentAlphaFadeInLevelFinished;
            float textColorB = zavrsniKolorText.b * curentAlphaFadeInLevelFinished;
            float textColorA = zavrsniKolorText.a * currentSliceAlphaFade;
            textUMeniju[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
            textUMenijuSkrivenaLokacija[i].color = new Color(textColorR, textColorG, textColorB, textColorA);
        }

        return krajIzmenaTransparenstiTimesUpLevela;
    }

    /// <summary>
    /// Shows the level-finished background, the continue button, the three ghost stars and the
    /// counter image, then loads ten text rows. stringoviZaLevelFinished needs at least ten
    /// entries. The non-ghost stars and the score and time star arrays are not activated here.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        // The counter text starts at "0" before any counting animation writes to it.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        for (int i = 0; i < 10; i++) {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }
        // Only rows 0 and 1 are laid out: the title at y 200, and row 1 at x -160, y 115. Rows 2
        // to 9 sit at the local origin, so they are expected to hold text that is not shown as its
        // own row.
        textUMeniju[0].transform.localPosition = new Vector3(0, 200, 1);
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        // The hidden title and row 1 are offset by the same camera X and Y constants as in
        // AktivirajTimesUp; row 1 keeps its -160 shift.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160f, 115 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Hides everything this panel can show, including the non-ghost stars that
    /// AktivirajLevelFinished does not turn on and every score and time star.
    /// </summary>
    public void DeaktivirajLevelFinished() {        
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // zvezdicaScore and zvezdicaTime must be at least as long as their MAX constants, or these
        // loops throw.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i].SetActive(false);
        }
        slikaZaTextLevelCompleted.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Sets every level-finished tint, the counter text and all twenty menu text colours to (0, 0,
    /// 0, 0), which matches alpha 0 in LevelFadeInLevelFinished. It also includes the continue
    /// button and the non-ghost stars, so the separate button fade also starts from transparent.
    /// </summary>
    public void ZatamniLevelFinished() {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        textLevelCompleted.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < 10; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Resets the state of the star-counting animation before it runs. The score phase is marked
    /// active and the time phase inactive, so score stars are handled first.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;

        // The displayed score and time start at the player's current values, and the animation
        // counts from there.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        // brojPoenaIgracaLevelCompleted starts at zero, while the relaxed-mode holder keeps the
        // player's points unchanged.
        brojPoenaIgracaLevelCompleted = 0;
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;

        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        // A remaining-time bonus is computed only when currentPlayerTimedRelaxedMode is 0: 20
        // units of time left gives 20 * 15 = 300. For any other mode value it stays 0.
        if (currentPlayerTimedRelaxedMode == 0) {
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }

        // Counters for transferred points, the wait index and the last dropped score and time star
        // all restart at zero.
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // Clears every slot of the per-frame wait arrays. They must be at least
        // MAX_BROJ_FREJMOVA_ZA_CEKANJE long.
        for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        //score
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            // Every score star starts idle and fully opaque at X =
            // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, Y = 544, with its animation clock
            // at zero.
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1;
            timeOfAnimationZvezdicaIzScore[i] = 0;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544;           
        }
        // Only star 0 is shown and set moving, toward X = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,
        // Y = -40. The other slots start idle and have no target set here.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        // The countdown before the first time star is dropped starts at 0.1 seconds.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40;
        //time
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            // Time stars start idle and fully opaque at (697, 544), with their animation clocks at
            // zero.
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1;
            timeOfAnimationZvezdicaIzTime[i] = 0;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544;
        }
    }
}
