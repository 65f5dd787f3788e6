/*
 * Shows, fades and hides a level's "watch out" and "relaxed mode" pop-ups, stores the player's
 * relaxed-mode choice in a save file, animates a ripple where the player clicks empty space, and
 * opens or closes the hidden background with its items. Every visible element has a
 * "SkrivenaLokacija" twin that is updated in the same call: the same element placed for the
 * inner-scene camera at a larger X and at Y minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The fade
 * and click animations are frame-driven: a setup method resets a timer, and a per-frame method
 * adds Time.deltaTime and reports or ends completion. The item counts and hidden-background
 * activation share the per-player sought/found arrays, where the index range splits main-picture
 * items from hidden-background ones.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class Level08 : MonoBehaviour {

    /// <summary>
    /// Fills and lays out the ten shared menu text slots for the watch-out panel.
    /// stringoviZaWatchOut needs at least ten entries and both text arrays at least ten elements,
    /// or indexing throws. Slot 0 is the title and gets fontSizeNaslov; slots 1 to 9 get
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
        // Text is written to all ten slots, including the unused ones, so nothing left over from
        // an earlier panel stays in them.
        for(int i = 0; i < 10; i++){
            textUMeniju[i].text = stringoviZaWatchOut[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
            if(i == 0){
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else{
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }
        // Only slots 0 to 4 are placed in the panel column at X 687. Slots 5 to 9 go to the origin
        // and are expected to hold empty strings for this panel.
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
        // The twin copies use X 10687, which is 10000 more than the main column, and the same row
        // Y values lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so the inner-scene camera sees
        // the same layout.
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
    /// Turns off both copies of the panel, OK button, arrow and menu backdrop. Text colours and
    /// positions are left as set, so the next Aktiviraj call must refill them.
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
    /// Sets every watch-out sprite and all ten texts to (0,0,0,0), fully transparent black. The
    /// objects stay active but cannot be seen. The menu backdrop slikaZaMenijeULevelu is not
    /// changed here.
    /// </summary>
    public void ZatamniWatchOut()
    {
    	watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	for(int i = 0; i < 10; i++){
    		textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
    	}
    }

    /// <summary>
    /// Called once per frame to bob the arrow. timeOfAnimationStrelica is never reset in this
    /// method, so the motion continues from where it stopped.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
    	timeOfAnimationStrelica += Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = 697f;
        // The Y swings ±20 units around WATCH_OUT_STRELICA_KOORDINATA_Y. With an angular rate of
        // 10 the period is 2π/10 ≈ 0.63 s; for example, at t = 0.157 s, sin(1.57) ≈ 1, so the
        // arrow is 20 units up.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin(10f * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
        // The twin arrow takes the camera X offset and the hidden-background Y offset, so both
        // arrows move together.
        watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
    }

    /// <summary>
    /// Hover check for the relaxed-mode OK button. A hit on either copy swaps both to the
    /// highlighted sprite mustraRelaxedModeOK[1] and returns true. Otherwise it returns false and
    /// leaves the sprites unchanged; MouseNotOverRelaxedMode restores sprite [0].
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
    	bool calledFade = false;
        if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            calledFade = true;
        }
        return calledFade;
    }

    public void MouseNotOverRelaxedMode()
    {
    	relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    	relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }  

    /// <summary>
    /// Returns 1 when the clicked object is either copy of the OK button and 0 otherwise, so the
    /// caller can add other buttons as other codes.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
    	int result = 0;
        if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
        {
        	result = 1;
        }
        return result;
    }  

    /// <summary>
    /// Must be called before each LevelFadeInRelaxedMode or LevelFadeOutRelaxedMode run. Both
    /// methods add to this one timer, and a value left from the previous fade would make the next
    /// one finish at once.
    /// </summary>
    public void SetTimeOfAnimationRelaxedModeToZero()
    {
    	timeOfAnimationRelaxedMode = 0f;
    }  

    /// <summary>
    /// Per-frame fade-in over 0.25 s that returns true once the timer passes 0.25.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool tmp = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // x is the fade progress, clamped to 1. For example, at 0.1 s x = 0.4, so sprites get
        // (0.4,0.4,0.4,0.4): they brighten from black and turn opaque together.
        float x = timeOfAnimationRelaxedMode / 0.25f; 
        if(x > 1f){ x = 1f;}
        float y = x;
        if(timeOfAnimationRelaxedMode > 0.25f){ tmp = true; }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
    	relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        // The child images are fetched again on every frame, so images added under
        // slikaZaLevelTimedRelaxedMode while the fade runs are included.
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var img in images)
        {
            img.color = new Color(x, x, x, y);
        }  
        // Texts fade toward the given target colours, not to white. Each channel is scaled by x;
        // for example, a title colour of (1,0.5,0,1) at x = 0.4 becomes (0.4,0.2,0,0.4).
        float newR = zavrsniColorNaslov.r * x;
        float newG = zavrsniColorNaslov.g * x;
        float newB = zavrsniColorNaslov.b * x;
        float newA = zavrsniColorNaslov.a * y;
        textUMeniju[0].color = new Color(newR, newG, newB, newA);
        textUMenijuSkrivenaLokacija[0].color = new Color(newR, newG, newB, newA);
        // Slots 1 to 9 all share zavrsniKolorText, while slot 0 alone uses the title colour.
        for(int i = 1; i < 10; i++)
        {
        	newR = zavrsniKolorText.r * x;
        	newG = zavrsniKolorText.g * x;
            newB = zavrsniKolorText.b * x;
            newA = zavrsniKolorText.a * y;
            textUMeniju[i].color = new Color(newR, newG, newB, newA);
            textUMenijuSkrivenaLokacija[i].color = new Color(newR, newG, newB, newA);
        }
        return tmp;
    }

    /// <summary>
    /// Mirror of the fade-in: the same elements and the same 0.25 s length, but the progress runs
    /// down from 1.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool tmp = false;
        timeOfAnimationRelaxedMode += Time.deltaTime;
        // x = 1 − t/0.25, clamped to 0. For example, at 0.1 s x = 0.6, and from 0.25 s on
        // everything is fully transparent.
        float x = 1f - timeOfAnimationRelaxedMode / 0.25f; 
        if(x < 0f){ x = 0f;}
        float y = x;
        if(timeOfAnimationRelaxedMode > 0.25f){ tmp = true; }
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
    	relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(x, x, x, y);
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var img in images)
        {
            img.color = new Color(x, x, x, y);
        }      
        float newR = zavrsniColorNaslov.r * x;
        float newG = zavrsniColorNaslov.g * x;
        float newB = zavrsniColorNaslov.b * x;
        float newA = zavrsniColorNaslov.a * y;
        textUMeniju[0].color = new Color(newR, newG, newB, newA);
        textUMenijuSkrivenaLokacija[0].color = new Color(newR, newG, newB, newA);
        for(int i = 1; i < 10; i++)
        {
        	newR = zavrsniKolorText.r * x;
        	newG = zavrsniKolorText.g * x;
            newB = zavrsniKolorText.b * x;
            newA = zavrsniKolorText.a * y;
            textUMeniju[i].color = new Color(newR, newG, newB, newA);
            textUMenijuSkrivenaLokacija[i].color = new Color(newR, newG, newB, newA);
        }
        return tmp;
    }

    /// <summary>
    /// Same text-slot filling as the watch-out panel, but it also activates the timed/relaxed image
    /// group and only the hidden-location copy of the toggle. Needs at least ten strings.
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
        for(int i = 0; i < 10; i++){
            textUMeniju[i].text = stringoviRelaxedMode[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
            if(i == 0){
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else{
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }
        }
        // Rows 0 to 4 sit in column X 597 and row 5 at RELAXED_MODE_PETI_RED_KOORDINATA_X; slots 6
        // to 9 go to the origin.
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
        // Twin rows use X 10597, and the fifth row's twin uses the literal 10657. Each Y is
        // lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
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
    /// Deactivates every object that AktivirajRelaxedMode turned on, including the shared menu
    /// backdrop.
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
    /// Makes every relaxed-mode sprite, child image and text fully transparent, the same state
    /// LevelFadeOutRelaxedMode reaches at its end.
    /// </summary>
    public void ZatamniRelaxedMode()
    {
    	relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    	images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (var img in images)
        {
            img.color = new Color(0f, 0f, 0f, 0f);
        }
    	for(int i = 0; i < 10; i++){
    		textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
    	}
    }

    /// <summary>
    /// Reads the toggle only after levelTimedRelaxedModeScript reports it was submitted. Before
    /// that, currentPlayerTimedRelaxedMode and the sprite keep their old values. On sets the mode
    /// to 1 with sprite [1], off sets it to 0 with sprite [0].
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        if(levelTimedRelaxedModeScript.submitted == true)
        {
            if(levelTimedRelaxedModeToggle.isOn)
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
    /// Rewrites one character of the player's save file. Index 0 maps to "Player1.text" in
    /// Application.persistentDataPath. It also changes activePlayerIndex as a side effect.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string finalString = System.IO.File.ReadAllText(docpath + "/Player"+ System.Convert.ToString(activePlayerIndex + 1) + ".text");
        string tmp = string.Empty;
        // Characters 0 to 36 are copied unchanged, and position 37 is replaced by '0' or '1' from
        // currentPlayerTimedRelaxedMode. The file needs at least 37 characters; with exactly 37
        // the flag is appended instead of replacing a character.
        for(int i = 0; i<37; i++){tmp = tmp + finalString[i];}
        if(currentPlayerTimedRelaxedMode == 0){tmp = tmp + '0';}
        else{tmp = tmp + '1';}
        // Copies the rest of the file from index 38, so the file length stays the same whenever
        // character 37 already existed.
        for(int i = 38; i<finalString.Length; i++){tmp = tmp + finalString[i];}
        System.IO.File.WriteAllText(docpath + "/Player"+ System.Convert.ToString(activePlayerIndex + 1) + ".text", tmp);
    }

    /// <summary>
    /// Starts the empty-click ripple at the mouse position: the timer is reset, the flag is raised
    /// and the sprite is placed where the cursor is.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0f;
        animacijaUTokuKlikUPrazno = true;
        klikUPrazno.SetActive(true);
        // ScreenToWorldPoint turns the mouse pixel position into world units for the main camera.
        // Z is then forced to 0.
        Vector3 tmpKameraKlikaMisa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = tmpKameraKlikaMisa.x;
        klikUPraznoKoordinataY = tmpKameraKlikaMisa.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
        // Starts fully transparent, so the ripple does not flash at full size before the first
        // AnimirajKlikUPrazno frame.
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); 
        // The twin ripple is placed only while the hidden background is shown, using that
        // background's own camera. Otherwise it keeps its last coordinates.
        if(skrivenaPozadinaAktivna == true)
        {
            klikUPraznoSkriveneLokacije.SetActive(true);
            Vector3 tmpKameraKlikaMisaSkrivenaLokacija = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
            klikUPraznoSkriveneLokacijeKoordinataX = tmpKameraKlikaMisaSkrivenaLokacija.x;
            klikUPraznoSkriveneLokacijeKoordinataY = tmpKameraKlikaMisaSkrivenaLokacija.y;
            klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f);
            klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); 
        }
    }

    /// <summary>
    /// Runs the ripple once per frame while the flag is set. Alpha and scale follow one sine arch
    /// over UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO seconds.
    /// </summary>
    public void AnimirajKlikUPrazno()
    {
    	if(animacijaUTokuKlikUPrazno == true)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;
            // sin(π·t/T) goes 0 → 1 → 0. At t = T/2 the ripple is at full size and opacity; at t =
            // T/4 both are about 0.71. Negative values are clamped to 0.
            float tmpZaAlpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if(tmpZaAlpha < 0f){tmpZaAlpha = 0f;}
            float alpha = tmpZaAlpha;
            float scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO); 
            if(scale < 0f){scale = 0f;}
            // Once t passes the total time, the animation ends: both copies are hidden and the
            // timer resets, so the next click starts fresh.
            if(timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
            	animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0f;
                klikUPrazno.SetActive(false);
                klikUPraznoSkriveneLokacije.SetActive(false);
            }
            else
            {
            	// Both copies are updated every frame even if the twin is inactive. Position is
            	// rewritten so nothing else can move the ripple during the animation.
            	klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0f);
	            klikUPrazno.transform.localScale = new Vector3(scale, scale, 1f);
	            klikUPrazno.GetComponent<Renderer>().material.color = new Color(tmpZaAlpha, tmpZaAlpha, tmpZaAlpha, alpha);
                klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0f);
                klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(scale, scale, 1f);
                klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(tmpZaAlpha, tmpZaAlpha, tmpZaAlpha, alpha);
            }
        }
    }

    /// <summary>
    /// Stops the ripple at once and hides both copies. The timer is not reset here;
    /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it on the next start.
    /// </summary>
    public void NasilnoOkoncajKlikUPrazno()
    {
        animacijaUTokuKlikUPrazno = false;
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Counts the main-picture items (indices below
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) that are still sought and not yet
    /// found. An item is sought when its flag is 1 and found when its flag is 1.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
    {
    	int broj = 0;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){broj++;}
        }
        return broj;
    }

    /// <summary>
    /// Same count over the remaining indices up to UKUPAN_BROJ_PREDMETA, which belong to the hidden
    /// background.
    /// </summary>
    public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
    {
    	int broj = 0;
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){broj++;}
        }
        return broj;
    }

    /// <summary>
    /// True when at least one hidden-background item is still sought and unfound. The loop scans
    /// the whole range with no early exit.
    /// </summary>
    public bool PostojiSkriveniPredmetUSkrivenojPozadini()
    {
    	bool postojiSkriveniPredmetUSkrivenojPozadini = false;
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
            	postojiSkriveniPredmetUSkrivenojPozadini = true;
            }
        }
        return postojiSkriveniPredmetUSkrivenojPozadini;
    }

    /// <summary>
    /// Resets the hidden-background fade timer and takes the port's current position as the point
    /// from which the inner view will grow.
    /// </summary>
    public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
    {
    	timeOfAnimationFadeInSkrivenaPozadina = 0f;
        pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
    }

    /// <summary>
    /// A viewport rect with zero width and height gives the inner-scene camera no screen area. Its
    /// origin is the port position shifted by 1024 on X and 576 on Y, divided
    /// by the screen size to give 0..1 viewport units.
    /// </summary>
    public void SkrivenaPozadinaScaleToZero()
    {
    	// Puts the inner-scene camera at its fixed X, away from the main scene, and at z −10 so it
    	// looks at the hidden-location copies.
    	kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
        // Maps the world position to a viewport fraction. For example, a port at X 0 gives (0 +
        // W/2)/W = 0.5, the middle of the screen.
        float xCoord = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float yCoord = (pocetnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(xCoord, yCoord, 0f, 0f);
    }

    /// <summary>
    /// Shows the hidden background and sets which of its items are visible from the sought/found
    /// flags.
    /// </summary>
    public void SkrivenaPozadinaAktiviraj(bool cheatOn)
    {
        skrivenaPozadina.SetActive(true);
        okvirSkrivenePozadine.SetActive(true);
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Items still sought and unfound are shown; found ones are hidden.
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }
            // Applied after the check above, so items that are not sought (flag 0) are always
            // shown, whatever their found flag is.
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);
            }
            // Cheat circles are changed only when cheatOn is true. Otherwise they keep whatever
            // state they had before.
            if(cheatOn == true)
            {
                if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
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
    /// Hides the background, its frame, and every item and cheat circle in the hidden range,
    /// whatever cheatOn is.
    /// </summary>
    public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
    {
    	skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].SetActive(false);
            krugZaVaranje[i].SetActive(false);
        }
    }
}
