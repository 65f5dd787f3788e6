/**************************************************************************/
/*  Welrono 5 - Entomologica (Skriveni predmeti) - (Hidden objects)    */
/**************************************************************************/
using UnityEngine;
using System;

public partial class Level04 : MonoBehaviour
{

    // Vreme proteklo od početka animacije uvećavanja / umanjivanja skrivene pozadine
    float timeOfAnimationFadeInSkrivenaPozadina;

    // Skrivena prostorija
    public bool SkrivenaPozadinaUvecavaj() // Uvećava prikaz skrivene pozadine; vraća true kada je animacija završena
    {
        // Sve zavisi od stvarnih grafičkih rezolucija ekrana OdnosRaz=SIRINA_EKRANA / VISINA_EKRANA 
        bool returnVrednost = false;
        // Progress of the grow animation as a fraction from 0 to 1. It drives the viewport size
        // below. The timer it is built from is a field shared with SkrivenaPozadinaUmanjuj, and
        // this method never resets it, so it has to be zero when each animation starts.
        float SEGMENT_UVECAVANJA = 0f;

        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        // The animation lasts 0.25 s of accumulated frame time. For example, after 0.1 s the
        // progress is 0.4, and the current position has moved 40% of the way from the starting
        // position to the KRAJNJA position.
        SEGMENT_UVECAVANJA = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

        // The frame that crosses 0.25 s would give progress above 1 (0.26 / 0.25 = 1.04). Clamping
        // to 1 and snapping to the end position keeps the rect from overshooting. The true result
        // tells the caller the animation is over.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            SEGMENT_UVECAVANJA = 1f;
            returnVrednost = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        // The hidden-background camera is put back at its fixed X position every frame. Only its
        // viewport rect animates.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

        // Camera.rect is in normalized viewport units (0 to 1), so the hidden background's size is
        // divided by the screen size and scaled by progress. For example, a width of 400 on a
        // 1600-wide screen at progress 0.5 gives 0.125.
        float xOffset = SEGMENT_UVECAVANJA * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float yOffset = SEGMENT_UVECAVANJA * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        // The current position is measured from the screen centre. Adding half the screen and
        // dividing converts it to viewport units. Subtracting half the rect size centres the rect
        // on that point. For example, position 0 with width 0.125 gives x = 0.5 - 0.0625 = 0.4375.
        float x = -0.5f * xOffset + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = -0.5f * yOffset + (aktuelnaPozicijaYSkrivenePozadine + 0.5f * VISINA_EKRANA) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, xOffset, yOffset);
        return returnVrednost;
    }

    public bool SkrivenaPozadinaUmanjuj() // Umanjuje prikaz skrivene pozadine; vraća true kada je animacija završena
    {
        bool returnVrednost = false;
        float SEGMENT_UVECAVANJA = 0f;

        // Sve zavisi od stvarnih grafičkih rezolucija ekrana OdnosRaz=SIRINA_EKRANA / VISINA_EKRANA 
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        // Progress here runs backwards from 1 to 0 over the same 0.25 s. The position is
        // interpolated from the KRAJNJA values back toward the starting values.
        SEGMENT_UVECAVANJA = 1f - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

        // Past 0.25 s the size is forced to exactly 0, leaving a zero-width, zero-height viewport.
        // Without this, the last frame would give a negative size (1 - 1.04 = -0.04).
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            SEGMENT_UVECAVANJA = 0f;
            returnVrednost = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

        // The size and centring math is the same as in SkrivenaPozadinaUvecavaj. Only the
        // direction of the progress differs.
        float xOffset = SEGMENT_UVECAVANJA * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float yOffset = SEGMENT_UVECAVANJA * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        float x = -0.5f * xOffset + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = -0.5f * yOffset + (aktuelnaPozicijaYSkrivenePozadine + 0.5f * VISINA_EKRANA) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, xOffset, yOffset);
        return returnVrednost;
    }

    /* Proverava da li je miš iznad nekog od dugmadi skrivene pozadine (Back to main menu, Zoom in, Hint)
       ili iznad predmeta u skrivenoj pozadini koji se traži, a nije nađen. Dugme iznad kojeg je miš se osvetljava.
    */
    public bool MouseOverSkrivenaPozadina(UnityEngine.GameObject pogodjeniObjekat)
    {
        // NASTAVI selects which pair of zoom sprites to use: indices 0 and 1 (normal and
        // highlighted) when zoom is off, 2 and 3 when zoom is on. Every sprite choice for the zoom
        // button in this class adds this offset.
        int NASTAVI = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true) NASTAVI = 2;
        bool returnVrednost = false;

        // Only indices from the main-picture item count up to the total are items of the hidden
        // background. Main-picture items are never matched here. A hovered item counts only while
        // it is sought (1) and not yet found (0). It gets no sprite change, just a true result.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                {
                    returnVrednost = true;
                }
            }
        }

        // Hovering one button highlights it and resets the other two to their normal sprites, so
        // at most one button is lit at a time.
        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[NASTAVI + 0].GetComponent<SpriteRenderer>().sprite;
            returnVrednost = true;
        }

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[NASTAVI + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            returnVrednost = true;
        }

        // The hint reacts only if the room has a hint and the hidden background still holds a
        // hidden item. If the hint is not yet charged, the other buttons are still reset, but the
        // hint sprite is left as is and this branch adds no true result.
        if ((hintHint == pogodjeniObjekat) && (DaLiPostojiHintUProstoriji() == true) && (DaLiPostojiSkriveniPredmetUSkrivenojPozadini() == true))
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite; // Hint se osvetljava samo ako je napunjen
                returnVrednost = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[NASTAVI].GetComponent<SpriteRenderer>().sprite;
        }

        // True means the cursor is over something interactive in the hidden background. False
        // means none of the checks above matched.
        return returnVrednost;
    }

    /// <summary>
    /// Puts all three buttons back to their normal sprites. The zoom button keeps the pair that
    /// matches the current zoom state.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int NASTAVI = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true) NASTAVI = 2;
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[NASTAVI + 0].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /* Vraća kod pritisnutog dugmeta u skrivenoj pozadini:
        - 101 HINT, ako ga prostorija poseduje,
        - 102 zumiranje,
        - 109 izlazak iz skrivene prostorije,
        - -10 ako nije pritisnuto nijedno dugme.
    */
    public int PritisnutoDugmeSkrivenaPozadina(UnityEngine.GameObject pogodjeniObjekat)
    {
        // The checks are independent and each one overwrites the code, so if several matched, the
        // later one wins. The hint code 101 depends only on the room having a hint. Unlike the
        // hover check, it tests neither the charge time nor whether a hidden item remains.
        int statusPritisnutoDugme = -10;

        if ((hintHint == pogodjeniObjekat) && (DaLiPostojiHintUProstoriji() == true)) // ima hint
        {
            statusPritisnutoDugme = 101;
        }

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            statusPritisnutoDugme = 102;
        }

        if (backToMainMenu == pogodjeniObjekat)
        {
            statusPritisnutoDugme = 109;
        }

        return statusPritisnutoDugme;
    }

    /* Proverava da li je pritisnut predmet u skrivenoj pozadini koji se traži, a nije nađen. Mogući povratni argument: broj predmeta
       ili -10.
    */
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(UnityEngine.GameObject pogodjeniObjekat)
    {
        // The result is either an item index (non-negative, between the main-picture count and the
        // total) or -10. Callers can therefore tell the two apart by sign. Found or unsought items
        // yield -10.
        int statusPritisnutoDugme = -10;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                {
                    statusPritisnutoDugme = i;
                }
            }
        }

       return statusPritisnutoDugme;
    }

    // Logika zumiranja
    // Sakriva se dugme zumiranja glavne slike i prikazuje dugme zumiranja skrivene lokacije
    public void UkljuciZoomInSkrivenaLokacija()
    {
        // Only one zoom button is active at a time. This one and IskljuciZoomInSkrivenaLokacija
        // swap which of the two is visible.
        zoomIn.SetActive(false);
        zoomInSkrivenaLokacija.SetActive(true);
    }

    // Logika zumiranja
    // Vraća se dugme zumiranja glavne slike i sakriva dugme zumiranja skrivene lokacije
    public void IskljuciZoomInSkrivenaLokacija()
    {
        zoomIn.SetActive(true);
        zoomInSkrivenaLokacija.SetActive(false);
    }

    // Inicijalizuje vrednosti svih promenljivih koje se tiču porta sa zvezdicama (ove) na ulasku u prostoriju
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        // Clearing this flag makes AnimirajZvezdiceSkrivenePozadine skip its per-star loop until a
        // new star is spawned.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        protekloVremeOdPrethodneIspusteneZvezdice = 0f;
        // Every slot of the star pool goes back to zero and is marked free. The star GameObjects
        // themselves are not deactivated here.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;

            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;

            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
            pomerajXZvezdiceSkrivenePozadine[i] = 0f;
            pomerajYZvezdiceSkrivenePozadine[i] = 0f;
            vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
            alphaZvezdiceSkrivenePozadine[i] = 0f;
            scaleZvezdiceSkrivenePozadine[i] = 0f;
            animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
        }
    }

    /// <summary>
    /// Spawns at most one star per call, near the mouse, once the random spacing time has passed.
    /// It is meant to be called repeatedly. AnimirajZvezdiceSkrivenePozadine then moves and retires
    /// the spawned stars.
    /// </summary>
    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {
        Vector3 xxx;
        float XkoordinataMouseClick, YkoordinataMouseClick;
        int randomIndexZvezdice = 0;

        // The mouse position is converted from screen pixels to world coordinates through the main
        // camera, so stars appear under the cursor.
        xxx = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        XkoordinataMouseClick = xxx.x;
        YkoordinataMouseClick = xxx.y;

        // After each spawn the waiting time is redrawn between 0.05 and 0.1 s. When called every
        // frame, this gives roughly 10 to 20 stars per second.
        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            bool DaLiJeNadjenRandomIndex = false;
            // Despite the variable name, the slot is not random: the loop keeps the lowest-indexed
            // free slot. If every slot is busy, nothing spawns and the timer is not reset, so the
            // next call spawns as soon as a slot frees up.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if ((DaLiJeNadjenRandomIndex==false) && (animiranjeUTokuZvezdiceSkrivenePozadine[i] == false))
                {
                    DaLiJeNadjenRandomIndex = true; // Nađemo prvu zvezdicu koja nije upotrebljena
                    randomIndexZvezdice = i;
                }
            }
            if (DaLiJeNadjenRandomIndex == true)
            {             
                    animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                    protekloVremeOdPrethodneIspusteneZvezdice = 0;
                    vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);

                    // Each star starts up to 5 units away from the cursor on each axis.
                    trenutnaPozicijaXZvezdiceSkrivenePozadine[randomIndexZvezdice] = XkoordinataMouseClick + UnityEngine.Random.Range(-5f, +5f);
                    trenutnaPozicijaYZvezdiceSkrivenePozadine[randomIndexZvezdice] = YkoordinataMouseClick + UnityEngine.Random.Range(-5f, +5f);


                // Each star keeps two coordinate sets, a normal one and an UVECAN (zoomed) one. At
                // zoom value 1, the position is the normal coordinate and the zoomed one is its
                // double. For example, x = 3 gives a zoomed x of 6.
                if (vrednostZumiranja == 1)
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[randomIndexZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[randomIndexZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[randomIndexZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[randomIndexZvezdice];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[randomIndexZvezdice] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[randomIndexZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[randomIndexZvezdice] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[randomIndexZvezdice];
                }
                else
                {
                    // When zoomed, the spawn position is taken as the zoomed coordinate. The
                    // normal coordinate is half its offset from the background centre. For
                    // example, x = 10 with centre 4 gives a normal x of 0.5 × (10 - 4) = 3.
                    float centarKoordinataX=pozadinaCentarXOsa;
                    float centarKoordinataY=pozadinaCentarYOsa;

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[randomIndexZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[randomIndexZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[randomIndexZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[randomIndexZvezdice];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[randomIndexZvezdice] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[randomIndexZvezdice]-centarKoordinataX);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[randomIndexZvezdice] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[randomIndexZvezdice]-centarKoordinataY);
                }


                // A random drift per axis in [-2, 2]. The animation multiplies it by 30 × frame
                // time, so a star moves at up to 60 units per second on each axis.
                pomerajXZvezdiceSkrivenePozadine[randomIndexZvezdice] = UnityEngine.Random.Range(-2f,+2f);
                pomerajYZvezdiceSkrivenePozadine[randomIndexZvezdice] = UnityEngine.Random.Range(-2f,+2f);

                alphaZvezdiceSkrivenePozadine[randomIndexZvezdice] = 1;
                // Scale is random within the MIN and MAX bounds. Local scale is multiplied by
                // vrednostZumiranja, so a star of scale 0.3 shows at 0.6 when the zoom value is 2.
                scaleZvezdiceSkrivenePozadine[randomIndexZvezdice] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);

                // Marking the slot busy removes it from the free-slot search until the animation
                // frees it after 1.5 s.
                animiranjeUTokuZvezdiceSkrivenePozadine[randomIndexZvezdice] = true;
                zvezdiceZaPortDoSkrivenePozadine[randomIndexZvezdice].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[randomIndexZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[randomIndexZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[randomIndexZvezdice], 0);
                zvezdiceZaPortDoSkrivenePozadine[randomIndexZvezdice].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[randomIndexZvezdice]);
                zvezdiceZaPortDoSkrivenePozadine[randomIndexZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[randomIndexZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[randomIndexZvezdice], 1);          

            }
        }
    }

    /// <summary>
    /// Advances every busy star each frame. Each star lives 1.5 s and then returns to the pool.
    /// </summary>
    public void AnimirajZvezdiceSkrivenePozadine()
    {
        
        float dt = Time.deltaTime;

        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
        {
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
                {
                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += dt;

                    // After 1.5 s the slot's data is zeroed, marked free and its object
                    // deactivated. From then on AktivirajAnimiranjeZvezdicaSkrivenePozadine can
                    // reuse it.
                    if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
                    {
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;

                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
                        pomerajXZvezdiceSkrivenePozadine[i] = 0f;
                        pomerajYZvezdiceSkrivenePozadine[i] = 0f;
                        vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
                        alphaZvezdiceSkrivenePozadine[i] = 0f;
                        scaleZvezdiceSkrivenePozadine[i] = 0f;
                        animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
                        zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
                    }
                    else
                    {
                        // The zoomed coordinates move twice as fast as the normal ones, keeping
                        // the same 2-to-1 ratio as when the star was spawned. Only the current
                        // position is applied to the transform.
                        float brzina = Time.deltaTime * 30f;

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += brzina * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += brzina * pomerajYZvezdiceSkrivenePozadine[i];

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2.0f * brzina * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2.0f * brzina * pomerajYZvezdiceSkrivenePozadine[i];

                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += brzina * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += brzina * pomerajYZvezdiceSkrivenePozadine[i];

                        // Alpha stays at 1 for the first second, then fades linearly over 0.5 s.
                        // For example, at 1.25 s alpha is 1 - 0.25 / 0.5 = 0.5. It would reach 0
                        // at 1.5 s, which is exactly when the slot is freed.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1f)
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1;
                        }
                        else
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1 - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1f) / 0.5f;
                        }

                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
                        // Scale is reapplied every frame, so a change in zoom value during a
                        // star's life resizes it straight away.
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja* scaleZvezdiceSkrivenePozadine[i], 1);
                    }

                }
            }
        }

        // Resetuje se i testira se animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false, ali ostaje true ako je bar jedna zvezdica u toku
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        // The flag is rebuilt from the pool each call. It turns false once the last star has
        // expired, which gates the per-star loop on the next call.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine=true;
            }
        }
    }

    // Lokalizacija prikaza broja poena sa separatorom hiljada
    public void LokalizujPrikazTextScore(int brojPoena)
    {
        // Only values above 999 are formatted; for smaller ones this method leaves textScore
        // untouched. The lower three digits are extracted one by one so that leading zeros
        // survive. For example, 12045 gives "12", the separator, then "0", "4", "5". Everything
        // above the thousands stays in one group, so 1234567 becomes "1234", the separator, then
        // "567".
        if (brojPoena > 999)
        {
            int brojPoenaPrva4Cifre = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int brojPoena2Cifre = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int brojPoena3Cifre = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int brojPoena1Cifre = brojPoena;
            textScore.text = Convert.ToString(brojPoenaPrva4Cifre) + stringZaLokalizacijuHiljada + Convert.ToString(brojPoena2Cifre) + Convert.ToString(brojPoena3Cifre) + Convert.ToString(brojPoena1Cifre);
        }
    }

    /// <summary>
    /// Same digit split as LokalizujPrikazTextScore, written to textLevelCompleted instead. For
    /// example, 5007 shows as "5", the separator, then "007", and values of 999 or less leave the
    /// text unchanged.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int brojPoenaPrva4Cifre = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int brojPoena2Cifre = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int brojPoena3Cifre = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int brojPoena1Cifre = brojPoena;
            textLevelCompleted.text = Convert.ToString(brojPoenaPrva4Cifre) + stringZaLokalizacijuHiljada + Convert.ToString(brojPoena2Cifre) + Convert.ToString(brojPoena3Cifre) + Convert.ToString(brojPoena1Cifre);
        }
    }
}
