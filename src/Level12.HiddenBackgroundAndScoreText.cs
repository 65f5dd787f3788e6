/*
 * Drives a hidden-background view in four parts: a second camera whose viewport grows from or
 * shrinks to a point, hover sprites and click codes for its buttons and items, short-lived star
 * sprites spawned around the mouse pointer, and score text with a thousands separator. The grow
 * and shrink methods share the timer timeOfAnimationFadeInSkrivenaPozadina and neither resets it,
 * so it has to start at zero before each run; each returns true once 0.25 s has passed. Star
 * spawning and star animation share the same per-slot arrays: spawning claims a free slot, and
 * animating advances that slot and frees it after 1.5 s. Hover and press handling compares the hit
 * object with the three buttons and with items indexed from
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour {

    /// <summary>
    /// Grows the camera viewport from zero to full size over 0.25 s, returning false until then;
    /// koliko is the size fraction, e.g. 0.5 at t = 0.125 s, when the centre is also halfway from
    /// the start position to the end position.
    /// </summary>
    public bool SkrivenaPozadinaUvecavaj()
    {
        bool izvrseno = false;
        float koliko = 0.0f;

        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        koliko = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

        // Linear interpolation of the viewport centre by the same t/0.25 fraction used for size,
        // so motion and growth stay in step.
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + ((KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + ((KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f);

        // Once past 0.25 s the fraction is clamped to 1 and the centre snapped to the end point,
        // so a long final frame cannot overshoot full size.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            koliko = 1.0f;
            izvrseno = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

        // Width and height are normalized viewport fractions: the hidden background size divided
        // by screen size, scaled by koliko.
        float sirina = koliko * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float visina = koliko * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        // A world position is converted to viewport space by shifting by half the screen and
        // dividing by screen size, so position 0 maps to 0.5; subtracting half the width centres
        // the rect there, e.g. width 0.4 at position 0 gives recX = -0.2 + 0.5 = 0.3.
        float recX = -0.5f * sirina + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float recY = -0.5f * visina + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA / 2.0f) / VISINA_EKRANA;

        kameraZaSkrivenuPozadinu.rect = new Rect(recX, recY, sirina, visina);

        return izvrseno;
    }


    /// <summary>
    /// Mirror of the growing method: size goes from 1 down to 0 over 0.25 s while the centre moves
    /// from the end point toward the start point, returning true when done.
    /// </summary>
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool izvrseno = false;

        float koliko = 0.0f;

        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        koliko = 1.0f - (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);

        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + ((pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + ((pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
   
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            // A zero fraction collapses the rect to zero width and height, so nothing from this
            // camera remains visible.
            koliko = 0.0f;
            izvrseno = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

        float sirina = koliko * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float visina = koliko * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        float recX = -0.5f * sirina + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float recY = -0.5f * visina + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA / 2.0f) / VISINA_EKRANA;

        kameraZaSkrivenuPozadinu.rect = new Rect(recX, recY, sirina, visina);

        return izvrseno;
    }

    /// <summary>
    /// Returns true when the pointer is over a searched, not-yet-found hidden item or over an
    /// active button, and sets the hover sprites for the three buttons.
    /// </summary>
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        int mouseOverUcktoFull = 0;

        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            // Offset into mustraZoomIn: entries 0 and 1 are used while zoom is off, 2 and 3 while
            // it is on, each pair being normal and hover.
            mouseOverUcktoFull = 2;
        }

        bool mouseOverDaLiPostojiBilo = false;

        // Only items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward count here; a
        // flag of 1 means the item is searched for and 0 means it is still unfound.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        mouseOverDaLiPostojiBilo = true;
                    }
                }
            }
        }

        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[mouseOverUcktoFull].GetComponent<SpriteRenderer>().sprite;
            mouseOverDaLiPostojiBilo = true;
        }

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[mouseOverUcktoFull + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverDaLiPostojiBilo = true;
        }

        // The hint shows its hover sprite and reports a hover only when a hint exists, a hidden
        // item remains here and the charge timer is full; the other buttons are reset to normal
        // even while the hint is uncharged.
        if (hintHint == pogodjeniObjekat)
        {
            if (DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
            {
                if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
                {
                    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                    mouseOverDaLiPostojiBilo = true;
                }

                backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
                zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[mouseOverUcktoFull].GetComponent<SpriteRenderer>().sprite;
            }
        }

        return mouseOverDaLiPostojiBilo;
    }

    /// <summary>
    /// Resets all three buttons to their normal sprites, keeping the zoom button on the pair that
    /// matches the current zoom state.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int mouseOverUcktoFull = 0;

        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            mouseOverUcktoFull = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[mouseOverUcktoFull].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a clicked button to a code: 101 for hint, 102 for zoom, 109 for back, and -10 for no
    /// match. Unlike hover, the hint click does not check the charge timer.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        int brojPolja_zaPritisnutoDugmeSkrivenaPozadina = -10;

        if ((hintHint == pogodjeniObjekat) && (DaLiPostojiHintUProstoriji()))
        {
            brojPolja_zaPritisnutoDugmeSkrivenaPozadina = 101;
        }

        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            brojPolja_zaPritisnutoDugmeSkrivenaPozadina = 102;
        }

        // Checked last, so if one object matched several buttons, the back button's code would
        // win.
        if (backToMainMenu == pogodjeniObjekat)
        {
            brojPolja_zaPritisnutoDugmeSkrivenaPozadina = 109;
        }

        return brojPolja_zaPritisnutoDugmeSkrivenaPozadina;
    }

    /// <summary>
    /// Returns the index of a clicked hidden item that is searched and not yet found, or -10; the
    /// loop does not break, so the last matching index wins.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
    {
        int brojPolja_zaPritisnutoDugmeSkrivenaPozadinaIznadPredmeta = -10;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        brojPolja_zaPritisnutoDugmeSkrivenaPozadinaIznadPredmeta = i;
                    }
                }
            }
        }

        return brojPolja_zaPritisnutoDugmeSkrivenaPozadinaIznadPredmeta;
    }


    /// <summary>
    /// Shows the hidden-location zoom button in place of the main one; the two are always toggled
    /// together so only one is active.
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
    /// Puts every star slot back to idle with zeroed coordinates, drift, time, alpha and scale, and
    /// clears the flag that any star is animating.
    /// </summary>
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0.0f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0.0f;

            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0.0f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0.0f;

            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0.0f;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0.0f;
            pomerajXZvezdiceSkrivenePozadine[i] = 0.0f;
            pomerajYZvezdiceSkrivenePozadine[i] = 0.0f;
            vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0.0f;
            alphaZvezdiceSkrivenePozadine[i] = 0.0f;
            scaleZvezdiceSkrivenePozadine[i] = 0.0f;
            animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
        }
    }

    /// <summary>
    /// Spawns at most one star per call once the randomized wait has elapsed and a free slot
    /// exists.
    /// </summary>
    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {
        Vector3 mouseClickWorldPos;
        float mousePosX;
        float mousePosY;

        // The mouse position is converted to world space through the main camera, not the
        // hidden-background camera.
        mouseClickWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosX = mouseClickWorldPos.x;
        mousePosY = mouseClickWorldPos.y;

        int brojPolja = 0;

        // The wait timer keeps accumulating while every slot is busy, so a star spawns in the
        // first call after a slot frees up.
        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;

        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            bool izvrseno = false;

            // The izvrseno guard keeps the first free slot found, so the lowest free index is
            // always reused.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (!izvrseno)
                {
                    if (!animiranjeUTokuZvezdiceSkrivenePozadine[i])
                    {
                        izvrseno = true;
                        brojPolja = i;
                    }
                }
            }

            if (izvrseno)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;

                // The next star waits a random 0.05 to 0.1 s.
                vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);

                // Stars start at a random offset of up to 5 units on each axis from the pointer.
                trenutnaPozicijaXZvezdiceSkrivenePozadine[brojPolja] = mousePosX + UnityEngine.Random.Range(-5.0f, 5.0f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[brojPolja] = mousePosY + UnityEngine.Random.Range(-5.0f, 5.0f);


                // Two coordinate sets are kept per star, normal and zoomed (UVECAN). At zoom 1 the
                // zoomed set is double the spawn position, e.g. x 3 gives 6. At zoom 2 the spawn
                // position is the zoomed coordinate and the normal one is half its offset from the
                // background centre, e.g. x 10 with centre 4 gives 0.5 * 6 = 3.
                if (vrednostZumiranja == 1.0f)
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[brojPolja] = trenutnaPozicijaXZvezdiceSkrivenePozadine[brojPolja];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[brojPolja] = trenutnaPozicijaYZvezdiceSkrivenePozadine[brojPolja];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[brojPolja] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[brojPolja];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[brojPolja] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[brojPolja];
                }
                else // vrednostZumiranja je 2
                {
                    float xCentarPozadine = pozadinaCentarXOsa;
                    float yCentarPozadine = pozadinaCentarYOsa;

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[brojPolja] = trenutnaPozicijaXZvezdiceSkrivenePozadine[brojPolja];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[brojPolja] = trenutnaPozicijaYZvezdiceSkrivenePozadine[brojPolja];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[brojPolja] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[brojPolja] - xCentarPozadine);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[brojPolja] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[brojPolja] - yCentarPozadine);
                }
                

                // Per-axis drift of up to 2 in either direction; the animation multiplies it by 30
                // per second, giving up to 60 units per second.
                pomerajXZvezdiceSkrivenePozadine[brojPolja] = UnityEngine.Random.Range(-2.0f, 2.0f);
                pomerajYZvezdiceSkrivenePozadine[brojPolja] = UnityEngine.Random.Range(-2.0f, 2.0f);
                alphaZvezdiceSkrivenePozadine[brojPolja] = 1.0f;

                // Scale is fixed at spawn; display scale multiplies it by the zoom value, so stars
                // look twice as large at zoom 2.
                scaleZvezdiceSkrivenePozadine[brojPolja] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);

                animiranjeUTokuZvezdiceSkrivenePozadine[brojPolja] = true;

                zvezdiceZaPortDoSkrivenePozadine[brojPolja].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[brojPolja].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[brojPolja], trenutnaPozicijaYZvezdiceSkrivenePozadine[brojPolja], 0.0f);
                zvezdiceZaPortDoSkrivenePozadine[brojPolja].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceSkrivenePozadine[brojPolja]);
                zvezdiceZaPortDoSkrivenePozadine[brojPolja].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[brojPolja], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[brojPolja], 1.0f);
            }
        }
    }

    /// <summary>
    /// Advances every active star each call; after 1.5 s a star's slot is zeroed and its object
    /// hidden, which makes the slot free for spawning again.
    /// </summary>
    public void AnimirajZvezdiceSkrivenePozadine()
    {
        float deltaTime = Time.deltaTime;

        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
        {
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
                {

                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += deltaTime;

                    if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
                    {
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0.0f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0.0f;

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0.0f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0.0f;

                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0.0f;
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0.0f;
                        pomerajXZvezdiceSkrivenePozadine[i] = 0.0f;
                        pomerajYZvezdiceSkrivenePozadine[i] = 0.0f;
                        vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0.0f;
                        alphaZvezdiceSkrivenePozadine[i] = 0.0f;
                        scaleZvezdiceSkrivenePozadine[i] = 0.0f;
                        animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;

                        zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
                    }
                    else
                    {
                        // Zoomed coordinates move at twice this step, matching the 2x relation set
                        // at spawn, while the drawn position uses the unscaled step.
                        float deltaPath = Time.deltaTime * 30.0f;

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += deltaPath * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += deltaPath * pomerajYZvezdiceSkrivenePozadine[i];

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2.0f * deltaPath * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2.0f * deltaPath * pomerajYZvezdiceSkrivenePozadine[i];

                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaPath * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaPath * pomerajYZvezdiceSkrivenePozadine[i];

                        // Alpha stays at 1 for the first second, then falls linearly to 0 over the
                        // next 0.5 s; at 1.25 s it is 1 - 0.25 / 0.5 = 0.5.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1.0f)
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1.0f;
                        }
                        else
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1.0f - ((vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1.0f) / 0.5f);
                        }

                        
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceSkrivenePozadine[i]);
                    }
                }
            }
        }

        // The flag is recomputed after the update so it turns false once every slot has been
        // freed, which lets the main loop be skipped while no star is alive.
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
    /// Only scores above 999 are rewritten, as the thousands followed by the separator and three
    /// digits; for 999 or less the text is left unchanged.
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena)
    {
        if (brojPoena > 999)
        {
            // tretman za prikaz hiljade

            int prvacifra = brojPoena / 1000;
            brojPoena = brojPoena % 1000;

            int drugacifra = brojPoena / 100;
            brojPoena = brojPoena % 100;

            int trececifra = brojPoena / 10;
            brojPoena = brojPoena % 10;

            int cetvrtacifra = brojPoena;

            // Each lower digit is emitted separately, so zeros are kept: 1005 gives 1, then 0, 0
            // and 5, and 12345 gives 12 before the separator, then 345.
            textScore.text = Convert.ToString(prvacifra) + stringZaLokalizacijuHiljada + Convert.ToString(drugacifra) + Convert.ToString(trececifra) + Convert.ToString(cetvrtacifra);
        }
    }

    /// <summary>
    /// Same thousands formatting as the score text, written to the level-completed text, and
    /// likewise only for values above 999.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        if (brojPoena > 999)
        {
            // tretman za prikaz hiljade

            int prvacifra = brojPoena / 1000;
            brojPoena = brojPoena % 1000;

            int drugacifra = brojPoena / 100;
            brojPoena = brojPoena % 100;

            int trececifra = brojPoena / 10;
            brojPoena = brojPoena % 10;

            int cetvrtacifra = brojPoena;

            textLevelCompleted.text = Convert.ToString(prvacifra) + stringZaLokalizacijuHiljada + Convert.ToString(drugacifra) + Convert.ToString(trececifra) + Convert.ToString(cetvrtacifra);
        }

    }
}
