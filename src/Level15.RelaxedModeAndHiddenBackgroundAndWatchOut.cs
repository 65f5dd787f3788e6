/*
 * Drives three in-level overlays of a partial Level15 MonoBehaviour: the Relaxed Mode panel, the
 * Watch Out panel with its bobbing arrow, and the hidden background that opens from a portal, plus
 * a short pulse drawn where the player clicks on nothing. Almost every visual object is paired
 * with a second copy whose name ends in SkrivenaLokacija, and each method updates both copies
 * together so the two views stay in step. The timed effects are per-frame steps: a setup or reset
 * call zeroes a shared timer, then the caller runs the matching animate method every frame, and
 * the fades return true when done. Panel text uses the same ten shared textUMeniju slots, so
 * whichever Activate method ran last owns their contents and layout. The Relaxed Mode flag can
 * also be written back into the active player's save file at a fixed character position.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level15 : MonoBehaviour {

    //Vraca true ukoliko je miš iznad dugmeta OK iz Relaxed Moda.
    public bool MouseOverRelaxedMode(GameObject hitObject)
    {
        // A hit on either copy of the OK button counts, and both copies switch to the hover
        // sprite, so the main and hidden views always show the same button state.
        bool mouseOverDugmeOK = false;
        if(hitObject == relaxedModeOK || hitObject == relaxedModeOKSkrivenaLokacija)
        {
            // Slot 1 of mustraRelaxedModeOK holds the hover look and slot 0 the normal look;
            // MouseNotOverRelaxedMode restores slot 0.
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverDugmeOK = true;
        }
        return mouseOverDugmeOK;
    }

    //Postavlja Sprite dugmeta iz Relaxed Moda na standardnu vrednost.
    public void MouseNotOverRelaxedMode()
    {
        // Called when the pointer is not over the button; it resets both copies whatever their
        // current sprite is, so it is harmless to call every frame.
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
        relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    //Vraca 1 ukoliko je pritisnut Relaxed Mode, 0 u suprotnom.
    public int PritisnutoDugmeRelaxedMode(GameObject hitObject)
    {
        // Same hit test as MouseOverRelaxedMode, but with no sprite change and an int result: 1
        // for a press on either OK copy, 0 for anything else, including null.
        int pritisnutoDugmeK = 0;
        if (hitObject == relaxedModeOK || hitObject == relaxedModeOKSkrivenaLokacija)
        {
            pritisnutoDugmeK = 1;
        }
        return pritisnutoDugmeK;
    }

    /// <summary>
    /// Must be called before each LevelFadeInRelaxedMode or LevelFadeOutRelaxedMode run, because
    /// both fades accumulate into this one timer and would otherwise start part-way through or
    /// finish at once.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        timeOfAnimationRelaxedMode = 0.0f;
    }

    //Vraca true kada završi animirana fade-in pojava, false u suprotnom.
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animationFinishedRelaxedMode = false;
        // Each call advances the fade by one frame's time, so the fade lasts 0.25 seconds whatever
        // the frame rate.
        timeOfAnimationRelaxedMode += Time.deltaTime;
        float a;
        // Linear ramp clamped to 1: after 0.1 s of accumulated time a = 0.4; after 0.3 s a would
        // be 1.2 and is clamped to 1.
        a = timeOfAnimationRelaxedMode / 0.25f;
        if (a > 1)
        {
            a = 1.0f;
        }
        float alpha;
        alpha = a;
        // The test is strictly greater than, so a frame that lands exactly on 0.25 draws full
        // colour but still returns false; true comes on the first frame after.
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            animationFinishedRelaxedMode = true;
        }
        // RGB is scaled by a as well as alpha, so the panel comes up from transparent black rather
        // than only fading its opacity.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        // GetComponentsInChildren skips inactive objects by default, so only the Image components
        // active at this moment, on the object itself and its children, get the fade colour.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image children in images)
        {
            children.color = new Color(a, a, a, alpha);
        }
        float r;     //red value
        float g;		//green value
        float b;		//blue value
        float al;		//alpha value
        // Slot 0 is the title and gets zavrsniColorNaslov; the loop below gives slots 1 to 9
        // zavrsniKolorText. Each channel is multiplied by the ramp, so at a = 0.5 a title colour
        // of (1, 0.8, 0, 1) is drawn as (0.5, 0.4, 0, 0.5).
        r = zavrsniColorNaslov.r * a;
        g = zavrsniColorNaslov.g * a;
        b = zavrsniColorNaslov.b * a;
        al = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, al);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, al);
        // Exactly ten text slots are assumed in both arrays; fewer would throw at index 9.
        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * a;
            g = zavrsniKolorText.g * a;
            b = zavrsniKolorText.b * a;
            al = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, al);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, al);
        }
        return animationFinishedRelaxedMode;
    }

    //Vraca true kada završi animirana fade-out pojava, false u suprotnom.
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animationFinishedRelaxedMode = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        float a;
        // Mirror of the fade-in ramp: after 0.1 s a = 0.6, and from 0.25 s onward it is clamped to
        // 0, so the last frame leaves everything fully transparent.
        a = 1.0f - timeOfAnimationRelaxedMode / 0.25f;
        if (a < 0)
        {
            a = 0.0f;
        }
        float alpha;
        alpha = a;
        // The panel objects stay active after this returns true; DeaktivirajRelaxedMode has to be
        // called separately to switch them off.
        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            animationFinishedRelaxedMode = true;
        }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(a, a, a, alpha);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image children in images)
        {
            children.color = new Color(a, a, a, alpha);
        }
        float r;     //red value
        float g;		//green value
        float b;		//blue value
        float al;		//alpha value
        // Same colour scaling as the fade-in, so the text darkens toward black while it loses
        // opacity.
        r = zavrsniColorNaslov.r * a;
        g = zavrsniColorNaslov.g * a;
        b = zavrsniColorNaslov.b * a;
        al = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(r, g, b, al);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, al);
        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * a;
            g = zavrsniKolorText.g * a;
            b = zavrsniKolorText.b * a;
            al = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(r, g, b, al);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, al);
        }
        return animationFinishedRelaxedMode;
    }

    //Aktivira Relaxed Mode.
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        // Switches on both copies of the background, the OK button, the hidden-location toggle,
        // the timed-mode image and the shared menu backdrop; colours are left untouched, so
        // ZatamniRelaxedMode is what makes them start invisible for a fade-in.
        relaxedModePozadina.SetActive(true);
        relaxedModePozadinaSkrivenaLokacija.SetActive(true);
        relaxedModeOK.SetActive(true);
        relaxedModeOKSkrivenaLokacija.SetActive(true);
        relaxedModeToggleSkrivenaLokacija.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
        // stringoviRelaxedMode must have at least ten entries. Index 0 is the title and uses
        // fontSizeNaslov; indices 1 to 9 use fontSizeText.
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
        // Only slots 0 to 5 carry Relaxed Mode text positions; slots 6 to 9 are parked at the
        // local origin, so strings given for them are drawn there.
        textUMeniju[0].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(597.0f, 200.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(597.0f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(597.0f, 60.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(597.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        // The hidden-location copies use their own x values and subtract
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE from each main-copy y, keeping the same row spacing
        // as the main panel.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597.0f, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597.0f, 200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597.0f, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597.0f, 60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597.0f, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657.0f, -80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    //Deaktivira Relaxed Mode.
    public void DeaktivirajRelaxedMode()
    {
        // Turns off the same eight objects that AktivirajRelaxedMode turned on; the text slots are
        // left with their last text and colour.
        relaxedModePozadina.SetActive(false);
        relaxedModePozadinaSkrivenaLokacija.SetActive(false);
        relaxedModeOK.SetActive(false);
        relaxedModeOKSkrivenaLokacija.SetActive(false);
        relaxedModeToggleSkrivenaLokacija.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    //Zatamnjuje Relaxed Mode.
    public void ZatamniRelaxedMode()
    {
        // Sets everything to transparent black, the same state the fade-in ramp starts from, so
        // calling this before the first fade frame avoids a one-frame flash at full colour.
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        // As in the fades, only Image components that are active at call time are darkened.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image children in images)
        {
            children.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    //Azurira vrednost currentPlayerTimedRelaxedMode.
    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // The flag is only taken from the toggle once the timed-mode script reports submitted;
        // until then currentPlayerTimedRelaxedMode keeps its previous value.
        if (levelTimedRelaxedModeScript.submitted)
        {
            if (levelTimedRelaxedModeToggle.isOn)
            {
                currentPlayerTimedRelaxedMode = 1;
                // The hidden-location toggle is a sprite, not a UI toggle, so its on or off look
                // is copied from the real toggle using slot 1 for on and slot 0 for off.
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
            }
            else
            {
                currentPlayerTimedRelaxedMode = 0;
                relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
            }
        }
    }

    //Menja upisanu vrednost za Timed Relaxed Mode vrednost u file-u za aktivnog igraca.
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        // Writes currentPlayerTimedRelaxedMode as it stands now, so
        // CurrentPlayerTimedRelaxedModeUpdate should run first if the toggle was just submitted.
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string loadedFile;
        // Player numbers in the file name start at 1: index 0 reads Player1.text in the persistent
        // data folder. A missing file makes ReadAllText throw, and nothing here catches it.
        loadedFile = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        string upisFajla;
        upisFajla = string.Empty;
        // Characters 0 to 36 are copied unchanged, so the file needs at least 37 characters or the
        // indexing throws.
        for (int i = 0; i < 37; i++)
        {
            upisFajla = upisFajla + loadedFile[i];
        }
        // Character 37 is the Relaxed Mode flag: it becomes '0' when the flag is 0 and '1' for any
        // other value.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            upisFajla = upisFajla + '0';
        }
        else
        {
            upisFajla = upisFajla + '1';
        }
        // Everything after position 37 is copied unchanged. With a file of exactly 37 characters
        // this loop does nothing and the flag is appended, so the file grows by one character.
        for (int i = 38; i < loadedFile.Length; i++)
        {
            upisFajla = upisFajla + loadedFile[i];
        }
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", upisFajla);
    }

    //Postavlja pocetne vrednosti za animaciju klika u prazno.
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        // Restarts the pulse from time zero even if a previous pulse is still running, so a fast
        // second click simply moves it.
        timeOfAnimationKlikUPrazno = 0.0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        Vector3 klikUPraznoKoordinate;
        // The click point is taken from the main camera, and only x and y are kept; z is forced to
        // 0 when the object is placed.
        klikUPraznoKoordinate = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = klikUPraznoKoordinate.x;
        klikUPraznoKoordinataY = klikUPraznoKoordinate.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
        // The pulse starts fully transparent, matching sin(0) = 0 in AnimirajKlikUPrazno, so it
        // does not flash before the first animated frame.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        // The hidden-view copy is only switched on and repositioned while the hidden background is
        // showing, and it is mapped through that view's own camera so it lands under the pointer
        // there too.
        if (skrivenaPozadinaAktivna)
        {
            klikUPraznoSkriveneLokacije.SetActive(true);
            Vector3 klikUPraznoSkriveneLokacijeKoordinate;
            klikUPraznoSkriveneLokacijeKoordinate = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoSkriveneLokacijeKoordinataX = klikUPraznoSkriveneLokacijeKoordinate.x;
            klikUPraznoSkriveneLokacijeKoordinataY = klikUPraznoSkriveneLokacijeKoordinate.y;
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
    }

    //Animira klik u prazno.
    public void AnimirajKlikUPrazno()
    {
        // Does nothing unless PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno has started a pulse,
        // so it can be called every frame.
        if (animacijaUTokuKlikUPrazno == true)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            // Half a sine wave over the total time: it rises from 0 to 1 at the midpoint and falls
            // back to 0. With a total of 0.5 s, t = 0.25 gives 1 and t = 0.125 gives about 0.71.
            float alphaValueKlikUPrazno = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alphaValueKlikUPrazno < 0.0f)
            {
                alphaValueKlikUPrazno = 0.0f;
            }
            // Scale follows the same curve as alpha, so the pulse grows and fades in, then shrinks
            // and fades out together.
            float scaleKlikUPrazno = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (scaleKlikUPrazno < 0.0f)
            {
                scaleKlikUPrazno = 0.0f;
            }
            // Past the total time the sine would turn negative; the animation ends here instead,
            // resets its timer and hides both copies.
            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0.0f;
                klikUPrazno.SetActive(false);
                klikUPraznoSkriveneLokacije.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
                klikUPrazno.transform.localScale = new Vector3(scaleKlikUPrazno, scaleKlikUPrazno, 1.0f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alphaValueKlikUPrazno, alphaValueKlikUPrazno, alphaValueKlikUPrazno, alphaValueKlikUPrazno);
                // The hidden-view copy is updated every frame even when it was not activated at
                // setup; it stays inactive and invisible then, with the coordinates from its last
                // activation.
                klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0.0f);
                klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(scaleKlikUPrazno, scaleKlikUPrazno, 1.0f);
                klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(alphaValueKlikUPrazno, alphaValueKlikUPrazno, alphaValueKlikUPrazno, alphaValueKlikUPrazno);
            }
        }
    }

    //Nasilno okoncava animaciju klika u prazno.
    public void NasilnoOkoncajKlikUPrazno()
    {
        // Stops the pulse at once without resetting its timer or scale; the next setup call resets
        // the timer.
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    //Vraca trenutni broj skrivenih predmeta u glavnoj pozadini.
    public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
    {
        int trenutniBrojSkrivenih = 0;
        // Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are items in the main
        // picture. An item counts when its sought flag is 1 and its found flag is 0: sought
        // {1,1,0} with found {0,1,0} gives 1.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                trenutniBrojSkrivenih++;
            }
        }
        return trenutniBrojSkrivenih;
    }

    //Vraca trenutni broj skrivenih predmeta u skrivenoj pozadini.
    public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
    {
        int trenutniBrojSkrivenih = 0;
        // Items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
        // UKUPAN_BROJ_PREDMETA belong to the hidden background; the test is the same as for the
        // main picture.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                trenutniBrojSkrivenih++;
            }
        }
        return trenutniBrojSkrivenih;
    }

    //Vraca true ako postoji skriveni predmet u skrivenoj pozadini, false u suprotnom.
    public bool PostojiSkriveniPredmetUSkrivenojPozadini()
    {
        bool imaSkriven = false;
        // Same range and test as the count above; the loop does not stop early, and the result is
        // true if any hidden-background item is still sought and unfound.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                imaSkriven = true;
            }
        }
        return imaSkriven;
    }

    //Setuje vreme animacije fade in efekta skrivene pozadine.
    public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
    {
        // Besides resetting the timer, this fixes the hidden background's starting point at
        // wherever the portal is right now, so the portal position must be current before the
        // call.
        timeOfAnimationFadeInSkrivenaPozadina = 0.0f;
        pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
    }

    //Vraca scale za skrivenu pozadinu na nulu.
    public void SkrivenaPozadinaScaleToZero()
    {
        // The hidden-background camera is moved back to its fixed x and a z of -10, then its
        // viewport is collapsed to zero size at the portal's start point.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
        // Centre-origin coordinates are mapped to the 0 to 1 viewport range: a start x of 0 gives
        // 0.5, and a start x of minus half the screen width gives 0.
        float pozicijaZaKameru = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        // The same mapping for y, but with 576 added rather than half of VISINA_EKRANA; a start y
        // of -576 gives 0.
        float pozicijaZaKameruY = (pocetnaPozicijaYSkrivenePozadine + 576.0f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(pozicijaZaKameru, pozicijaZaKameruY, 0.0f, 0.0f);
    }

    //Aktivira skrivenu pozadinu.
    public void SkrivenaPozadinaAktiviraj(bool cheatOn)
    {
        skrivenaPozadina.SetActive(true);
        okvirSkrivenePozadine.SetActive(true);
        // Only the hidden-background item range is touched here. Together with the check below,
        // the net rule is that an item stays inactive only when it is sought and already found;
        // unfound sought items and items that are not sought are both shown.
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
            // Cheat circles are updated only when cheatOn is true: one for each sought, unfound
            // item. With cheatOn false they keep whatever state they had.
            if (cheatOn)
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

    //Deaktivira skrivenu pozadinu.
    public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
    {
        skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);
        // Unlike the activate method, every hidden-background item and cheat circle is switched
        // off here whatever its flags, and whatever cheatOn is.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            krugZaVaranje[i].SetActive(false);
        }
    }

    //Aktivira fiksno Watch Out duže.
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        // Like AktivirajRelaxedMode but with the Watch Out background, button and arrow. It uses
        // the same ten text slots and menu backdrop, so a panel activated afterwards overwrites
        // this text and layout.
        watchOutPozadina.SetActive(true);
        watchOutPozadinaSkrivenaLokacija.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutOKSkrivenaLokacija.SetActive(true);
        watchOutStrelica.SetActive(true);
        watchOutStrelicaSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
        // stringoviZaWatchOut must have at least ten entries; slot 0 is the title size and slots 1
        // to 9 the body size.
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
        // Only slots 0 to 4 have Watch Out positions; slots 5 to 9 go to the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(687.0f, -20.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        // Each hidden-location row uses its own x and subtracts
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE from the main row's y, the same scheme as the
        // Relaxed Mode panel.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687.0f, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687.0f, -20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    //Deaktivira fiksno Watch Out duze.
    public void DeaktivirajWatchOut()
    {
        // Also switches off the shared menu backdrop that AktivirajRelaxedMode uses, so it should
        // not be called while the Relaxed Mode panel is meant to stay visible.
        watchOutPozadina.SetActive(false);
        watchOutPozadinaSkrivenaLokacija.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutOKSkrivenaLokacija.SetActive(false);
        watchOutStrelica.SetActive(false);
        watchOutStrelicaSkrivenaLokacija.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    //Zatamnjuje fiksno Watch Out Duže.
    public void ZatamniWatchOut()
    {
        // Sets the Watch Out sprites and all ten text slots to transparent black; unlike
        // ZatamniRelaxedMode there are no Image children to clear.
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    //Animira strelicu Watch Out duze.
    public void AnimirajStrelicuWatchOut()
    {
        // timeOfAnimationStrelica only ever grows here; nothing in this method resets it, so the
        // bobbing keeps its phase across calls.
        timeOfAnimationStrelica += Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = 697.0f;
        // The arrow bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y, and sin(10t)
        // repeats every 2π/10, about 0.63 s.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20.0f * Mathf.Sin(10.0f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
        // The hidden-location arrow follows the same motion, shifted right by the
        // hidden-background camera's x and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
    }
}
