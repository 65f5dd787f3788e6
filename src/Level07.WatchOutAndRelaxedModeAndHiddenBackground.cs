/*
 * Runs the in-level overlay dialogs (a "watch out" notice with a bobbing arrow, and a relaxed-mode
 * dialog with an OK button and a mode toggle), a ripple shown when a click lands on nothing, and
 * the counting and showing of items in the hidden background. Almost every visual exists as a
 * pair: one object in the main view and a twin whose position is offset in X and shifted down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so whichever camera is looking sees the same state. Each
 * show/hide/fade method therefore changes both members of every pair together. The two
 * relaxed-mode fades share one timer, timeOfAnimationRelaxedMode, so it must be reset before each
 * fade starts. Item state comes from the two per-player flag arrays, split into a main-picture
 * range and a hidden-background range.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour {
    //.............................WATCH OUT................................

    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
        // Turns on each watch-out object and its hidden-location twin; the text rows are filled
        // and placed below, and the caller sets their colors (for example by fading).
        watchOutPozadina.SetActive(true);
        watchOutPozadinaSkrivenaLokacija.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutOKSkrivenaLokacija.SetActive(true);
        watchOutStrelica.SetActive(true);
        watchOutStrelicaSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        // Exactly ten rows are written, so stringoviZaWatchOut and both text arrays need at least
        // ten entries or this throws; row 0 is the title and gets the title font size, rows 1 to 9
        // get the body size.
        for (int i = 0; i < 10; i++ ) {
            textUMeniju[i].text = stringoviZaWatchOut[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];

            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }

        // Only rows 0 to 4 are placed in the dialog column at x 687; rows 5 to 9 still receive
        // their strings above but are parked at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(687, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(687, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(687, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);
        textUMeniju[4].transform.localPosition = new Vector3(687, -20, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        // The hidden twins use x 10687, which is the main x of 687 plus 10000, and each Y is moved
        // down by the hidden background's offset so the rows line up in the hidden view.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }

    /// <summary>
    /// Hides the same eight objects that AktivirajWatchOut showed; texts, font sizes and positions
    /// are left as they are for the next activation.
    /// </summary>
    public void DeaktivirajWatchOut() {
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
    /// Makes the dialog invisible without deactivating it by setting every color, alpha included,
    /// to zero; slikaZaMenijeULevelu is not recolored here.
    /// </summary>
    public void ZatamniWatchOut() {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        for (int i = 0; i < 10; i++ ) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Called once per frame; timeOfAnimationStrelica keeps growing and is not reset here, so the
    /// bob simply continues. The arrow moves 20 units up and down around
    /// WATCH_OUT_STRELICA_KOORDINATA_Y at 10 rad/s, a period of about 0.63 s.
    /// </summary>
    public void AnimirajStrelicuWatchOut() {
        timeOfAnimationStrelica += Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = 697;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationStrelica);

        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
        // The twin arrow gets the same motion, moved right by the hidden camera's X position and
        // down by the hidden background's Y offset.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    }

    //.............................RELAXED MODE................................

    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat) {
        // A hit on either copy of OK switches both copies to the highlighted sprite
        // (mustraRelaxedModeOK[1]) and returns true; a miss changes nothing, so the caller must
        // call MouseNotOverRelaxedMode to restore the normal sprite.
        bool imanovi = false;

        if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;

            imanovi = true;
        }

        return imanovi;
    }

    /// <summary>
    /// Puts both OK copies back to the normal sprite, mustraRelaxedModeOK[0], whichever one was
    /// hovered.
    /// </summary>
    public void MouseNotOverRelaxedMode() {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when the clicked object is either copy of the OK button, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat){
        int rezultat = 0;

        if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat) {
            rezultat = 1;
        }

        return rezultat;
    }

    /// <summary>
    /// Both LevelFadeInRelaxedMode and LevelFadeOutRelaxedMode add to this timer. If it is not
    /// reset between them, a fade-out started right after a finished fade-in sees a time past 0.25
    /// s and ends on its first frame.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero() {
        timeOfAnimationRelaxedMode = 0;
    }

    /// <summary>
    /// Called each frame until it returns true, and fades the dialog in over 0.25 s. The same
    /// factor scales the RGB and the alpha, so the sprites brighten from black while they become
    /// opaque.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaGotova = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        // Example: at 0.1 s alfa is 0.1 / 0.25 = 0.4, so each sprite gets color (0.4, 0.4, 0.4,
        // 0.4).
        float alfa = timeOfAnimationRelaxedMode / 0.25f;
        if(alfa > 1) { //ostaje 1 na izlazu, jer moze da se desi u poslednjem frejmu da alfa vrednost bude veca od 1 (ali zanemarljivo veca)(npr. 1.001), u kom slucaju prelaz svetla nije top
            alfa = 1;
        }
        float kat = alfa;

        // The finishing frame has t above 0.25, so alfa has already been clamped to 1 above, and
        // the frame that returns true draws everything at full color.
        if(timeOfAnimationRelaxedMode > 0.25f) {
            animacijaGotova = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);

        // The UI Image children are fetched again on each call and stored in the images field, so
        // children added while the dialog is open are included.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image img in images) {
            img.color = new Color(alfa, alfa, alfa, kat);
        }
        
        //BOJE LOZOVA KOJI SU U MENIJIMA
        float r = zavrsniColorNaslov.r * alfa;
        float g = zavrsniColorNaslov.g * alfa;
        float b = zavrsniColorNaslov.b * alfa;
        float a = zavrsniColorNaslov.a * kat;
        // The title reaches its target color in step with the sprites: with zavrsniColorNaslov (1,
        // 0.5, 0, 1) at alfa 0.4 it gets (0.4, 0.2, 0, 0.4).
        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        // Rows 1 to 9 all fade toward the same body color; the values do not depend on i, so every
        // row gets the same color each frame.
        for (int i = 1; i < 10; i++) {
            r = zavrsniKolorText.r * alfa;
            g = zavrsniKolorText.g * alfa;
            b = zavrsniKolorText.b * alfa;
            a = zavrsniKolorText.a * kat;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }

        return animacijaGotova;
    }

    /// <summary>
    /// The mirror of the fade-in, expecting the shared timer to have just been reset: alfa = 1 - t
    /// / 0.25, clamped at 0, so at 0.1 s it is 0.6 and it reaches 0 at 0.25 s.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool animacijaGotova = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;

        float alfa = 1 - timeOfAnimationRelaxedMode / 0.25f;
        if(alfa < 0) {
            alfa = 0;
        }
        float kat = alfa;

        // As with the fade-in, true is returned only once t is past 0.25, when alfa has been
        // clamped to 0 and everything is fully transparent.
        if(timeOfAnimationRelaxedMode > 0.25f) {
            animacijaGotova = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image img in images) {
            img.color = new Color(alfa, alfa, alfa, kat);
        }

        //BOJE LOZOVA KOJI SU U MENIJIMA
        float r = zavrsniColorNaslov.r * alfa;
        float g = zavrsniColorNaslov.g * alfa;
        float b = zavrsniColorNaslov.b * alfa;
        float a = zavrsniColorNaslov.a * kat;
        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++) {
            r = zavrsniKolorText.r * alfa;
            g = zavrsniKolorText.g * alfa;
            b = zavrsniKolorText.b * alfa;
            a = zavrsniKolorText.a * kat;
            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }

        return animacijaGotova;
    }

    /// <summary>
    /// Unlike the watch-out dialog this also turns on the UI object slikaZaLevelTimedRelaxedMode
    /// and the toggle sprite; only the hidden-location copy of the toggle is a sprite handled in
    /// this file.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
        relaxedModePozadina.SetActive(true);
        relaxedModePozadinaSkrivenaLokacija.SetActive(true);
        relaxedModeOK.SetActive(true);
        relaxedModeOKSkrivenaLokacija.SetActive(true);
        relaxedModeToggleSkrivenaLokacija.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        // Needs at least ten strings and ten text slots in each array; row 0 gets the title font
        // size, the rest the body size.
        for (int i = 0; i < 10; i++ ) {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];

            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }

        // Rows 0 to 4 share x 597 and row 5 uses its own X constant; rows 6 to 9 are parked at the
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

        // The hidden twins sit at 10597, that is 597 plus 10000, each Y lowered by the hidden
        // background offset; row 5's twin uses the fixed x 10657.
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
    /// Hides every object AktivirajRelaxedMode turned on, including the UI image and the hidden
    /// toggle sprite.
    /// </summary>
    public void DeaktivirajRelaxedMode() {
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
    /// Sets all relaxed-mode colors to fully transparent black, the state from which
    /// LevelFadeInRelaxedMode starts.
    /// </summary>
    public void ZatamniRelaxedMode() {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image img in images) {
            img.color = new Color(0, 0, 0, 0);
        }

        //BOJE LOZOVA KOJI SU U MENIJIMA
        for (int i = 0; i < 10; i++) {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Does nothing until levelTimedRelaxedModeScript reports submitted. After that, each call
    /// copies the Toggle's isOn into currentPlayerTimedRelaxedMode (1 for on, 0 for off) and shows
    /// the matching sprite on the hidden-location toggle.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate() {
        if (levelTimedRelaxedModeScript.submitted) {
            if (levelTimedRelaxedModeToggle.isOn) {
                currentPlayerTimedRelaxedMode = 1;
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
            }
            else {
                currentPlayerTimedRelaxedMode = 0;
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
            }
        }
    }

    /// <summary>
    /// Also stores index in activePlayerIndex as a side effect. The file name is built from index +
    /// 1, so index 0 reads and writes Player1.text in persistentDataPath.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        // Read and write errors are not caught here and reach the caller.
        string temp = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        string newTemp = string.Empty;
        // Copies characters 0 to 36 unchanged, so the file needs at least 37 characters or the
        // indexing throws.
        for (int i = 0; i < 37; i++) {
            newTemp += temp[i];
        }

        // The character at position 37 is replaced by the mode digit; with a file of exactly 37
        // characters it is appended instead, and the file grows to 38.
        if (currentPlayerTimedRelaxedMode == 0) {
            newTemp += '0';
        }
        else {
            newTemp += '1';
        }

        // Copies the rest from position 38 on, so the old character at 37 is dropped and
        // everything after it keeps its place.
        for (int i = 38; i < temp.Length; i++) {
            newTemp += temp[i];
        }

        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", newTemp);
    }
       
    //.............................ANIMACIJA KLIKA U PRAZNO................................

    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno() {
        // Starts a new ripple: the timer is reset and the in-progress flag is set, which
        // AnimirajKlikUPrazno checks each frame.
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;

        klikUPrazno.SetActive(true);
        // The mouse position is turned into world coordinates by the main camera and stored, so
        // later frames keep the ripple at the click point even if the mouse moves.
        Vector3 kli = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = kli.x;
        klikUPraznoKoordinataY = kli.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        // Starts fully transparent, so nothing shows until the first animation frame sets a color.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);

        // The twin is activated and placed only while the hidden background is showing, using the
        // hidden camera's own screen-to-world conversion so it lands under the cursor in that
        // view.
        if(skrivenaPozadinaAktivna){
            klikUPraznoSkriveneLokacije.SetActive(true);
            Vector3 kreki = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoSkriveneLokacijeKoordinataX = kreki.x;
            klikUPraznoSkriveneLokacijeKoordinataY = kreki.y;
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

    }

    public void AnimirajKlikUPrazno() {
        
        if (animacijaUTokuKlikUPrazno) { 
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // alfa = sin(pi * t / T) rises from 0 to 1 at half the duration and falls back to 0 at
            // T. With T = 0.5 and t = 0.125 it is sin(pi/4), about 0.71; the clamp stops a
            // negative value just past T.
            float alfa = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alfa < 0) {
                alfa = 0;
            }
            float kat = alfa;

            // The same value drives the scale, so the ripple grows and shrinks together with its
            // brightness.
            float sinus = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (sinus < 0) {
                sinus = 0;
            }

            // Once the full duration has passed, the flag and timer are cleared and both copies
            // are hidden, so later calls do nothing until
            // PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno runs again.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO) {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;
                klikUPrazno.SetActive(false);
                klikUPraznoSkriveneLokacije.SetActive(false);
            }
            else {

                // Position is applied again on every frame together with scale and color.
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                klikUPrazno.transform.localScale = new Vector3(sinus, sinus, 1);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);

                //SKRIVENA PREDMET LOKACIJA NE SEME BITI AKTIVNA NI U JEDNOM FRAME-U DOK SE ANIMIRA KLIK U PRAZNO. POZICIONIRANJE SA UDALJENOSCU 10000 MORA BITI IZVRSENO PRE RENDEROVANJA PREDMETA...
                klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
                klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(sinus, sinus, 1);
                klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, kat);
            }
        }
    }

    /// <summary>
    /// Stops the ripple at once and hides both copies; the timer is left as it is, since a new
    /// start resets it.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno() {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Counts items in the main-picture range (0 up to
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) that are being searched for (flag 1)
    /// and not yet found (flag 0).
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini() {
        int broj = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                ++broj;
            }
        }
        return broj;
    }

    /// <summary>
    /// Same count for the hidden-background range, which starts where the main-picture range ends
    /// and runs to UKUPAN_BROJ_PREDMETA.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() {
        int broj = 0;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                ++broj;
            }
        }
        return broj;
    }

    /// <summary>
    /// Returns true exactly when the hidden-background count would be above zero; the loop does not
    /// stop at the first match.
    /// </summary>
    public bool PostojiSkriveniPredmetUSkrivenojPozadini() {
        bool rez = false;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                rez = true;
            }
        }

        return rez;
    }

    /// <summary>
    /// Resets the hidden background's fade-in timer and records the portal's current position as
    /// the start point of that animation.
    /// </summary>
    public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero() {
        timeOfAnimationFadeInSkrivenaPozadina = 0;
        pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
    }

    public void SkrivenaPozadinaScaleToZero() {
        //Prilikom animiranja portala, kao i kod animacije klika u prazno, skrivena pozadina mora biti udaljena  10000 po x koordinati, da bi se tek nakon animacije izvrsilo aktiviranje skrivene pozadine preko funkcije SetTimeOfAnimationFadeInToZero, tj. da bi na LevelFadeIn bila aktivirana na ispravnim koordinatama (skrivena pozadina se na LevelFadeIn uopste i ne aktivira)
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);

        // The camera rect is in viewport units (0 to 1). X = (start X + half the width) / width,
        // so a portal at x 0 maps to 0.5, the middle of the screen; for example, with a width of
        // 2048 and a start X of -512 the result is 512 / 2048 = 0.25. Y adds 576 before dividing
        // by the screen height, and the zero width and height collapse the view to a point.
        float centarSveSirine = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float centarSveVisine = (pocetnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(centarSveSirine, centarSveVisine, 0, 0);
    }

    /// <summary>
    /// Goes through the hidden-background items only. Items searched for and not yet found are
    /// shown and the rest are hidden.
    /// </summary>
    public void SkrivenaPozadinaAktiviraj(bool cheatOn) {
        skrivenaPozadina.SetActive(true);
        okvirSkrivenePozadine.SetActive(true);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                predmeti[i].SetActive(true);
            }
            else {
                predmeti[i].SetActive(false);
            }

            // This overrides the choice just made for items that are not searched for and turns
            // them back on, so the only items left hidden are those searched for and already
            // found.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0) {
                predmeti[i].SetActive(true);
            }

            // Cheat circles are set only when cheatOn is true, appearing just on unfound searched
            // items; with cheatOn false they keep whatever state they had.
            if (cheatOn) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                    krugZaVaranje[i].SetActive(true);
                }
                else {
                    krugZaVaranje[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Hides the background, its frame, every item in the hidden range and all of their cheat
    /// circles, the same whatever cheatOn is.
    /// </summary>
    public void SkrivenaPozadinaDeaktiviraj(bool cheatOn) {
        skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {
            predmeti[i].SetActive(false);
            krugZaVaranje[i].SetActive(false);
        }
    }
}
