/*
 * Shows, fades and hides the modal panels used inside a level: leave level, time up, relaxed mode,
 * skip, and the three first-level explanation panels. Each panel runs the same cycle. An Aktiviraj
 * method turns its objects on and fills the ten shared textUMeniju labels with strings, font sizes
 * and positions. A SetTimeOfAnimation...ToZero call resets that panel's timer. A fade method is
 * then called once per frame until it returns true, and Deaktiviraj turns the objects off again.
 * The hover and press helpers compare the hit object passed in with the panel's buttons, swapping
 * between prefab sprite variants 0 and 1 and returning a button code.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour
{
    /// <summary>
    /// Sets the hovered button to sprite variant 1 and the other button back to variant 0, so at
    /// most one button looks highlighted. Returns true only when the hit object is one of the two
    /// buttons; for any other object, including null, neither sprite changes and false is returned.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        bool dirnuto = false;

        if (leaveCurrentLevelYes == pogodjeniObjekat)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
            dirnuto = true;
        }

        if (leaveCurrentLevelNo == pogodjeniObjekat)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
            dirnuto = true;
        }
        return dirnuto;
    }

    /// <summary>
    /// Puts both buttons back to sprite variant 0. This undoes whatever highlight
    /// MouseOverLeaveCurrentLevel left when the pointer is over neither button.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
    }

    /// <summary>
    /// Button code: 0 when the hit object is neither button, 1 for the yes button, 2 for the no
    /// button.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        int ind = 0;
        if (leaveCurrentLevelYes == pogodjeniObjekat)
        {
            ind = 1;
        }

        if (leaveCurrentLevelNo == pogodjeniObjekat)
        {
            ind = 2;
        }
        return ind;
    }

    /// <summary>
    /// The fade-in and fade-out methods both add to this one timer, so it must be reset before each
    /// fade starts. Without the reset, a fade-out that follows a fade-in would begin past 0.25 s,
    /// jump straight to invisible and report done on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Called once per frame. Returns true once more than 0.25 s have built up on the timer. For
    /// example, with frames of 0.1 s the visibility is 0.4, then 0.8, then 1.2 clamped to 1.0, and
    /// only the third call returns true.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelVidljiv = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        // Visibility rises linearly from 0 to 1 over 0.25 s. It is clamped so that later frames do
        // not push colors above 1.
        float debljineTrake = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (debljineTrake > 1.0f)
        {
            debljineTrake = 1.0f;
        }
        float ccc = debljineTrake;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            levelVidljiv = true;
        }

        // The same value is used for RGB and alpha, so the sprites go from transparent black to
        // untinted and fully opaque together.
        leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);

        // The title label (index 0) and the body labels (1 to 9) are scaled toward their own
        // target colors. At visibility 0.5 a target alpha of 1 gives 0.5.
        float cR1 = zavrsniColorNaslov.r * debljineTrake;
        float cG1 = zavrsniColorNaslov.g * debljineTrake;
        float cB1 = zavrsniColorNaslov.b * debljineTrake;
        float cA1 = zavrsniColorNaslov.a * ccc;
        textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1);
        for (int i = 1; i < 10; i++) {
            cR1 = zavrsniKolorText.r * debljineTrake;
            cG1 = zavrsniKolorText.g * debljineTrake;
            cB1 = zavrsniKolorText.b * debljineTrake;
            cA1 = zavrsniKolorText.a * ccc;
            textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1);
        }

        return levelVidljiv;
    }

    /// <summary>
    /// Mirror of the fade-in on the same timer. Visibility falls from 1 to 0 over 0.25 s, and the
    /// method returns true once the timer passes 0.25 s. With 0.1 s frames it goes 0.6, 0.2, then
    /// 0.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool postaoVidljivLevelNew = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        // 1 - t / 0.25 turns negative after 0.25 s, so it is clamped at 0 to keep color channels
        // in range.
        float debljineTrake = 1.0f*(1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f);
        if (debljineTrake < 0.0f)
        {
            debljineTrake = 0.0f;
        }
        float ccc = debljineTrake;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            postaoVidljivLevelNew = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        textUMeniju [0].color = new Color (debljineTrake, 0.0f, 0.0f, ccc);
        for (int i = 1; i < 10; i++)
        {
            textUMeniju [i].color = new Color (debljineTrake,debljineTrake,debljineTrake,ccc);
        }

        // The labels end this frame at the caller's target colors scaled by the current
        // visibility.
        float cR1 = zavrsniColorNaslov.r * debljineTrake;
        float cG1 = zavrsniColorNaslov.g * debljineTrake;
        float cB1 = zavrsniColorNaslov.b * debljineTrake;
        float cA1 = zavrsniColorNaslov.a * ccc;
        textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1);
        for (int i = 1; i < 10; i++) {
            cR1 = zavrsniKolorText.r * debljineTrake;
            cG1 = zavrsniKolorText.g * debljineTrake;
            cB1 = zavrsniKolorText.b * debljineTrake;
            cA1 = zavrsniKolorText.a * ccc;
            textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1);
        }

        return postaoVidljivLevelNew;
    }

    /// <summary>
    /// textUMeniju and the strings array are indexed 0 to 9, so stringoviZaLeaveCurrentLevel needs
    /// at least 10 entries or the loop throws. Entry 0 is the title and takes fontSizeNaslov; every
    /// other entry takes fontSizeText.
    /// </summary>
    public void AktivirajLeaveCurrentLevel (string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive (true);
        leaveCurrentLevelYes.SetActive (true);
        leaveCurrentLevelNo.SetActive (true);

        // slikaZaMenijeULevelu is shared with the other panels, and each Deaktiviraj method turns
        // it off again.
        slikaZaMenijeULevelu.SetActive (true);

        for (int w = 0; w < 10; w++)
        {
            textUMeniju [w].text = stringoviZaLeaveCurrentLevel [w];
            if (w == 0)
            {
                textUMeniju [w].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju [w].fontSize = fontSizeText;
            }
        }

        // Only rows 0 to 2 get real positions. Rows 3 to 9 are parked at the origin, and each one
        // still shows whatever string it was given. All rows use z = 1.
        textUMeniju [0].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju [1].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju [2].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
        textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
        textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
        textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
        textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
        textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
        textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the panel objects but leaves the label texts and colors as they are.
    /// ZatamniLeaveCurrentLevel is what makes them transparent.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive (false);
        leaveCurrentLevelYes.SetActive (false);
        leaveCurrentLevelNo.SetActive (false);

        slikaZaMenijeULevelu.SetActive (false);
    }

    /// <summary>
    /// Sets the sprites and all ten labels to fully transparent black, which is the same state a
    /// fade-in starts from at visibility 0.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f,0.0f,0.0f,0.0f);
        leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (0.0f,0.0f,0.0f,0.0f);
        leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (0.0f,0.0f,0.0f,0.0f);
        for (int i = 0; i < 10; i++)
        {
            textUMeniju [i].color = new Color (0.0f,0.0f,0.0f,0.0f);
        }
    }

    /// <summary>
    /// Only one button exists here. A hit on it shows sprite variant 1 and returns true; any other
    /// object leaves everything unchanged.
    /// </summary>
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        bool dirnuto = false;

        if (timesUpTryAgain == pogodjeniObjekat)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite;
            dirnuto = true;
        }
        return dirnuto;
    }

    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
    }

    /// <summary>
    /// Returns 1 for the try-again button and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        int ind = 0;
        if (timesUpTryAgain == pogodjeniObjekat)
        {
            ind = 1;
        }
        return ind;
    }

    /// <summary>
    /// Shared by LevelFadeInTimesUp and LevelFadeOutTimesUp, which accumulate on it, so reset it
    /// before each fade.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }

    /// <summary>
    /// Same 0.25 s linear fade-in as the leave-level panel, with sprite alpha equal to the RGB
    /// factor. Returns true once the timer passes 0.25 s.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelVidljiv = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float debljineTrake = timeOfAnimationTimesUp / 0.25f;
        if (debljineTrake > 1.0f)
        {
            debljineTrake = 1.0f;
        }
        float ccc = debljineTrake;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            levelVidljiv = true;
        }

        timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        float cR1 = zavrsniColorNaslov.r * debljineTrake;
        float cG1 = zavrsniColorNaslov.g * debljineTrake;
        float cB1 = zavrsniColorNaslov.b * debljineTrake;
        float cA1 = zavrsniColorNaslov.a * debljineTrake;
        textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1);
        for (int i = 1; i < 10; i++) {
            cR1 = zavrsniKolorText.r * debljineTrake;
            cG1 = zavrsniKolorText.g * debljineTrake;
            cB1 = zavrsniKolorText.b * debljineTrake;
            cA1 = zavrsniKolorText.a * debljineTrake;
            textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1);
        }
        return levelVidljiv;
    }

    /// <summary>
    /// Visibility goes from 1 down to 0 over 0.25 s, clamped at 0. The method returns true after
    /// 0.25 s on timeOfAnimationTimesUp.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool postaoVidljivLevelNew = false;

        timeOfAnimationTimesUp += Time.deltaTime;

        float debljineTrake = 1.0f*(1.0f - timeOfAnimationTimesUp / 0.25f);
        if (debljineTrake < 0.0f)
        {
            debljineTrake = 0.0f;
        }
        float ccc = debljineTrake;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            postaoVidljivLevelNew = true;
        }

        timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
        float cR1 = zavrsniColorNaslov.r * debljineTrake;
        float cG1 = zavrsniColorNaslov.g * debljineTrake;
        float cB1 = zavrsniColorNaslov.b * debljineTrake;
        float cA1 = zavrsniColorNaslov.a * debljineTrake;
        textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1);
        for (int i = 1; i < 10; i++)
        {
            cR1 = zavrsniKolorText.r * debljineTrake;
            cG1 = zavrsniKolorText.g * debljineTrake;
            cB1 = zavrsniKolorText.b * debljineTrake;
            cA1 = zavrsniKolorText.a * debljineTrake;
            textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1);
        }
        return postaoVidljivLevelNew;
    }

    /// <summary>
    /// The relaxed-mode panel fades out on its own timer, timeOfAnimationRelaxedMode, which must be
    /// at 0 when the fade begins to get the full 0.25 s. Returns true once it passes 0.25 s.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
        bool Vracena_Vrednost = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;

        float vidljivost_Relaxed_Mode_Meni = 1f - timeOfAnimationRelaxedMode / 0.25f;
        if (vidljivost_Relaxed_Mode_Meni < 0) {
            vidljivost_Relaxed_Mode_Meni = 0;
        }
        float vidljivostComponentsRelaxedMode = vidljivost_Relaxed_Mode_Meni;
        if (timeOfAnimationRelaxedMode > 0.25f) {
            Vracena_Vrednost = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);

        relaxedModeOK.GetComponent<Renderer>().material.color = new Color (vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);

        // The UI Image children under slikaZaLevelTimedRelaxedMode are looked up again on every
        // call and stored in images. They fade with the same factor as the sprites.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);
        }

        float r, g, b, a;
        r = zavrsniColorNaslov.r * vidljivost_Relaxed_Mode_Meni;
        g = zavrsniColorNaslov.g * vidljivost_Relaxed_Mode_Meni;
        b = zavrsniColorNaslov.b * vidljivost_Relaxed_Mode_Meni;
        a = zavrsniColorNaslov.a * vidljivostComponentsRelaxedMode;
        textUMeniju[0].color = new Color(r, g, b, a);
        for (int i = 1; i < 10; i++) {
            r = zavrsniKolorText.r * vidljivost_Relaxed_Mode_Meni;
            g = zavrsniKolorText.g * vidljivost_Relaxed_Mode_Meni;
            b = zavrsniKolorText.b * vidljivost_Relaxed_Mode_Meni;
            a = zavrsniKolorText.a * vidljivostComponentsRelaxedMode;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return Vracena_Vrednost;
    }

    /// <summary>
    /// Shows the relaxed-mode panel together with the UI holder slikaZaLevelTimedRelaxedMode.
    /// stringoviRelaxedMode must hold at least 10 strings, with entry 0 as the title.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){
        relaxedModePozadina.SetActive(true);

        relaxedModeOK.SetActive(true);

        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; i++) {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Rows 0 to 4 use X = 587, the same X at which the relaxed-mode background and OK button
        // are created, so the text stays centered on that panel. Row 5 has its own coordinates,
        // and rows 6 to 9 are parked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3 (587f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3 (587f, 200, 1);
        textUMeniju[2].transform.localPosition = new Vector3 (587f, 140, 1);
        textUMeniju[3].transform.localPosition = new Vector3 (587f, 60, 1);
        textUMeniju[4].transform.localPosition = new Vector3 (587f, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3 (RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, 1);

        textUMeniju[6].transform.localPosition = new Vector3 (0f, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3 (0f, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3 (0f, 0, 1);

        textUMeniju[9].transform.localPosition = new Vector3 (0f, 0, 1);
    }

    /// <summary>
    /// Turns off both the sprite objects and the two UI holders that AktivirajRelaxedMode turned
    /// on.
    /// </summary>
    public void DeaktivirajRelaxedMode()
    {
        relaxedModePozadina.SetActive(false);

        relaxedModeOK.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Clears the sprites, the UI images under slikaZaLevelTimedRelaxedMode and all ten labels to
    /// transparent black.
    /// </summary>
    public void ZatamniRelaxedMode() {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);

        relaxedModeOK.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < 10; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// The toggle state is copied only when levelTimedRelaxedModeScript reports submitted. Until
    /// then currentPlayerTimedRelaxedMode keeps its previous value. It is stored as 1 for on and 0
    /// for off, matching GamePlayUcitaj, which turns the toggle on for any nonzero value.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate(){
        if (levelTimedRelaxedModeScript.submitted) {
            if (levelTimedRelaxedModeToggle.isOn) {
                currentPlayerTimedRelaxedMode = 1;
            } else {
                currentPlayerTimedRelaxedMode = 0;
            }
        }
    }

    /// <summary>
    /// Works like the leave-level hover: the hovered button gets variant 1 and the other gets
    /// variant 0. Returns false and changes nothing if neither skip button was hit.
    /// </summary>
    public bool MouseOverSkip(GameObject pogodjeniObjekat) {
        bool Vracena_Vrednost = false;

        if (skipSkip == pogodjeniObjekat) {
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip [1].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume [0].GetComponent<SpriteRenderer>().sprite;
            Vracena_Vrednost = true;
        }
        if (skipResume == pogodjeniObjekat) {
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip [0].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume [1].GetComponent<SpriteRenderer>().sprite;
            Vracena_Vrednost = true;
        }

        return Vracena_Vrednost;
    }

    public void MouseNotOverSkip() {
        skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip [0].GetComponent<SpriteRenderer>().sprite;
        skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume [0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 0 for no button, 1 for skip, 2 for resume.
    /// </summary>
    public int PritisnutoDugmeSkip(GameObject pogodjeniObjekat) {
        int Vracena_Vrednost = 0;

        if (skipSkip == pogodjeniObjekat) {
            Vracena_Vrednost = 1;
        }

        if (skipResume == pogodjeniObjekat) {
            Vracena_Vrednost = 2;
        }
        return Vracena_Vrednost;
    }

    /// <summary>
    /// Both skip fades accumulate on timeOfAnimationSkip, so it must be reset before each one.
    /// </summary>
    public void SetTimeOfAnimationSkipToZero() {
        timeOfAnimationSkip = 0;
    }

    /// <summary>
    /// Fades the skip panel in over 0.25 s. Visibility is t / 0.25 clamped to 1 and is used for
    /// both RGB and alpha. Returns true once t passes 0.25 s.
    /// </summary>
    public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText){
        bool Vracena_Vrednost = false;

        timeOfAnimationSkip += Time.deltaTime;

        float vidljivostPauseMeni = timeOfAnimationSkip / 0.25f;
        if (vidljivostPauseMeni > 1) {
            vidljivostPauseMeni = 1;
        }
        float vidljivostComponentsPauseMeni = vidljivostPauseMeni;
        if (timeOfAnimationSkip > 0.25f) {
            Vracena_Vrednost = true;
        }

        skipPozadina.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);

        skipSkip.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
        skipResume.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);

        float r, g, b, a;
        r = zavrsniColorNaslov.r * vidljivostPauseMeni;
        g = zavrsniColorNaslov.g * vidljivostPauseMeni;
        b = zavrsniColorNaslov.b * vidljivostPauseMeni;
        a = zavrsniColorNaslov.a * vidljivostPauseMeni;
        textUMeniju[0].color = new Color(r, g, b, a);
        for (int i = 1; i < 10; i++) {
            r = zavrsniKolorText.r * vidljivostPauseMeni;
            g = zavrsniKolorText.g * vidljivostPauseMeni;
            b = zavrsniKolorText.b * vidljivostPauseMeni;
            a = zavrsniKolorText.a * vidljivostPauseMeni;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return Vracena_Vrednost;
    }

    /// <summary>
    /// Fades the skip panel out over 0.25 s, with 1 - t / 0.25 clamped at 0. Returns true once t
    /// passes 0.25 s.
    /// </summary>
    public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText){
        bool Vracena_Vrednost = false;

        timeOfAnimationSkip += Time.deltaTime;

        float vidljivostPauseMeni = 1f - timeOfAnimationSkip / 0.25f;
        if (vidljivostPauseMeni < 0) {
            vidljivostPauseMeni = 0;
        }
        float vidljivostComponentsPauseMeni = vidljivostPauseMeni;
        if (timeOfAnimationSkip > 0.25f) {
            Vracena_Vrednost = true;
        }

        skipPozadina.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);

        skipSkip.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
        skipResume.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);

        float r, g, b, a;
        r = zavrsniColorNaslov.r * vidljivostPauseMeni;
        g = zavrsniColorNaslov.g * vidljivostPauseMeni;
        b = zavrsniColorNaslov.b * vidljivostPauseMeni;
        a = zavrsniColorNaslov.a * vidljivostPauseMeni;
        textUMeniju[0].color = new Color(r, g, b, a);
        for (int i = 1; i < 10; i++) {
            r = zavrsniKolorText.r * vidljivostPauseMeni;
            g = zavrsniKolorText.g * vidljivostPauseMeni;
            b = zavrsniKolorText.b * vidljivostPauseMeni;
            a = zavrsniKolorText.a * vidljivostPauseMeni;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        return Vracena_Vrednost;
    }

    /// <summary>
    /// Fills the shared labels for the skip panel. The array needs at least 10 strings, entry 0 is
    /// the title, and only rows 0 to 3 are placed while the rest sit at the origin.
    /// </summary>
    public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText){
        skipPozadina.SetActive(true);

        skipSkip.SetActive(true);
        skipResume.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; i++) {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            } else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3 (0f, SKIP_MENI_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3 (0f, 130, 1);
        textUMeniju[2].transform.localPosition = new Vector3 (0f, SKIP_MENI_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3 (0f, 10, 1);

        textUMeniju[4].transform.localPosition = new Vector3 (0f, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3 (0f, 0, 1);

        textUMeniju[6].transform.localPosition = new Vector3 (0f, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3 (0f, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3 (0f, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3 (0f, 0, 1);
    }

    public void DeaktivirajSkip()
    {
        skipPozadina.SetActive(false);

        skipSkip.SetActive(false);
        skipResume.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets all three skip sprites and all ten labels to fully transparent black.
    /// </summary>
    public void ZatamniSkip() {
        skipPozadina.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);

        skipSkip.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);
        skipResume.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);

        for (int i = 0; i < 10; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
        }
    }

    // Objasnjenje prvog nivoa ima tri panela (kako se igra, power element, pogresan klik); istovremeno je aktivan samo jedan,
    // pa mouse over, dugme, fade i zatamnjenje rade sa sva tri.
    public bool MouseOverObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
    {
        // Each of the three OK buttons is checked separately, so the highlight goes to whichever
        // one was hit, active or not. The others are not reset here.
        bool Vracena_Vrednost = false;

        if (objasnjenjePrviNivoOK == pogodjeniObjekat)
        {
            objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[1].GetComponent<SpriteRenderer>().sprite;
            Vracena_Vrednost = true;
        }
        if (objasnjenjePrviNivoOKPowerElement == pogodjeniObjekat)
        {
            objasnjenjePrviNivoOKPowerElement.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOKPowerElement[1].GetComponent<SpriteRenderer>().sprite;
            Vracena_Vrednost = true;
        }
        if (objasnjenjePrviNivoOKWrongClick == pogodjeniObjekat)
        {
            objasnjenjePrviNivoOKWrongClick.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOKWrongClick[1].GetComponent<SpriteRenderer>().sprite;
            Vracena_Vrednost = true;
        }

        return Vracena_Vrednost;
    }

    /// <summary>
    /// Resets all three OK buttons to variant 0 whichever panel is showing, which is harmless for
    /// the inactive ones.
    /// </summary>
    public void MouseNotOverObjasnjenjePrviNivo()
    {
        objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[0].GetComponent<SpriteRenderer>().sprite;
        objasnjenjePrviNivoOKPowerElement.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOKPowerElement[0].GetComponent<SpriteRenderer>().sprite;
        objasnjenjePrviNivoOKWrongClick.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOKWrongClick[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Any of the three OK buttons gives 1 and anything else gives 0, so the caller cannot tell
    /// which panel was confirmed from this value.
    /// </summary>
    public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
    {
        int Vracena_Vrednost = 0;

        if (objasnjenjePrviNivoOK == pogodjeniObjekat || objasnjenjePrviNivoOKPowerElement == pogodjeniObjekat || objasnjenjePrviNivoOKWrongClick == pogodjeniObjekat)
        {
            Vracena_Vrednost = 1;
        }

        return Vracena_Vrednost;
    }

    public void SetTimeOfAnimationObjasnjenjePrviNivoToZero()
    {
        timeOfAnimationObjasnjenjePrviNivo = 0;
    }

    /// <summary>
    /// Unlike the other panels, the duration comes from
    /// UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO instead of 0.25 s. Visibility is t
    /// divided by that duration, clamped to 1.
    /// </summary>
    public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;

        float vidljivost = timeOfAnimationObjasnjenjePrviNivo / UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
        if (vidljivost > 1)
        {
            vidljivost = 1;
        }
        ObojiObjasnjenjePrviNivo(vidljivost, zavrsniColorNaslov, zavrsniKolorText);

        // The result is true only once the timer is strictly past the full duration, the same rule
        // as the 0.25 s panels.
        return timeOfAnimationObjasnjenjePrviNivo > UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
    }

    /// <summary>
    /// Visibility is 1 - t / duration, clamped at 0. It shares timeOfAnimationObjasnjenjePrviNivo
    /// with the fade-in, so reset it between the two.
    /// </summary>
    public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;

        float vidljivost = 1f - timeOfAnimationObjasnjenjePrviNivo / UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
        if (vidljivost < 0)
        {
            vidljivost = 0;
        }
        ObojiObjasnjenjePrviNivo(vidljivost, zavrsniColorNaslov, zavrsniKolorText);

        return timeOfAnimationObjasnjenjePrviNivo > UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
    }

    /// <summary>
    /// Colors all nine explanation objects from all three panels, including the inactive ones, so
    /// switching panels needs no extra color setup. Every one of the nine must already exist,
    /// because GetComponent is called on each.
    /// </summary>
    void ObojiObjasnjenjePrviNivo(float c, Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        GameObject[] objekti = { objasnjenjePrviNivoPozadina, objasnjenjePrviNivoSlicica, objasnjenjePrviNivoOK,
            objasnjenjePrviNivoPozadinaPowerElement, objasnjenjePrviNivoPowerElementSlicica1, objasnjenjePrviNivoPowerElementSlicica2, objasnjenjePrviNivoOKPowerElement,
            objasnjenjePrviNivoPozadinaWrongClick, objasnjenjePrviNivoOKWrongClick };
        foreach (GameObject objekat in objekti)
        {
            // The factor c is used for RGB and alpha alike, so c = 0 is transparent black and c =
            // 1 is untinted and opaque.
            objekat.GetComponent<Renderer>().material.color = new Color(c, c, c, c);
        }

        textUMeniju[0].color = new Color(zavrsniColorNaslov.r * c, zavrsniColorNaslov.g * c, zavrsniColorNaslov.b * c, zavrsniColorNaslov.a * c);
        for (int i = 1; i < 10; i++)
        {
            textUMeniju[i].color = new Color(zavrsniKolorText.r * c, zavrsniKolorText.g * c, zavrsniKolorText.b * c, zavrsniKolorText.a * c);
        }
    }

    /// <summary>
    /// Fills the texts and font sizes for all ten labels and parks every label at the origin. Each
    /// Aktiviraj method calls this first and then moves only the rows it uses; calling it
    /// afterwards would send those rows back to the origin.
    /// </summary>
    void PostaviTekstObjasnjenjaPrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
    {
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaObjasnjenjePrviNivo[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
            textUMeniju[i].transform.localPosition = new Vector3(0, 0, 1);
        }
    }

    /// <summary>
    /// The how-to-play panel places rows 0 to 4. Rows 5 to 9 stay at the origin where
    /// PostaviTekstObjasnjenjaPrviNivo left them.
    /// </summary>
    public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
    {
        objasnjenjePrviNivoPozadina.SetActive(true);
        objasnjenjePrviNivoSlicica.SetActive(true);
        objasnjenjePrviNivoOK.SetActive(true);

        PostaviTekstObjasnjenjaPrviNivo(stringoviZaObjasnjenjePrviNivo, fontSizeNaslov, fontSizeText);

        textUMeniju[0].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y, 1);
        textUMeniju[4].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y, 1);
    }

    /// <summary>
    /// The power-element panel uses only rows 0 to 2. The two pictures it turns on sit mirrored
    /// left and right at the same height.
    /// </summary>
    public void AktivirajObjasnjenjePrviNivoPowerElement(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
    {
        objasnjenjePrviNivoPozadinaPowerElement.SetActive(true);
        objasnjenjePrviNivoPowerElementSlicica1.SetActive(true);
        objasnjenjePrviNivoPowerElementSlicica2.SetActive(true);
        objasnjenjePrviNivoOKPowerElement.SetActive(true);

        PostaviTekstObjasnjenjaPrviNivo(stringoviZaObjasnjenjePrviNivo, fontSizeNaslov, fontSizeText);

        textUMeniju[0].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_NASLOV_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_PRVI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_DRUGI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_DRUGI_RED_KOORDINATA_Y, 1);
    }

    /// <summary>
    /// The wrong-click panel places rows 0 to 3.
    /// </summary>
    public void AktivirajObjasnjenjePrviNivoWrongClick(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
    {
        objasnjenjePrviNivoPozadinaWrongClick.SetActive(true);
        objasnjenjePrviNivoOKWrongClick.SetActive(true);

        PostaviTekstObjasnjenjaPrviNivo(stringoviZaObjasnjenjePrviNivo, fontSizeNaslov, fontSizeText);

        textUMeniju[0].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_NASLOV_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_PRVI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_DRUGI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_TRECI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_TRECI_RED_KOORDINATA_Y, 1);
    }

    /// <summary>
    /// Turns off the objects of all three explanation panels whichever one was shown, plus the
    /// shared slikaZaMenijeULevelu.
    /// </summary>
    public void DeaktivirajObjasnjenjePrviNivo()
    {
        objasnjenjePrviNivoPozadina.SetActive(false);
        objasnjenjePrviNivoSlicica.SetActive(false);
        objasnjenjePrviNivoOK.SetActive(false);

        objasnjenjePrviNivoPozadinaPowerElement.SetActive(false);
        objasnjenjePrviNivoPowerElementSlicica1.SetActive(false);
        objasnjenjePrviNivoPowerElementSlicica2.SetActive(false);
        objasnjenjePrviNivoOKPowerElement.SetActive(false);

        objasnjenjePrviNivoPozadinaWrongClick.SetActive(false);
        objasnjenjePrviNivoOKWrongClick.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    public void ZatamniObjasnjenjePrviNivo()
    {
        // With c = 0 every channel becomes 0, so the black target colors do not change the result;
        // all nine objects and ten labels end up transparent.
        ObojiObjasnjenjePrviNivo(0, Color.black, Color.black);
    }
}
