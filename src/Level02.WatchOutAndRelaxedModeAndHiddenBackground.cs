/*
 * Drives the in-level overlay panels for the watch-out and relaxed-mode screens, the viewport and
 * item visibility for the SkrivenaPozadina area, and a ripple shown on clicks that hit nothing.
 * Most visuals come in pairs: a main object and a ...SkrivenaLokacija twin, whose text sits 10000
 * units to the right and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE lower, so both are changed together.
 * Animations run frame by frame: callers reset a timer field and then call the matching step
 * method each frame, which advances the timer by Time.deltaTime and reports or clears completion.
 * Items are split by index into those below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
 * and the rest up to UKUPAN_BROJ_PREDMETA, and an item counts as still to find when its sought
 * flag is 1 and its found flag is 0. The relaxed-mode choice is read from a toggle and written as
 * one character of the player's text file.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level02 : MonoBehaviour
{
    //***************************   NOVI DELOVI  ************************
    public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
    {
        // Resets the fade-in clock and copies the current
        // aktuelnaPozicija...PortaDoSkrivenePozadine values as the start point;
        // SkrivenaPozadinaScaleToZero reads these start values, so call this first.
        timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
        pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
    }

    /// <summary>
    /// Collapses kameraZaSkrivenuPozadinu to a zero-sized viewport anchored at a point derived from
    /// the start position, so the camera renders nothing until its rect is grown again.
    /// </summary>
    public void SkrivenaPozadinaScaleToZero()
    {
        // The camera goes to a fixed x and z = -10 every time, independent of the start point.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);

        //aktuelnaPozicijaXPortaDoSkrivenePozadine je pozicija leve ivice porta i SIRINA_EKRANA / 2 je polovina sirine ekrana
        float trenutnaPozicijaXKameraZaSkrivenuPozadinu = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;

        //visina porta je 576
        float trenutnaPozicijaYKameraZaSkrivenuPozadinu = (pocetnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;

        // Width and height of 0 keep the anchor point while nothing is drawn.
        kameraZaSkrivenuPozadinu.rect = new Rect(trenutnaPozicijaXKameraZaSkrivenuPozadinu, trenutnaPozicijaYKameraZaSkrivenuPozadinu, 0.0f, 0.0f);
    }


    /// <summary>
    /// Shows the area and its frame, then decides per item in the range from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI to UKUPAN_BROJ_PREDMETA which objects
    /// appear; items of the main picture are not touched.
    /// </summary>
    public void SkrivenaPozadinaAktiviraj(bool cheatOn)
    {
        skrivenaPozadina.SetActive(true);
        okvirSkrivenePozadine.SetActive(true);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // First pass: items still to find are shown, all others hidden.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                predmeti[i].SetActive(true);
            else
                predmeti[i].SetActive(false);

            // Overrides the pass above for unsought items, so only items that were sought and
            // already found stay hidden. Trace: sought 1 found 0 shown; sought 1 found 1 hidden;
            // sought 0 shown.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
                predmeti[i].SetActive(true);

            // Cheat circles are only updated when cheatOn is true; with false they keep whatever
            // state they had before.
            if (cheatOn)
            {
                // A circle marks exactly the items still to find.
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    krugZaVaranje[i].SetActive(true);
                else
                    krugZaVaranje[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides the area, its frame and every item and cheat circle in the hidden-area range
    /// regardless of the flags; cheatOn is not read.
    /// </summary>
    public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
    {
        skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            krugZaVaranje[i].SetActive(false);
        }

    }


    //***************************   OVDE JE KRAJ NOVIH DELOVA  ************************




    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        // Each watch-out element is switched on together with its SkrivenaLokacija twin so both
        // views show the same panel.
        watchOutPozadina.SetActive(true);
        watchOutPozadinaSkrivenaLokacija.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutOKSkrivenaLokacija.SetActive(true);
        watchOutStrelica.SetActive(true);
        watchOutStrelicaSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        // Fills all ten text slots, so stringoviZaWatchOut needs at least ten entries; slot 0 gets
        // the title font size and slots 1 to 9 the body size.
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaWatchOut[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }

        // Title and first three rows sit at x 687 on fixed y constants.
        textUMeniju[0].transform.localPosition = new Vector3(687, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(687, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(687, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);

        // Row 4 at y -20; slots 5 to 9 are parked at the local origin rather than laid out.
        textUMeniju[4].transform.localPosition = new Vector3(687, -20, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        // Twin text is shifted 10000 units right and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
        // so row 0 at (687, y) maps to (10687, y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE).
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

        // Row 4's twin follows the same offsets, while twin slots 5 to 9 go to the origin with no
        // offset.
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Switches off the same eight objects AktivirajWatchOut switched on; texts keep their content,
    /// positions and colors.
    /// </summary>
    public void DeaktivirajWatchOut()
    {
        watchOutPozadina.SetActive(false);
        watchOutPozadinaSkrivenaLokacija.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutOKSkrivenaLokacija.SetActive(false);
        watchOutStrelica.SetActive(false);
        watchOutStrelicaSkrivenaLokacija.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Sets the panel materials and all twenty text slots to fully transparent black, leaving the
    /// objects active but invisible.
    /// </summary>
    public void ZatamniWatchOut()
    {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// One frame of the arrow bob; time keeps accumulating, so the arrow oscillates for as long as
    /// this is called.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica += Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = 697;
        // Bobs ±20 units around WATCH_OUT_STRELICA_KOORDINATA_Y; with the factor 10 one cycle
        // lasts 2π/10 ≈ 0.63 s, and at t = 0.157 s sin(1.57) ≈ 1 puts y 20 above the base.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
        // The twin arrow uses POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU as its x offset, not the
        // fixed 10000 used for the texts.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    }


    /// <summary>
    /// Hover check against either OK button; on a hit both get the sprite copied from
    /// mustraRelaxedModeOK[1] and true is returned. A miss returns false and leaves sprites
    /// unchanged, so MouseNotOverRelaxedMode is what restores them.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
        bool retVal = false;
        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }
        return retVal;
    }


    public void MouseNotOverRelaxedMode()
    {
        // Restores the sprite from index 0 on both buttons unconditionally.
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the object is either OK button and 0 otherwise; no state changes.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
        int retVal = 0;

        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {

            retVal = 1;
        }

        return retVal;
    }

    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        // Fade-in and fade-out share this timer, so reset it before each fade.
        timeOfAnimationRelaxedMode = 0;
    }

    /// <summary>
    /// One frame of the 0.25 s fade-in, returning true on the first frame whose accumulated time
    /// passes 0.25 s. With a steady deltaTime of 0.1 the factor goes 0.4, 0.8, then clamps to 1 at
    /// 0.3 s, which is the frame that returns true.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) //boja text
    {
        bool retVal = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // Clamping holds the final color on any frames called after the end.
        float scale = timeOfAnimationRelaxedMode / 0.25f;
        if (scale > 1)
            scale = 1;

        // One value drives RGB and alpha, so the background ramps from transparent black to opaque
        // white.
        float alpha = scale;
        if (timeOfAnimationRelaxedMode > 0.25f)
            retVal = true;

        //za beli fade in 

        //relaxed mode pozadina postaje bela sa fade in

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);


        // Child Image components are fetched afresh each frame into the shared images field, and
        // each gets the same gray ramp.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image img in images)
        {
            img.color = new Color(scale, scale, scale, alpha);
        }



        //naslov
        float r = zavrsniColorNaslov.r * scale;
        // The title color is the target scaled by the factor, so at 0.5 a target of (1, 0.8, 0, 1)
        // becomes (0.5, 0.4, 0, 0.5).
        float g = zavrsniColorNaslov.g * scale;
        float b = zavrsniColorNaslov.b * scale;
        float a = zavrsniColorNaslov.a * alpha;

        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        //red

        for (int i = 1; i < 10; i++)
        {
            // Body rows 1 to 9 all ramp toward the single text color.
            r = zavrsniKolorText.r * scale;
            g = zavrsniKolorText.g * scale;
            b = zavrsniKolorText.b * scale;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);

        }


        return retVal;
    }



    /// <summary>
    /// Mirror of the fade-in: factor = 1 - t/0.25 clamped at 0, so with deltaTime 0.1 it goes 0.6,
    /// 0.2, then 0 at 0.3 s, the frame that returns true. The timer is not reset here and the
    /// objects stay active at the end.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) //boja text
    {
        bool retVal = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        float scale = 1 - timeOfAnimationRelaxedMode / 0.25f;
        if (scale < 0)
            scale = 0;

        float alpha = scale;
        if (timeOfAnimationRelaxedMode > 0.25f)
            retVal = true;


        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);

        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);

        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(scale, scale, scale, alpha);


        // Child images are fetched again each frame, as in the fade-in.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image img in images)
        {
            img.color = new Color(scale, scale, scale, alpha);
        }


        //naslov
        float r = zavrsniColorNaslov.r * scale;
        float g = zavrsniColorNaslov.g * scale;
        float b = zavrsniColorNaslov.b * scale;
        float a = zavrsniColorNaslov.a * alpha;

        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        //red

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * scale;
            g = zavrsniKolorText.g * scale;
            b = zavrsniKolorText.b * scale;
            a = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }

        return retVal;
    }

    /// <summary>
    /// Activates the relaxed-mode panel, including the image group and the menu picture that
    /// watch-out also uses, and loads ten strings into the same text slots watch-out fills, so
    /// whichever panel was set up last owns those texts; stringoviRelaxedMode needs at least ten
    /// entries.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        relaxedModePozadina.SetActive(true);
        relaxedModePozadinaSkrivenaLokacija.SetActive(true);
        relaxedModeOK.SetActive(true);
        relaxedModeOKSkrivenaLokacija.SetActive(true);
        relaxedModeToggleSkrivenaLokacija.SetActive(true);


        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }

        }


        // Rows 0 to 4 at x 597 and row 5 on its own x constant; slots 6 to 9 are parked at the
        // origin.
        textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
        textUMeniju[2].transform.localPosition = new Vector3(597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
        textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        // Twins are 10000 units right and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE lower; row 5's twin
        // uses the fixed x 10657.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Turns off everything AktivirajRelaxedMode turned on.
    /// </summary>
    public void DeaktivirajRelaxedMode()
    {
        relaxedModePozadina.SetActive(false);
        relaxedModePozadinaSkrivenaLokacija.SetActive(false);
        relaxedModeOK.SetActive(false);
        relaxedModeOKSkrivenaLokacija.SetActive(false);
        relaxedModeToggleSkrivenaLokacija.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Sets all relaxed-mode materials, child images and the twenty text slots to transparent black
    /// while leaving them active.
    /// </summary>
    public void ZatamniRelaxedMode()
    {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

        foreach (Image img in images)
        {
            img.color = new Color(0, 0, 0, 0);
        }




        for (int j = 0; j < 10; j++)
        {
            textUMeniju[j].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[j].color = new Color(0, 0, 0, 0);

        }
    }


    /// <summary>
    /// Acts only after levelTimedRelaxedModeScript reports submitted; then the toggle state becomes
    /// currentPlayerTimedRelaxedMode 1 or 0 and the twin toggle gets the matching sprite. Without
    /// submission nothing changes.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate()//updejtuje trenutnog na toggle
    {
        if (levelTimedRelaxedModeScript.submitted)
        {
            if (levelTimedRelaxedModeToggle.isOn)
            {
                currentPlayerTimedRelaxedMode = 1;
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
            }
            else
            {
                currentPlayerTimedRelaxedMode = 0;
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;

            }
        }
    }
    /// <summary>
    /// Writes currentPlayerTimedRelaxedMode into character 37 of the player's file and keeps every
    /// other character; it also stores index into activePlayerIndex.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        String rez = String.Empty;

        // The file name uses index + 1, so index 0 reads Player1.text; the whole file is read here
        // and rewritten below.
        String all = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");  //citamo ceo txt fajl
        // Copies characters 0 to 36, so the file must hold at least 37 characters or indexing
        // throws.
        for (int i = 0; i < 37; i++) rez = rez + all[i]; //ovde dodajemo svaki od prvih n karaktera u rez 
        // Any nonzero mode value is written as '1'.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            rez = rez + '0';
        }
        else
            rez = rez + '1';
        // Skips the old character 37 and copies the rest, so a file of 40 characters gives 37 + 1
        // + 2 = 40 and keeps its length.
        for (int i = 38; i < all.Length; i++)
            rez = rez + all[i];
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", rez);
    }

    /// <summary>
    /// Starts the click ripple: resets its clock, marks it running and places it at the mouse
    /// position converted through Camera.main, with a transparent color until AnimirajKlikUPrazno
    /// sets one.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;

        klikUPrazno.SetActive(true);
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = mousePos.x;
        klikUPraznoKoordinataY = mousePos.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        //novi deo skrivene pozadine
        if (skrivenaPozadinaAktivna)
        {
            // The twin ripple is started only when skrivenaPozadinaAktivna is set, and its
            // position comes from kameraZaSkrivenuPozadinu so it lands under the cursor in that
            // view.
            klikUPraznoSkriveneLokacije.SetActive(true);
            Vector3 mousePos2 = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoSkriveneLokacijeKoordinataX = mousePos2.x;
            klikUPraznoSkriveneLokacijeKoordinataY = mousePos2.y;
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

    }

    /// <summary>
    /// One frame of the ripple; does nothing unless a ripple is running.
    /// </summary>
    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // Alpha and scale both follow sin(π·t/T) with T =
            // UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO, rising from 0 to 1 at T/2 and back to 0 at T;
            // e.g. with T = 0.5, t = 0.125 gives about 0.71 and t = 0.25 gives 1. Negative values
            // past T are clamped to 0.
            float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alpha < 0)
                alpha = 0;

            float scaleKlikUPrazno = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scaleKlikUPrazno < 0)
                scaleKlikUPrazno = 0;


            // Once time passes T the ripple stops, its clock resets and both objects are
            // deactivated; that frame draws nothing new.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;

                klikUPrazno.SetActive(false);

                //novi deo skrivene pozadine
                klikUPraznoSkriveneLokacije.SetActive(false);
            }
            else
            {
                // Position is reapplied every frame from the stored coordinates.
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                klikUPrazno.transform.localScale = new Vector3(scaleKlikUPrazno, scaleKlikUPrazno, 1.0f);
                klikUPrazno.GetComponent<UnityEngine.Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);

                //novi deo skrivene pozadine
                klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
                // The twin gets the same scale and color as the main ripple.
                klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(scaleKlikUPrazno, scaleKlikUPrazno, 1.0f);
                klikUPraznoSkriveneLokacije.GetComponent<UnityEngine.Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
            }

        }
    }

    /// <summary>
    /// Stops the ripple at once and hides both objects; the clock is left as is, and
    /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);

        //novi deo skrivene pozadine
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Counts main-picture items, indices 0 up to
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, that are sought and not yet found; e.g.
    /// sought {1,1,0} with found {0,1,0} gives 1.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
    {
        int retValue = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                retValue++;
        }

        return retValue;
    }

    /// <summary>
    /// Same count over the remaining indices up to UKUPAN_BROJ_PREDMETA; an empty range returns 0.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
    {
        int retValue = 0;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                retValue++;
        }

        return retValue;
    }

    /// <summary>
    /// True when at least one item in that range is still to find; the loop covers the whole range,
    /// and the result equals TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() &gt; 0.
    /// </summary>
    public bool PostojiSkriveniPredmetUSkrivenojPozadini()
    {
        bool retValue = false;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                retValue = true;
        }

        return retValue;
    }
}
