/*
 * Runs two in-level popups, the click ripple on empty space, the counts of unfound items, and the
 * showing and hiding of the second background's objects. Every visual element has a twin at the
 * same layout shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and by minus
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y, and the methods update both copies together. Each
 * animation keeps its own elapsed-time field, and each per-frame method adds Time.deltaTime to it,
 * so the caller must call that method once per frame. Both relaxed-mode fades share
 * timeOfAnimationRelaxedMode, so it must be reset before each fade. Item state comes from two
 * per-index 0/1 arrays: indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong
 * to the main picture, and the rest, up to UKUPAN_BROJ_PREDMETA, belong to the second one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level11 : MonoBehaviour
{

    /// <summary>
    /// Every popup element exists twice, once for the main view and once for the hidden-area view,
    /// and both are switched and filled together. stringoviZaWatchOut needs at least
    /// UKUPAN_BROJ_REDOVA_U_MENIJU entries, and the fixed indices below need at least ten
    /// text objects.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        // Each element is switched on together with its twin. slikaZaMenijeULevelu and its twin
        // are also switched by AktivirajRelaxedMode and DeaktivirajRelaxedMode, so closing either
        // popup hides them for both. Colours are not set here, so the popup keeps whatever colour
        // the last fade or ZatamniWatchOut left on it.
        watchOutPozadina.SetActive(true);
        watchOutPozadinaSkrivenaLokacija.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutOKSkrivenaLokacija.SetActive(true);
        watchOutStrelica.SetActive(true);
        watchOutStrelicaSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        // Both copies get the same string. The row at INDEX_NASLOVA_U_MENIJU gets the title size
        // and every other row gets the body size. A string array shorter than
        // UKUPAN_BROJ_REDOVA_U_MENIJU throws IndexOutOfRangeException partway through, and the
        // rows before that point are already changed.
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaWatchOut[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
            if (i == INDEX_NASLOVA_U_MENIJU)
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

        // Rows 0 to 4 are placed at the WATCH_OUT coordinates. Rows 5 to 9 are moved to the shared
        // off-screen parking position, so a row the relaxed-mode popup placed, such as row 5, does
        // not stay visible here. The literal indices 1 to 4, and the fade loops that start at 1,
        // only match the title handling if INDEX_NASLOVA_U_MENIJU is 0.
        textUMeniju[INDEX_NASLOVA_U_MENIJU].transform.localPosition = new Vector3(WATCH_OUT_NASLOV_KOORDINATA_X, WATCH_OUT_NASLOV_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[1].transform.localPosition = new Vector3(WATCH_OUT_PRVI_RED_KOORDINATA_X, WATCH_OUT_PRVI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[2].transform.localPosition = new Vector3(WATCH_OUT_DRUGI_RED_KOORDINATA_X, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[3].transform.localPosition = new Vector3(WATCH_OUT_TRECI_RED_KOORDINATA_X, WATCH_OUT_TRECI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[4].transform.localPosition = new Vector3(WATCH_OUT_CETVRTI_RED_KOORDINATA_X, WATCH_OUT_CETVRTI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[5].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[6].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[7].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[8].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[9].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);


        // Each twin row is its main position plus (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, minus
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE). For example, with offsets 2000 and 1000, a row at
        // (100, 50) lands at (2100, -950). Parked rows use the same parking spot as the main
        // copies, without the offset.
        textUMenijuSkrivenaLokacija[INDEX_NASLOVA_U_MENIJU].transform.localPosition = new Vector3(WATCH_OUT_NASLOV_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(WATCH_OUT_PRVI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(WATCH_OUT_DRUGI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(WATCH_OUT_TRECI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(WATCH_OUT_CETVRTI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_CETVRTI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
    }

    /// <summary>
    /// Only switches the objects off. Text, font sizes, positions and colours stay as they are
    /// until the next activation or fade overwrites them.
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
    /// Sets every part, and every text row in both copies, to the grey ZATAMNI_RGB with alpha
    /// ALPHA_NULA. Unlike ZatamniRelaxedMode, there are no child Image components to recolour here,
    /// and slikaZaMenijeULevelu is left untouched. Reading .material gives each renderer its own
    /// material instance, so other objects that share the asset are not affected.
    /// </summary>
    public void ZatamniWatchOut()
    {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
            textUMenijuSkrivenaLokacija[i].color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        }
    }

    public void AnimirajStrelicuWatchOut()
    {
        // timeOfAnimationStrelica only grows here, so the bob continues where it left off when the
        // popup is shown again.
        timeOfAnimationStrelica += Time.deltaTime;

        // X is fixed. Both coordinates are kept in fields, and the next line reuses them to place
        // the twin arrow.
        trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
        // The arrow bobs vertically: y = base +
        // AMPLITUDA_STRELICE·sin(WATCH_OUT_BRZINA_STRELICE·t), one cycle every
        // 2π/WATCH_OUT_BRZINA_STRELICE seconds. The timer is never reset here, so the phase
        // continues across calls.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        // The twin arrow uses the same computed position plus the usual offset, so the two arrows
        // always move in step.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
    }

    /// <summary>
    /// Hover test: if the hit object is either OK copy, both sprites switch to the
    /// MUSTRA_OK_POZICIJA_CUSTOM pattern and the method returns true. On a miss nothing changes and
    /// it returns false, so the caller must call MouseNotOverRelaxedMode to restore the default
    /// look.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
        bool retBool = false;
        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[MUSTRA_OK_POZICIJA_CUSTOM].GetComponent<SpriteRenderer>().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[MUSTRA_OK_POZICIJA_CUSTOM].GetComponent<SpriteRenderer>().sprite;
            retBool = true;
        }
        return retBool;
    }

    public void MouseNotOverRelaxedMode()
    {
        // Restores the default sprite on both copies without checking whether they were
        // highlighted, so it is safe to call every frame.
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[MUSTRA_OK_POZICIJA_PO_DEFAULTU].GetComponent<SpriteRenderer>().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[MUSTRA_OK_POZICIJA_PO_DEFAULTU].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns KOD_ZA_RELAXED_OK_DUGME when either OK copy was hit, and 0 otherwise. Callers treat
    /// 0 as "no button".
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
        int retValue = 0;
        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            retValue = KOD_ZA_RELAXED_OK_DUGME;
        }
        return retValue;
    }

    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        // Must be called before every fade-in and fade-out, because both fades add to this same
        // field. Without it, a fade-out that starts after a finished 0.5 s fade-in would compute 1
        // minus a ratio above 1, clamp to 0 and report done on its first frame.
        timeOfAnimationRelaxedMode = 0;
    }

    /// <summary>
    /// Call once per frame after resetting the timer. The method returns false while fading and
    /// true on the first frame after the elapsed time passes
    /// UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE. That frame is still drawn, at full colour.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool doneFading = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // The fade-in factor grows linearly from 0 to 1 over
        // UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE seconds. Example: with a 0.5 s duration,
        // 0.2 s in gives 0.4 for both colour and alpha.
        float newColor = timeOfAnimationRelaxedMode / UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE;
        // A factor above MAX_RGB_VREDNOST is replaced by 1, so a long last frame does not push
        // colours past full strength.
        if (newColor > MAX_RGB_VREDNOST) newColor = 1;
        float newAlpha = newColor;

        // The done flag is set after the factor is computed, so the frame that finishes the fade
        // still draws the capped colour.
        if (timeOfAnimationRelaxedMode > UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE)
        {
            doneFading = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);

        // The child Images are fetched again on every call. GetComponentsInChildren without an
        // argument returns only active children, so disabled children keep their old colour.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(newColor, newColor, newColor, newAlpha);
        }

        // The target colours are scaled by the fade factor, channel by channel. For example, a
        // title colour of (1, 0.8, 0, 1) at factor 0.4 gives (0.4, 0.32, 0, 0.4).
        float zavRed = zavrsniColorNaslov.r * newColor;
        float zavGreen = zavrsniColorNaslov.g * newColor;
        float zavBlue = zavrsniColorNaslov.b * newColor;
        float zavAlpha = zavrsniColorNaslov.a * newAlpha;
        textUMeniju[INDEX_NASLOVA_U_MENIJU].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
        textUMenijuSkrivenaLokacija[INDEX_NASLOVA_U_MENIJU].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
        // Every row from 1 up gets the body colour, including the parked rows that are off screen.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavRed = zavrsniKolorText.r * newColor;
            zavGreen = zavrsniKolorText.g * newColor;
            zavBlue = zavrsniKolorText.b * newColor;
            zavAlpha = zavrsniKolorText.a * newAlpha;
            textUMeniju[i].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
        }

        return doneFading;
    }

    /// <summary>
    /// Mirror of LevelFadeInRelaxedMode. It uses the same shared timer, so it needs
    /// SetTimeOfAnimationRelaxedModeToZero first, and it returns true on the first frame past the
    /// duration.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool doneFading = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // The factor falls linearly from 1 to 0. For example, with a 0.5 s duration, 0.2 s in
        // gives 1 - 0.4 = 0.6.
        float newColor = 1 - timeOfAnimationRelaxedMode / UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE;
        // A factor below MIN_RGB_VREDNOST is replaced by 0, so overshooting the duration never
        // produces negative colour values.
        if (newColor < MIN_RGB_VREDNOST) newColor = 0;
        float newAlpha = newColor;

        if (timeOfAnimationRelaxedMode > UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE)
        {
            doneFading = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(newColor, newColor, newColor, newAlpha);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(newColor, newColor, newColor, newAlpha);
        }

        float zavRed = zavrsniColorNaslov.r * newColor;
        float zavGreen = zavrsniColorNaslov.g * newColor;
        float zavBlue = zavrsniColorNaslov.b * newColor;
        float zavAlpha = zavrsniColorNaslov.a * newAlpha;
        textUMeniju[INDEX_NASLOVA_U_MENIJU].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
        textUMenijuSkrivenaLokacija[INDEX_NASLOVA_U_MENIJU].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavRed = zavrsniKolorText.r * newColor;
            zavGreen = zavrsniKolorText.g * newColor;
            zavBlue = zavrsniKolorText.b * newColor;
            zavAlpha = zavrsniKolorText.a * newAlpha;
            textUMeniju[i].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(zavRed, zavGreen, zavBlue, zavAlpha);
        }

        return doneFading;
    }

    /// <summary>
    /// Same steps as AktivirajWatchOut, but this popup uses six rows and also switches on
    /// slikaZaLevelTimedRelaxedMode and the toggle twin. The same string-length and text-count
    /// requirements apply.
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

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
            if (i == INDEX_NASLOVA_U_MENIJU)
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

        // Rows 0 to 5 are placed at the RELAXED_MODE coordinates and rows 6 to 9 are parked. The
        // watch-out popup parks row 5, which is why that row needs an explicit position here.
        textUMeniju[INDEX_NASLOVA_U_MENIJU].transform.localPosition = new Vector3(RELAXED_MODE_NASLOV_KOORDINATA_X, RELAXED_MODE_NASLOV_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[1].transform.localPosition = new Vector3(RELAXED_MODE_PRVI_RED_KOORDINATA_X, RELAXED_MODE_PRVI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[2].transform.localPosition = new Vector3(RELAXED_MODE_DRUGI_RED_KOORDINATA_X, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[3].transform.localPosition = new Vector3(RELAXED_MODE_TRECI_RED_KOORDINATA_X, RELAXED_MODE_TRECI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[4].transform.localPosition = new Vector3(RELAXED_MODE_CETVRTI_RED_KOORDINATA_X, RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[6].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[7].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[8].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMeniju[9].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);


        textUMenijuSkrivenaLokacija[INDEX_NASLOVA_U_MENIJU].transform.localPosition = new Vector3(RELAXED_MODE_NASLOV_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(RELAXED_MODE_PRVI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(RELAXED_MODE_DRUGI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(RELAXED_MODE_TRECI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(RELAXED_MODE_CETVRTI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_PETI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN, POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU);
    }

    public void DeaktivirajRelaxedMode()
    {
        // Switches off the same eight objects that AktivirajRelaxedMode switched on. Text and
        // colours are left as they are.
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
    /// Same grey-out as ZatamniWatchOut, plus the toggle twin and every active child Image of
    /// slikaZaLevelTimedRelaxedMode.
    /// </summary>
    public void ZatamniRelaxedMode()
    {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images)
        {
            image.color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        }

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
            textUMenijuSkrivenaLokacija[i].color = new Color(ZATAMNI_RGB, ZATAMNI_RGB, ZATAMNI_RGB, ALPHA_NULA);
        }
    }

    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // Nothing happens until levelTimedRelaxedModeScript.submitted is true. The flag is not
        // cleared here, so while it stays true, every call copies the toggle state again.
        if (levelTimedRelaxedModeScript.submitted == true)
        {
            // The on-screen toggle's isOn value decides both the stored mode (ON or OFF) and which
            // pattern sprite the twin toggle shows, so the two views always match.
            if (levelTimedRelaxedModeToggle.isOn == true)
            {
                currentPlayerTimedRelaxedMode = ON;
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[MUSTRA_TOGGLE_POZICIJA_ON].GetComponent<SpriteRenderer>().sprite;
            }
            else
            {
                currentPlayerTimedRelaxedMode = OFF;
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[MUSTRA_TOGGLE_POZICIJA_OFF].GetComponent<SpriteRenderer>().sprite;
            }
        }
    }

    /// <summary>
    /// Rewrites one character of the player's save file. Index 0 maps to "Player1.text" in
    /// Application.persistentDataPath. The method also sets the fields activePlayerIndex and
    /// docpath as a side effect. If the file is missing, ReadAllText throws. If the file is shorter
    /// than GENERAL_GAME_DATA_SIZE characters, the copy loop throws.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string s2 = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        string s1 = string.Empty;
        // Keeps the first GENERAL_GAME_DATA_SIZE characters unchanged. The mode flag sits at
        // exactly that offset.
        for (int i = 0; i < GENERAL_GAME_DATA_SIZE; i++)
        {
            s1 += s2[i];
        }
        // OFF is written as '0'. Any other value of currentPlayerTimedRelaxedMode is written as
        // '1'.
        if (currentPlayerTimedRelaxedMode == OFF)
        {
            s1 += '0';
        }
        else
        {
            s1 += '1';
        }
        // Copying resumes one character past the flag, which replaces the old flag. For example,
        // with GENERAL_GAME_DATA_SIZE 3, "abc0def" becomes "abc1def". If the file is exactly
        // GENERAL_GAME_DATA_SIZE long, the flag is appended instead.
        for (int i = GENERAL_GAME_DATA_SIZE + 1; i < s2.Length; i++)
        {
            s1 += s2[i];
        }
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", s1);
    }

    /// <summary>
    /// Starts the click ripple: the timer is reset, the running flag is set, and the ripple is
    /// placed at the mouse in world coordinates. Its colour starts as fully transparent black, so
    /// nothing shows before the first AnimirajKlikUPrazno frame.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;

        klikUPrazno.SetActive(true);
        Vector3 worldKoordinate = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = worldKoordinate.x;
        klikUPraznoKoordinataY = worldKoordinate.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, POZICIJA_Z_KOORDINATA_ZA_KLIK_U_SVE_OBJEKTE);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        // The second copy is used only while skrivenaPozadinaAktivna is true. Its point is
        // converted with kameraZaSkrivenuPozadinu, so it lands under the cursor in that camera's
        // view. Otherwise the copy stays inactive, and AnimirajKlikUPrazno moves it to its old
        // stored coordinates without it being seen.
        if (skrivenaPozadinaAktivna == true)
        {
            klikUPraznoSkriveneLokacije.SetActive(true);
            Vector3 worldKoordinate2 = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoSkriveneLokacijeKoordinataX = worldKoordinate2.x;
            klikUPraznoSkriveneLokacijeKoordinataY = worldKoordinate2.y;
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, POZICIJA_Z_KOORDINATA_ZA_KLIK_U_SVE_OBJEKTE);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Alpha and scale follow one sine hump over UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO. For example,
    /// with T = 0.4 s: t = 0.1 gives sin(π/4) ≈ 0.71, t = 0.2 gives 1, and t = 0.4 gives 0.
    /// </summary>
    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno == true)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            float alfa = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            // Inside 0..T the sine is not negative. These clamps only protect against rounding
            // near the end.
            if (alfa < MIN_RGB_VREDNOST) alfa = 0;
            float newAlpha = alfa;

            float novaSkala = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            //novaSkala = sin(PI * t / T)
            if (novaSkala < 0) novaSkala = 0;

            // The end is checked after the values are computed. The finishing frame switches both
            // copies off instead of drawing, and resets the timer and the flag.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;
                klikUPrazno.SetActive(false);
                klikUPraznoSkriveneLokacije.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, POZICIJA_Z_KOORDINATA_ZA_KLIK_U_SVE_OBJEKTE);
                klikUPrazno.transform.localScale = new Vector3(novaSkala, novaSkala, 1);
                // RGB and alpha all use the same value, so the ripple fades from transparent black
                // to opaque white at its midpoint and back again.
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, alfa);

                klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, POZICIJA_Z_KOORDINATA_ZA_KLIK_U_SVE_OBJEKTE);
                klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(novaSkala, novaSkala, 1);
                klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(newAlpha, newAlpha, newAlpha, alfa);
            }
        }

    }

    /// <summary>
    /// Stops the ripple at once, mid-animation. The timer is not reset here, but
    /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Counts the items in the main range [0, UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
    /// that are searched for (1) and not yet found (0). A value other than 0 or 1 in either array
    /// means the item is not counted.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
    {
        int retValue = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                retValue += 1;
            }
        }
        return retValue;
    }

    /// <summary>
    /// Same count over the second range [UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI,
    /// UKUPAN_BROJ_PREDMETA).
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
    {
        int retValue = 0;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                retValue += 1;
            }
        }
        return retValue;
    }

    /// <summary>
    /// Gives the same answer as TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() &gt; 0. The loop
    /// does not stop at the first match, but the result is the same.
    /// </summary>
    public bool PostojiSkriveniPredmetUSkrivenojPozadini()
    {
        bool retValue = false;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                retValue = true;
            }
        }
        return retValue;
    }

    /// <summary>
    /// Resets the fade-in timer and takes a snapshot of the portal's current position as the
    /// starting point. SkrivenaPozadinaScaleToZero reads that snapshot, so call this first.
    /// </summary>
    public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeInSkrivenaPozadina = 0;
        pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
    }

    /// <summary>
    /// Collapses the second camera's viewport to a zero-size rect at the portal snapshot, so that
    /// camera draws nothing. x is mapped from screen-centred units to a 0..1 viewport fraction. For
    /// example, with SIRINA_EKRANA 1024, x = 256 gives (256 + 512) / 1024 = 0.75.
    /// </summary>
    public void SkrivenaPozadinaScaleToZero()
    {
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        float rectX = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float rectY = (pocetnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(rectX, rectY, 0, 0);

    }

    public void SkrivenaPozadinaAktiviraj(bool cheatOn)
    {
        // For each item in the second range, the end result is: searched-for and not found gives
        // visible, not searched-for gives visible, and searched-for and found gives hidden. The
        // second if runs after the first and switches not-searched-for items back on.
        skrivenaPozadina.SetActive(true);
        okvirSkrivenePozadine.SetActive(true);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            // The cheat circles are only changed when cheatOn is true. Each circle shows only for
            // a searched-for, unfound item. When cheatOn is false, each circle keeps whatever
            // state it had before.
            if (cheatOn == true)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    krugZaVaranje[i].SetActive(true);
                }
                else
                {
                    krugZaVaranje[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Hides the background, its frame, every second-range item and every cheat circle, whatever
    /// the item state or cheatOn value.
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



}
