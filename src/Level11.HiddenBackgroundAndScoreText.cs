/*
 * Drives the hidden-background view of this level: it grows and shrinks a second camera's
 * viewport, handles hover and click on that view's buttons and hidden items, spawns and animates a
 * trail of fading star sprites, and formats scores above 999 with a thousands separator. The grow
 * and shrink methods share one elapsed-time field and are meant to be called once per frame until
 * they return true. The star methods share parallel per-slot arrays: activation fills a free slot
 * and marks it in progress, and the per-frame animation advances in-progress slots and frees each
 * one after 1.5 seconds. Hover and click both scan only item indices from the main-picture count
 * up to the total count, and test each item's searched and found flags.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{

    /// <summary>
    /// Called once per frame, this advances the shared timer and maps progress t = elapsed / 0.25 s
    /// onto both size (alpha) and position, moving from the start point to the end point. It
    /// returns true only on the first frame after 0.25 s, when alpha and position are clamped to
    /// their final values. The timer is only ever added to here, so it must be zero when the
    /// animation starts. Example: after 0.125 s, t = 0.5, so the viewport is half its full size and
    /// halfway along its path.
    /// </summary>
    public bool SkrivenaPozadinaUvecavaj()
    {
        bool animacijaUToku = false;
        float alpha = 0;

        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        alpha = 1f * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            alpha = 1f;
            animacijaUToku = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        // The camera's local position is set to the same fixed values on every frame; only its
        // viewport rectangle actually animates.
        kameraZaSkrivenuPozadinu.transform.localPosition = new UnityEngine.Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
        // Viewport width and height as fractions of the screen. At alpha 1 they equal the hidden
        // background's size divided by the screen size.
        float alphaXPosition = alpha * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float alphaYPosition = alpha * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        // (position + half screen) / screen converts a coordinate measured from the screen centre
        // into a 0..1 viewport fraction. Subtracting half the width keeps the rectangle centred on
        // that point as it grows. Example: position 0 with width fraction 0.4 gives x = 0.5 − 0.2
        // = 0.3.
        float x = -0.5f * alphaXPosition + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = -0.5f * alphaYPosition + (aktuelnaPozicijaYSkrivenePozadine + (VISINA_EKRANA / 2)) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, alphaXPosition, alphaYPosition);
        return animacijaUToku;
    }

    /// <summary>
    /// This mirrors the grow method with alpha = 1 − t and a position moving from the end point
    /// back toward the start point. It uses the same timer field, so that timer has to be zeroed
    /// between growing and shrinking. Once more than 0.25 s has passed, alpha is forced to 0, which
    /// gives a zero-width, zero-height rectangle, and the method returns true.
    /// </summary>
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool animacijaUToku = false;
        float alpha = 0;
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        alpha = 1f - (1f * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));
        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            alpha = 0f;
            animacijaUToku = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        kameraZaSkrivenuPozadinu.transform.localPosition = new UnityEngine.Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
        float alphaXPosition = alpha * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float alphaYPosition = alpha * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        float x = -0.5f * alphaXPosition + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = -0.5f * alphaYPosition + (aktuelnaPozicijaYSkrivenePozadine + (VISINA_EKRANA / 2)) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, alphaXPosition, alphaYPosition);
        return animacijaUToku;
    }


    /// <summary>
    /// Reports whether the pointer is over anything interactive in the hidden view and sets the
    /// button sprites. A hovered button gets sprite index 1 and the other buttons are reset to
    /// index 0. The zoom button's pair is shifted by 2 while zoom is on, so it uses indices 0/1
    /// when zoom is off and 2/3 when it is on.
    /// </summary>
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        int offsetZoom = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija) offsetZoom = 2;
        bool mouseOverSkrivenaPozadina = false;

        // Only indices from the main-picture count up to the total belong to the hidden
        // background. An item counts only when it is still being searched for (flag 1) and has not
        // been found (flag 0).
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (((predmeti[i]) == pogodjeniObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                mouseOverSkrivenaPozadina = true;
            }
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + offsetZoom].GetComponent<SpriteRenderer>().sprite;
            mouseOverSkrivenaPozadina = true;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + offsetZoom].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverSkrivenaPozadina = true;
        }
        // The hint button is considered only when the room has a hint and a hidden item remains in
        // this view. It is highlighted and reported as hovered only once the charge time has
        // reached its full value. When it is not yet charged, the other two buttons are still
        // reset to normal, but the method does not report a hover for the hint.
        if ((hintHint == pogodjeniObjekat) && DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                mouseOverSkrivenaPozadina = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + offsetZoom].GetComponent<SpriteRenderer>().sprite;
        }
        return mouseOverSkrivenaPozadina;
    }

    /// <summary>
    /// Puts all three buttons back to their normal sprites, still respecting the zoom offset of 2
    /// for the zoom button.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int offsetZoom = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija) offsetZoom = 2;
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + offsetZoom].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a clicked object to an action code: 101 for hint, 102 for zoom, 109 for back, and −10
    /// for none. The hint code requires only that the room has a hint; the charge level is not
    /// checked here. The checks run in sequence, so if one object matched several of them, the last
    /// match would win.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        int pritisnutoDugmeSkrivenaPozadina = -10;
        if ((hintHint == pogodjeniObjekat) && DaLiPostojiHintUProstoriji())
        {
            pritisnutoDugmeSkrivenaPozadina = 101;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            pritisnutoDugmeSkrivenaPozadina = 102;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            pritisnutoDugmeSkrivenaPozadina = 109;
        }
        return pritisnutoDugmeSkrivenaPozadina;
    }

    /// <summary>
    /// Returns the array index of a clicked hidden-background item that is still searched for and
    /// not yet found, or −10 if there is none. Valid results are never below the main-picture
    /// count, so callers can tell them apart from −10. If several entries matched, the highest
    /// index would be returned.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
    {
        int pritisnutoDugmeIznadPredmeta = -10;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (((predmeti[i]) == pogodjeniObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                pritisnutoDugmeIznadPredmeta = i;
            }
        }

        return pritisnutoDugmeIznadPredmeta;
    }

    /// <summary>
    /// Swaps which zoom button is active. The main-view zoom button and the hidden-view one are
    /// never both left active by this pair of methods.
    /// </summary>
    public void UkljuciZoomInSkrivenaLokacija()
    {
        zoomIn.SetActive(false);
        zoomInSkrivenaLokacija.SetActive(true);
    }

    public void IskljuciZoomInSkrivenaLokacija()
    {
        zoomIn.SetActive(true);
        zoomInSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Clears every star slot's arrays and the any-star-active flag. The star GameObjects' active
    /// state is not changed here.
    /// </summary>
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        protekloVremeOdPrethodneIspusteneZvezdice = 0f;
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
    /// Spawns at most one star per call, and only once the accumulated time exceeds the current
    /// random wait. If every slot is busy, the timer is not reset, so a star spawns on the first
    /// later call that finds a free slot.
    /// </summary>
    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {
        UnityEngine.Vector3 mouseOverPosition = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float mouseX = mouseOverPosition.x;
        float mouseY = mouseOverPosition.y;
        int currentIndexIspusteneZvezdice = 0;

        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            bool daliJePronadjenNeaktivanObjekatZvezdice = false;
            // The flag stops the choice from changing after the first match, so the lowest free
            // slot index is the one used.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if ((!daliJePronadjenNeaktivanObjekatZvezdice) && (!(animiranjeUTokuZvezdiceSkrivenePozadine[i])))
                {
                    daliJePronadjenNeaktivanObjekatZvezdice = true;
                    currentIndexIspusteneZvezdice = i;
                }
            }


            if (daliJePronadjenNeaktivanObjekatZvezdice)
            {

                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;

                protekloVremeOdPrethodneIspusteneZvezdice = 0f;

                // Each new star gets a fresh wait of 0.05–0.1 s before the next one, plus a random
                // offset of up to ±5 world units on each axis from the pointer position.
                vremeCekanjaDoNaredneZvezdice =  UnityEngine.Random.Range(0.05f, 0.1f);
                float randomPickerX = UnityEngine.Random.Range(-5f, 5f);
                float randomPickerY = UnityEngine.Random.Range(-5f, 5f);

                trenutnaPozicijaXZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] = mouseX + randomPickerX;
                trenutnaPozicijaYZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] = mouseY + randomPickerY;



                // Each star keeps two coordinate sets that are related by a factor of 2. In normal
                // view, the base set is the spawn point and the zoomed set is double it. In zoomed
                // view, the spawn point becomes the zoomed set, and the base set is half its
                // offset from the background centre. Example: spawn at (6, 4) with centre (2, 0)
                // gives a base set of (2, 2).
                if (vrednostZumiranja == 1) //normal view
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[currentIndexIspusteneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[currentIndexIspusteneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[currentIndexIspusteneZvezdice] = 2 * (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[currentIndexIspusteneZvezdice]);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[currentIndexIspusteneZvezdice] = 2 * (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[currentIndexIspusteneZvezdice]);


                }
                else //zoomInSkrivenaLokacija view
                {
                    float referencaXZaUvecanjeZvezdica = pozadinaCentarXOsa; // referenca je sredina ekrana tako da ovde imamo sredinu prozora koji se uvecava
                    float referencaYZaUvecanjeZvezdica = pozadinaCentarYOsa; // referenca je sredina ekrana tako da ovde imamo sredinu prozora koji se uvecava

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[currentIndexIspusteneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[currentIndexIspusteneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[currentIndexIspusteneZvezdice] = 0.5f*(trenutnaPozicijaXZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] - referencaXZaUvecanjeZvezdica);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[currentIndexIspusteneZvezdice] = 0.5f*(trenutnaPozicijaYZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] - referencaYZaUvecanjeZvezdica);
                }

                // The drift per axis is in the range −2..2. The animation method scales it by
                // frame time.
                pomerajXZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] = UnityEngine.Random.Range(-2f, 2f);
                pomerajYZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] = UnityEngine.Random.Range(-2f, 2f);
                alphaZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] = 1f;
                scaleZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
                animiranjeUTokuZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice] = true;


                zvezdiceZaPortDoSkrivenePozadine[currentIndexIspusteneZvezdice].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[currentIndexIspusteneZvezdice].transform.localPosition = new UnityEngine.Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice], 0f);
                zvezdiceZaPortDoSkrivenePozadine[currentIndexIspusteneZvezdice].GetComponent<Renderer>().material.color = new UnityEngine.Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice]);
                // Scale is multiplied by the zoom value, so stars look proportionally larger when
                // zoomed in.
                zvezdiceZaPortDoSkrivenePozadine[currentIndexIspusteneZvezdice].transform.localScale = new UnityEngine.Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[currentIndexIspusteneZvezdice], 1f);

            }
        }
    }

    /// <summary>
    /// Called every frame, this advances each in-progress star and frees any star older than 1.5 s.
    /// At the end it recomputes the any-star-active flag from all slots, so the loop can be skipped
    /// entirely once every star has expired.
    /// </summary>
    public void AnimirajZvezdiceSkrivenePozadine()
    {
        float timePassed = Time.deltaTime;


        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
        {
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
                {
                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += timePassed;
                    // When a star expires, its slot's values are zeroed, the slot is marked free
                    // for reuse by the activation method, and the sprite is hidden.
                    if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
                    {
                        //***** Cime zavrsava animacija objekta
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
                        //**** Animacija objekta 
                        float adjustmentOfSpeedForDiferentTimePass = 30;
                        // Multiplying frame time by 30 makes the drift frame-rate independent,
                        // with the drift expressed per 1/30 s. Example: at 60 fps, 0.0167 × 30 ≈
                        // 0.5, so a drift of 2 moves 1 unit per frame, which is 60 units per
                        // second.
                        float effectiveTimePass = Time.deltaTime * adjustmentOfSpeedForDiferentTimePass;

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] + effectiveTimePass * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] + effectiveTimePass * pomerajYZvezdiceSkrivenePozadine[i];

                        // The zoomed coordinates move twice as far each frame, which keeps the 2×
                        // relation set up when the star was spawned.
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + 2 * effectiveTimePass * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + 2 * effectiveTimePass * pomerajYZvezdiceSkrivenePozadine[i];


                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + effectiveTimePass * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + effectiveTimePass * pomerajYZvezdiceSkrivenePozadine[i];
                        // The star stays fully opaque for its first second and then fades linearly
                        // to 0 at 1.5 s. Example: at 1.25 s, alpha = 1 − 0.25 / 0.5 = 0.5.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1.0f)
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1.0f;
                        }
                        else
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1.0f) / 0.5f;
                        }
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new UnityEngine.Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new UnityEngine.Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new UnityEngine.Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
                    }
                }
            }
        }

        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
            }
        }

    }

    /// <summary>
    /// Rewrites the score text only for values above 999. Lower or negative values leave the
    /// existing text untouched. The value is split into a thousands part and three single digits,
    /// and the localized separator is placed between them. Example: 12345 gives "12" + separator +
    /// "345", and 1005 gives "1" + separator + "005", because each lower digit is printed even when
    /// it is zero. Anything at or above a million stays inside the thousands part, so 1234567 gives
    /// "1234" + separator + "567".
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int hiljadePoenaLevel11 = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotinePoenaLevel11 = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetinePoenaLevel11 = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinicePoenaLevel11 = brojPoena;

            textScore.text = System.Convert.ToString(hiljadePoenaLevel11) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotinePoenaLevel11)
                + System.Convert.ToString(desetinePoenaLevel11) + System.Convert.ToString(jedinicePoenaLevel11);
        }
    }



    /// <summary>
    /// Uses the same digit split as the score formatter, but replaces the entire level-completed
    /// text with the formatted number alone. For values of 999 or less, the text is left as it was.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int hiljadePoenaLevel11 = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotinePoenaLevel11 = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetinePoenaLevel11 = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinicePoenaLevel11 = brojPoena;

            textLevelCompleted.text = System.Convert.ToString(hiljadePoenaLevel11) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotinePoenaLevel11)
               + System.Convert.ToString(desetinePoenaLevel11) + System.Convert.ToString(jedinicePoenaLevel11);


        }
    }


}
