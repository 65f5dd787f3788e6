/*
 * Runs four parts of one level: a hidden background scene shown through a second camera whose
 * viewport grows or shrinks around a moving centre over 0.25 s, hover and click handling for the
 * buttons shown while that scene is open, a fixed pool of sparkle stars that spawn near the mouse
 * and drift and fade, and score text with a thousands separator string. The grow and shrink
 * methods share timeOfAnimationFadeInSkrivenaPozadina and only add to it, so each animation
 * depends on it being near zero when it starts. The star methods share parallel per-slot arrays:
 * AktivirajAnimiranjeZvezdicaSkrivenePozadine fills a free slot, AnimirajZvezdiceSkrivenePozadine
 * advances and frees slots, and InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine clears the
 * pool. The animation methods read Time.deltaTime, so they are meant to be called once per frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour
{
    #region METODE ZA SKRIVENU POZADINU

    //---------------------- METODE ZA UVECAVANJE I UMANJIVANJE SKRIVENE POZADINE ------------------
    #region METODE ZA UVECAVANJE I UMANJIVANJE SKRIVENE POZADINE
    public bool SkrivenaPozadinaUvecavaj()
    {
        // Stays false until the frame in which the elapsed time passes 0.25 s, so a caller can
        // poll this each frame until it returns true.
        bool gotovoUvecavanje = false;
        float tempScale = 0;

        //POVECAVAM SKRIVENU POZADINU
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        // The fraction runs from 0 to 1 over 0.25 s and is not clamped here, so after 0.1 s it is
        // 0.4, and a last frame at 0.26 s would give 1.04.
        tempScale = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

        // Linear move from the start position to the end position with the same fraction as the
        // scale; for example a start of 0, an end of 200 and 0.125 s elapsed give 100.
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * ((timeOfAnimationFadeInSkrivenaPozadina) / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * ((timeOfAnimationFadeInSkrivenaPozadina) / 0.25f);

        // Past 0.25 s the values snap to their final state, so an overshooting last frame cannot
        // leave the viewport slightly too large or past its end position.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            tempScale = 1.0f;
            gotovoUvecavanje = true;

            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        // The camera is put back at a fixed local position on every frame; a z of -10 places it in
        // front of sprites lying at z 0.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
        // Width and height are fractions of the screen; a background half as wide as the screen at
        // scale 1 gives w = 0.5.
        float w = tempScale * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float h = tempScale * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        // The viewport rect is in normalized screen units (0 to 1) and is centred on the current
        // position: half the width is subtracted so the scene grows around its centre instead of
        // from a corner. X and Y are offset by half the screen width and height.
        float x = -0.5f * w + (aktuelnaPozicijaXSkrivenePozadine + Level07.SIRINA_EKRANA / 2f) / Level07.SIRINA_EKRANA;
        float y = -0.5f * h + (aktuelnaPozicijaYSkrivenePozadine + Level07.VISINA_EKRANA / 2.0f) / Level07.VISINA_EKRANA;
        // Example: a centre X of 0 and w = 0.5 give x = -0.25 + 0.5 = 0.25, so the viewport spans
        // 0.25 to 0.75, centred on the screen.
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, w, h);

        return gotovoUvecavanje;
    }


    /// <summary>
    /// Mirrors SkrivenaPozadinaUvecavaj backwards and advances the same timer, so it also expects
    /// that timer to start near zero.
    /// </summary>
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool gotovoUmanjivanje = false;
        float tempScale = 0;

        //UMANJUJEM SKRIVENU POZADINU
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        // The scale falls from 1 to 0; after 0.1 s it is 0.6.
        tempScale = 1.0f - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

        // The position is interpolated from the end position back toward the start position, with
        // the same fraction as the scale.
        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * ((timeOfAnimationFadeInSkrivenaPozadina) / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * ((timeOfAnimationFadeInSkrivenaPozadina) / 0.25f);

        // Past 0.25 s the scale is forced to 0, which gives the camera a zero-size viewport; the
        // stored position is set to the KRAJNJA_ values.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            tempScale = 0.0f;
            gotovoUmanjivanje = true;

            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
        // Same centred-rect math as in the grow method; at scale 0, w and h are 0 and x and y
        // collapse onto the centre point.
        float w = tempScale * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float h = tempScale * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        float x = -0.5f * w + (aktuelnaPozicijaXSkrivenePozadine + Level07.SIRINA_EKRANA / 2f) / Level07.SIRINA_EKRANA;
        float y = -0.5f * h + (aktuelnaPozicijaYSkrivenePozadine + Level07.VISINA_EKRANA / 2.0f) / Level07.VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, w, h);

        return gotovoUmanjivanje;
    }
    #endregion



    //---------------------- METODE ZA ZOOMIN FUNKCIONALNOST ---------------------
    #region METODE ZA ZOOMIN FUNKCIONALNOST

    //---------------------- METODE ZA DUGME BACK TO MAIN MENU -------------------------
    #region BACK TO MAIN MENU (DUGME NE POSTOJI U GLAVNOJ SLICI VEC ONO SE UKLJUCI KADA JE UKLJUCENA SKRIVENA POZADINA)
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // Shifts the mustraZoomIn index by 2 while zoom is on: 0 and 1 are the normal and
        // highlighted sprites without zoom, and 2 and 3 are the same pair with zoom.
        int tempZumiranje = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            tempZumiranje = 2;
        }


        // Ends up true when the pointer is on something clickable, which is a wanted and unfound
        // item of the hidden scene or an active button.
        bool pointingAtTargetSkrivenaPozadina = false;        //skrivena_pozadina (datog predmeta iz skrivene pozadine)
        // Items of the hidden scene sit from index
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA; items of
        // the main picture are below that range and are skipped.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // An item counts only while its searched flag is 1 and its found flag is 0, so items
            // already found no longer react to the pointer.
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                pointingAtTargetSkrivenaPozadina = true;
            }
        }

        // Each button branch highlights its own sprite at index 1 and puts the other two buttons
        // back to normal, so at most one button shows as highlighted.
        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;

            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + tempZumiranje].GetComponent<SpriteRenderer>().sprite;

            pointingAtTargetSkrivenaPozadina = true;                //ne bih hteo da mogu da biram predmet ispod ove dugmeta
        }

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + tempZumiranje].GetComponent<SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            pointingAtTargetSkrivenaPozadina = true;                //ne bih hteo da mogu da biram predmet ispod ove dugmeta
        }

        // The hint reacts only if the room has a hint and an item is still hidden in this scene;
        // it is highlighted and counted as a target only once its charge time has filled, though
        // the other buttons are reset either way.
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                pointingAtTargetSkrivenaPozadina = true;

            }

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + tempZumiranje].GetComponent<SpriteRenderer>().sprite;
        }

        return pointingAtTargetSkrivenaPozadina;


    }
    /// <summary>
    /// Puts all three buttons back to their normal sprites, keeping the zoom button in the sprite
    /// pair that matches the current zoom state.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int tempZumiranje = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            tempZumiranje = 2;
        }


        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + tempZumiranje].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // Result codes are -10 for nothing hit, 101 for hint, 102 for zoom and 109 for back;
        // unlike the hover check, a hint click needs only DaLiPostojiHintUProstoriji, and the
        // charge is not checked here.
        int tempIndeksHintIliZoomIn = -10;

        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            tempIndeksHintIliZoomIn = 101;
        }

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            tempIndeksHintIliZoomIn = 102;
        }

        if (backToMainMenu == pogodjeniObjekat)
        {
            tempIndeksHintIliZoomIn = 109;
        }

        return tempIndeksHintIliZoomIn;
    }

    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
    {
        // Returns the predmeti index of a clicked hidden-scene item that is wanted and not yet
        // found, or -10 if none matches.
        int tempIndeksHintIliZoomIn = -10;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                tempIndeksHintIliZoomIn = i;
            }
        }

        return tempIndeksHintIliZoomIn;
    }
    #endregion--------------------------------------------------------------------------------



    //---------------------------- METODE ZOOM IN FUNKCIONALNOST ------------------------------
    #region METODE ZA ZOOM IN FUNKCIONALNOST

    public void UkljuciZoomInSkrivenaLokacija()
    {
        // The two zoom buttons swap places: the one for the main picture is hidden while the one
        // for the hidden scene is shown, and IskljuciZoomInSkrivenaLokacija reverses this.
        zoomIn.SetActive(false);
        zoomInSkrivenaLokacija.SetActive(true);
    }
    public void IskljuciZoomInSkrivenaLokacija()
    {
        zoomIn.SetActive(true);
        zoomInSkrivenaLokacija.SetActive(false);
    }

    #endregion--------------------------------------------------------------------------------
    #endregion--------------------------------------------------------------------------------



    //----------------- METODE ZA ZVEZDICE PORTA DO SKRIVENE POZADINE --------------------
    #region METODE ZA ZVEZDICE PORTA DO SKRIVENE POZADINE

    //------------- INICIJALIZACIJE ZA VREDNOSTI KOORDINATA X I Y OD ZVEZDICE IZ PORTA DO SKRIVENE POZADINE------------
    #region INICIJALIZACIJE ZA VREDNOSTI KOORDINATA X I Y OD ZVEZDICE IZ PORTA DO SKRIVENE POZADINE
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        // Marks every star slot as free and zeroes all its values, so the spawner starts with an
        // empty pool.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        protekloVremeOdPrethodneIspusteneZvezdice = 0.00f;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0.00f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0.00f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0.00f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0.00f;

            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0.00f;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0.00f;

            pomerajXZvezdiceSkrivenePozadine[i] = 0.00f;
            pomerajYZvezdiceSkrivenePozadine[i] = 0.00f;

            vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0.00f;
            alphaZvezdiceSkrivenePozadine[i] = 0.00f;
            scaleZvezdiceSkrivenePozadine[i] = 0.00f;

            animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
        }
    }
    #endregion--------------------------------------------------------------------------


    //---------------- METODE ZA AKTIVIRANJE I ANIMIRANJE ANIMACIJE SJAJNE ZVEZDICE PORTA KA SK POZADINI ----------- 
    #region METODE ZA AKTIVIRANJE I ANIMIRANJE ANIMACIJE SJAJNE ZVEZDICE PORTA KA SK POZADINI

    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {
        //----------------DEO KODA KOJI IDENTIFIKUJE PRAVU POZICIJU KLIKA MISA NA SLICI I ISPUSTA ZVEZDICU NA DATOJ POZICIJI U SLICI-------------------
        Vector3 mouseCoord;
        float xRandomStar, yRandomStar;
        int indeksKomsiceRandomStar = 0;

        // Mouse position in world units from the main camera; the new star lands within plus or
        // minus 5 units of it on each axis.
        mouseCoord = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        xRandomStar = mouseCoord.x;
        yRandomStar = mouseCoord.y;

        // The timer keeps growing even while every slot is busy, so when a slot frees up a star
        // spawns at once.
        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;

        //proveravam da li treba u ovom trenutku ispustiti i animirati novu zvezdicu
        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            bool pronadjenoSlobodanIndeksAssocEmittedStar = false;

            // Picks the lowest free slot; the flag stops later free slots from replacing that
            // choice, and if no slot is free nothing spawns.
            for (int i = 0; i < Level07.MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (pronadjenoSlobodanIndeksAssocEmittedStar == false && animiranjeUTokuZvezdiceSkrivenePozadine[i] == false)
                {
                    pronadjenoSlobodanIndeksAssocEmittedStar = true;
                    indeksKomsiceRandomStar = i;
                }
            }

            if (pronadjenoSlobodanIndeksAssocEmittedStar == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                protekloVremeOdPrethodneIspusteneZvezdice = 0.00f;
                // The next star may come after a random 0.05 to 0.1 s, so at most about 10 to 20
                // stars spawn per second, also limited by the pool size.
                vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);

                trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksKomsiceRandomStar] = xRandomStar + UnityEngine.Random.Range(-5.0f, 5.0f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksKomsiceRandomStar] = yRandomStar + UnityEngine.Random.Range(-5.0f, 5.0f);

                //PAZI OVDE
                if (vrednostZumiranja == 1.0f)
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksKomsiceRandomStar] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksKomsiceRandomStar];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksKomsiceRandomStar] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksKomsiceRandomStar];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indeksKomsiceRandomStar] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksKomsiceRandomStar];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indeksKomsiceRandomStar] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksKomsiceRandomStar];
                }
                else
                {
                    float centarZaZoomX = pozadinaCentarXOsa;
                    float centarZaZoomY = pozadinaCentarYOsa;

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indeksKomsiceRandomStar] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksKomsiceRandomStar];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indeksKomsiceRandomStar] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksKomsiceRandomStar];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksKomsiceRandomStar] = 0.5f * (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indeksKomsiceRandomStar] - centarZaZoomX);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksKomsiceRandomStar] = 0.5f * (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indeksKomsiceRandomStar] - centarZaZoomY);
                }

                // Drift direction per axis lies in -2 to 2; multiplied by 30 times the frame time,
                // that is up to 60 units per second on each axis.
                pomerajXZvezdiceSkrivenePozadine[indeksKomsiceRandomStar] = UnityEngine.Random.Range(-2.0f, 2.0f);
                pomerajYZvezdiceSkrivenePozadine[indeksKomsiceRandomStar] = UnityEngine.Random.Range(-2.0f, 2.0f);

                alphaZvezdiceSkrivenePozadine[indeksKomsiceRandomStar] = 1.0f;
                // Base scale is random within the MIN and MAX limits; the scale shown is that
                // value times vrednostZumiranja.
                scaleZvezdiceSkrivenePozadine[indeksKomsiceRandomStar] = UnityEngine.Random.Range(Level07.MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, Level07.MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);

                animiranjeUTokuZvezdiceSkrivenePozadine[indeksKomsiceRandomStar] = true;
                // The star is activated and placed right away, so it is visible on the frame it
                // spawns.
                zvezdiceZaPortDoSkrivenePozadine[indeksKomsiceRandomStar].SetActive(true);

                zvezdiceZaPortDoSkrivenePozadine[indeksKomsiceRandomStar].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksKomsiceRandomStar], trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksKomsiceRandomStar], 0.0f);
                zvezdiceZaPortDoSkrivenePozadine[indeksKomsiceRandomStar].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceSkrivenePozadine[indeksKomsiceRandomStar]);
                zvezdiceZaPortDoSkrivenePozadine[indeksKomsiceRandomStar].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksKomsiceRandomStar], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksKomsiceRandomStar], 1.0f);
            }
        }
    }

    public void AnimirajZvezdiceSkrivenePozadine()
    {
        float tempTimeOdProtekleSekunde = Time.deltaTime;

        // The flag skips the loop when no star is alive; it is worked out again at the end of the
        // method.
        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
        {
            for (int i = 0; i < Level07.MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
                {
                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += tempTimeOdProtekleSekunde;

                    // Each star lives 1.5 s; after that its slot is zeroed and its GameObject is
                    // deactivated, which frees the slot for the spawner.
                    if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
                    {
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0.00f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0.00f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0.00f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0.00f;

                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0.00f;
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0.00f;

                        pomerajXZvezdiceSkrivenePozadine[i] = 0.00f;
                        pomerajYZvezdiceSkrivenePozadine[i] = 0.00f;

                        vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0.00f;
                        alphaZvezdiceSkrivenePozadine[i] = 0.00f;
                        scaleZvezdiceSkrivenePozadine[i] = 0.00f;

                        animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
                        zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
                    }
                    else
                    {
                        // Time.deltaTime has the same value as tempTimeOdProtekleSekunde within
                        // one frame.
                        float pomeraj = Time.deltaTime * 30.0f;

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] + pomeraj * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] + pomeraj * pomerajYZvezdiceSkrivenePozadine[i];
                        // UVECAN coordinates move twice as fast, which keeps them at double the
                        // offsets of the normal coordinates, as set up at spawn.
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + 2 * pomeraj * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + 2 * pomeraj * pomerajYZvezdiceSkrivenePozadine[i];

                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + pomeraj * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + pomeraj * pomerajYZvezdiceSkrivenePozadine[i];

                        // Full opacity for the first second, then a linear fade to 0 over 0.5 s;
                        // at 1.25 s the alpha is 0.5.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1.0f)
                            alphaZvezdiceSkrivenePozadine[i] = 1.0f;
                        else
                            alphaZvezdiceSkrivenePozadine[i] = 1.0f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1.0f) / 0.5f;

                        // Only trenutnaPozicija sets the visible position; the KOORDINATA arrays
                        // are updated alongside it but are not read here.
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceSkrivenePozadine[i]);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
                    }
                }
            }
        }

        // Worked out again from every slot, so it is true only while some star is alive, including
        // stars spawned since the last frame.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        for (int i = 0; i < Level07.MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
            }
        }
    }
    #endregion--------------------------------------------------------------------------

    #endregion-------------------------------------------------------------------
    #endregion------------------------------------------------------------------



    //-------------------- METODE ZA PORUKU PORUKA SA PORUKOM LEVEL COMPLETED ---------------------
    #region ZA NEKU BUDUCU PORUKU SA NEKIM POENOM I SADA IMATE SANSU DA VIDITE
    public void LokalizujPrikazTextScore(int brojPoena)
    {
        // Only values above 999 are written, so for 999 or less the text is left as it was. The
        // value splits into thousands plus three single digits, so 12345 gives "12", the separator
        // and "345". Printing each digit on its own keeps zeros, so 1005 gives "1", the separator
        // and "005". The thousands are not split further, so 1234567 gives "1234", the separator
        // and "567".
        if (brojPoena > 999)           // (1 - 999 - tri cifre) (maksimalno mozda 999999 - sest cifri)
        {
            int hiljade = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotine = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;

            textScore.text = Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + Convert.ToString(stotine) + Convert.ToString(desetice) + Convert.ToString(jedinice);
        }
    }

    /// <summary>
    /// Same split and formatting as LokalizujPrikazTextScore, with the result written to
    /// textLevelCompleted instead.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        if (brojPoena > 999)           // (1 - 999 - tri cifre) (maksimalno mozda 999999 - sest cifri)
        {
            int hiljade = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotine = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;

            textLevelCompleted.text = Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + Convert.ToString(stotine) + Convert.ToString(desetice) + Convert.ToString(jedinice);
        }
    }
    #endregion---------------------------------------------------------
}
