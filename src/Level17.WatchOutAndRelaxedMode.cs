/*
 * Drives the in-level Watch Out and Relaxed Mode panels, the empty-click ripple, and the hidden
 * background panel that opens from a portal. Each visible object has a "SkrivenaLokacija" twin
 * that receives the same text, sprite, colour and activation, so the hidden background shows the
 * same panel. The relaxed-mode fades are time-driven: call SetTimeOfAnimationRelaxedModeToZero,
 * then call the fade method each frame until it returns true. Hidden-object counts and the hidden
 * background's item visibility come from the per-item sought and found flags. The relaxed-mode
 * choice is written back into a character of the player's save file.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour
{
    /// <summary>
    /// Shows the Watch Out panel and fills ten text rows from stringoviZaWatchOut, so both text
    /// arrays and the string array must hold at least ten entries or the loop throws
    /// IndexOutOfRangeException. Row 0 is the title and takes fontSizeNaslov; rows 1–9 take
    /// fontSizeText.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        watchOutPozadina.SetActive(true);
        watchOutPozadinaSkrivenaLokacija.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutOKSkrivenaLokacija.SetActive(true);
        watchOutStrelica.SetActive(true);
        watchOutStrelicaSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
        int i = 0;
        while (i < 10)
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
            i++;
        }
        // Only rows 0–4 are laid out, in a column at x 687. Rows 5–9 are parked at the local
        // origin, so strings passed for them will still show there unless they are empty.
        textUMeniju[0].transform.localPosition = new Vector3(687f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(687f, -20f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
        // Twin rows keep the same layout, shifted to x 10687 and moved down by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so they line up inside the hidden background.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687f, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687f, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687f, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687f, -20f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// Hides the same eight objects that AktivirajWatchOut shows. Text colours and positions are
    /// left unchanged.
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
    /// Makes the Watch Out renderers and all ten rows fully transparent black while leaving them
    /// active. slikaZaMenijeULevelu is not recoloured.
    /// </summary>
    public void ZatamniWatchOut()
    {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Bobs the arrow vertically by up to 20 units around WATCH_OUT_STRELICA_KOORDINATA_Y, at 10
    /// rad/s. That gives one full cycle roughly every 0.63 s. The timer only grows here, so the
    /// phase carries on across calls.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica += Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = 697f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
        // The twin arrow is offset by the hidden camera's x position and the hidden background's y
        // offset rather than the fixed numbers used for the text rows.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
    }

    /// <summary>
    /// Swaps both OK buttons to the hover sprite (pattern index 1) when the hit object is either of
    /// them, and returns true. On a miss it changes nothing, so the caller must call
    /// MouseNotOverRelaxedMode to restore the normal sprite.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
        var result = false;
        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Restores both OK buttons to pattern sprite 0 unconditionally.
    /// </summary>
    public void MouseNotOverRelaxedMode()
    {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the pressed object is either OK button and 0 for anything else, including
    /// null.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
        var result = 0;
        if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Must be called before each LevelFadeInRelaxedMode or LevelFadeOutRelaxedMode sequence,
    /// because both fades share this timer.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0f;
    }

    /// <summary>
    /// Fades the relaxed-mode panel in over 0.25 s. The level num is t/0.25, capped at 1, and
    /// serves as both brightness and alpha. For example, at t = 0.1 s the level is 0.4, so elements
    /// are 40% bright and 40% opaque.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        var result = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        var num = timeOfAnimationRelaxedMode / 0.25f;
        if (num > 1f)
        {
            num = 1f;
        }
        var num2 = num;
        // The method returns true on the first frame after 0.25 s. That frame has already drawn at
        // full level because num was capped.
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            result = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        // The child Image list is fetched again on every call and stored in the shared images
        // field.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var image in images)
        {
            image.color = new Color(num, num, num, num2);
        }
        // Text colours are the target colours scaled by the level. The title uses
        // zavrsniColorNaslov and rows 1–9 use zavrsniKolorText, so at level 1 they reach exactly
        // the given colours.
        var num3 = zavrsniColorNaslov.r * num;
        var num4 = zavrsniColorNaslov.g * num;
        var num5 = zavrsniColorNaslov.b * num;
        var num6 = zavrsniColorNaslov.a * num2;
        textUMeniju[0].color = new Color(num3, num4, num5, num6);
        textUMenijuSkrivenaLokacija[0].color = new Color(num3, num4, num5, num6);
        for (var i = 1; i < 10; i++)
        {
            num3 = zavrsniKolorText.r * num;
            num4 = zavrsniKolorText.g * num;
            num5 = zavrsniKolorText.b * num;
            num6 = zavrsniKolorText.a * num2;
            textUMeniju[i].color = new Color(num3, num4, num5, num6);
            textUMenijuSkrivenaLokacija[i].color = new Color(num3, num4, num5, num6);
        }
        return result;
    }

    /// <summary>
    /// Mirror of the fade-in: the level is 1 − t/0.25, floored at 0. At t = 0.1 s it is 0.6, and
    /// from 0.25 s on everything is transparent black. It returns true once the timer passes 0.25
    /// s.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        var result = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        var num = 1f - timeOfAnimationRelaxedMode / 0.25f;
        if (num < 0f)
        {
            num = 0f;
        }
        var num2 = num;
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            result = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var image in images)
        {
            image.color = new Color(num, num, num, num2);
        }
        var num3 = zavrsniColorNaslov.r * num;
        var num4 = zavrsniColorNaslov.g * num;
        var num5 = zavrsniColorNaslov.b * num;
        var num6 = zavrsniColorNaslov.a * num2;
        textUMeniju[0].color = new Color(num3, num4, num5, num6);
        textUMenijuSkrivenaLokacija[0].color = new Color(num3, num4, num5, num6);
        for (var i = 1; i < 10; i++)
        {
            num3 = zavrsniKolorText.r * num;
            num4 = zavrsniKolorText.g * num;
            num5 = zavrsniKolorText.b * num;
            num6 = zavrsniKolorText.a * num2;
            textUMeniju[i].color = new Color(num3, num4, num5, num6);
            textUMenijuSkrivenaLokacija[i].color = new Color(num3, num4, num5, num6);
        }
        return result;
    }

    /// <summary>
    /// Same filling scheme as AktivirajWatchOut, again needing at least ten strings. This one also
    /// shows the toggle twin and the relaxed-mode image group.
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
        var num = 0;
        while (num < 10)
        {
            textUMeniju[num].text = stringoviRelaxedMode[num];
            textUMenijuSkrivenaLokacija[num].text = stringoviRelaxedMode[num];
            if (num == 0)
            {
                textUMeniju[num].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[num].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[num].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[num].fontSize = fontSizeText;
            }
            num++;
        }
        // Rows 0–4 sit at x 597, and row 5 takes its own x from
        // RELAXED_MODE_PETI_RED_KOORDINATA_X. Rows 6–9 are parked at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(597f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(597f, 200f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(597f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(597f, 60f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(597f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
        // Twin rows use x 10597, with row 5 at 10657. All twin rows are lowered by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597f, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597f, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597f, 60f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597f, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657f, -80f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// Hides every object that AktivirajRelaxedMode activated.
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
    /// Sets every relaxed-mode element and all ten text rows to transparent black. This is the same
    /// end state LevelFadeOutRelaxedMode reaches at level 0.
    /// </summary>
    public void ZatamniRelaxedMode()
    {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var image in images)
        {
            image.color = new Color(0f, 0f, 0f, 0f);
        }
        for (var i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Does nothing until the relaxed-mode script reports submitted. After that, each call copies
    /// the toggle's isOn into currentPlayerTimedRelaxedMode as 1 or 0. It also shows the matching
    /// sprite on the twin toggle, using pattern 1 for on and 0 for off.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate()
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
    /// Rewrites one character of the save file. For index 0 the file is Player1.text under
    /// Application.persistentDataPath. It also sets activePlayerIndex as a side effect.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        var text = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        var text2 = string.Empty;
        var num = 0;
        // Characters 0–36 are copied unchanged. A file shorter than 37 characters makes text[num]
        // throw IndexOutOfRangeException.
        while (num < 37)
        {
            text2 += text[num];
            num++;
        }
        // Position 37 holds the relaxed-mode flag, '1' when currentPlayerTimedRelaxedMode is
        // non-zero and '0' otherwise. The following loop resumes at 38, so the old character is
        // dropped and the length stays the same.
        text2 += currentPlayerTimedRelaxedMode != 0 ? '1' : '0';
        for (var i = 38; i < text.Length; i++)
        {
            text2 += text[i];
        }
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", text2);
    }

    /// <summary>
    /// Starts the empty-click ripple at the cursor, converted to world coordinates by the main
    /// camera. It starts transparent so the first animation frame fades it in.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        var vector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = vector.x;
        klikUPraznoKoordinataY = vector.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        // The twin ripple is placed only while the hidden background is open. It uses the hidden
        // camera so the point matches the view in that panel.
        if (skrivenaPozadinaAktivna)
        {
            klikUPraznoSkriveneLokacije.SetActive(true);
            var vector2 = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoSkriveneLokacijeKoordinataX = vector2.x;
            klikUPraznoSkriveneLokacijeKoordinataY = vector2.y;
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Runs one frame of the ripple, but only while animacijaUTokuKlikUPrazno is set. The level
    /// sin(π·t/T) rises from 0 to 1 at half of UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO and falls back
    /// to 0 at T. At half time the ripple is full size and opaque white.
    /// </summary>
    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            var num = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            // The negative clamp keeps scale and colour from going below zero once t goes past T
            // within a frame.
            if (num < 0f)
            {
                num = 0f;
            }
            var num2 = num;
            var num3 = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (num3 < 0f)
            {
                num3 = 0f;
            }
            // Once the total time is exceeded, both ripples are hidden and the timer is reset. The
            // method returns before drawing, so that frame is not rendered with a clamped zero
            // scale.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0f;
                klikUPrazno.SetActive(false);
                klikUPraznoSkriveneLokacije.SetActive(false);
                return;
            }
            klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
            klikUPrazno.transform.localScale = new Vector3(num3, num3, 1f);
            klikUPrazno.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
            // The twin is updated even when it was not activated. It stays inactive in that case,
            // so nothing is drawn.
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f);
            klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(num3, num3, 1f);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(num, num, num, num2);
        }
    }

    /// <summary>
    /// Stops the ripple at once without resetting its timer.
    /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Counts main-picture items, indices 0 up to
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI − 1, that are sought (flag 1) and not
    /// yet found (flag 0).
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
    {
        var num = 0;
        for (var i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// Same count for the hidden-background items, from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA − 1.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
    {
        var num = 0;
        for (var i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// True when at least one hidden-background item is sought and unfound. This gives the same
    /// answer as TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() &gt; 0, though the loop scans
    /// the whole range.
    /// </summary>
    public bool PostojiSkriveniPredmetUSkrivenojPozadini()
    {
        var result = false;
        for (var i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Resets the hidden-background fade timer and records the portal's current position as the
    /// point the panel opens from.
    /// </summary>
    public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeInSkrivenaPozadina = 0f;
        pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
    }

    /// <summary>
    /// Collapses the hidden camera's viewport to zero size at the portal's position, converted to
    /// 0–1 viewport coordinates. For x, (px + SIRINA_EKRANA/2)/SIRINA_EKRANA maps px = 0 to 0.5.
    /// For y, a py of −576 maps to 0.
    /// </summary>
    public void SkrivenaPozadinaScaleToZero()
    {
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
        var x = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        var y = (pocetnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0f, 0f);
    }

    /// <summary>
    /// Shows the hidden background and sets each of its items visible or hidden. Sought and unfound
    /// items are shown, and sought items already found are hidden.
    /// </summary>
    public void SkrivenaPozadinaAktiviraj(bool cheatOn)
    {
        skrivenaPozadina.SetActive(true);
        okvirSkrivenePozadine.SetActive(true);
        for (var i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }
            // An item that is not sought at all is forced visible here, overriding the branch
            // above. Such items stay in the picture as plain scenery.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            // Without the cheat, the circles are left in whatever state they already had. With it,
            // a circle is shown only on sought, unfound items.
            if (!cheatOn)
            {
                continue;
            }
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

    /// <summary>
    /// Hides the hidden background, its frame, and every hidden-background item and cheat circle
    /// regardless of the cheatOn argument. SkrivenaPozadinaAktiviraj must run again to restore
    /// them.
    /// </summary>
    public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
    {
        skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);
        for (var i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            krugZaVaranje[i].SetActive(false);
        }
    }
}
