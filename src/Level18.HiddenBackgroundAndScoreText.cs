/*
 * Drives the hidden background of this level: it grows and shrinks the viewport of a second
 * camera, handles hover and clicks on that view's buttons and on the items placed in it, runs a
 * pooled trail of fading stars under the mouse, and formats scores of 1000 and above with a
 * thousands separator. The two viewport animations share one timer,
 * timeOfAnimationFadeInSkrivenaPozadina, which they add to but never reset, so the caller must
 * zero it before each run. The star methods work on parallel arrays indexed by slot.
 * InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine clears those arrays,
 * AktivirajAnimiranjeZvezdicaSkrivenePozadine fills free slots, and
 * AnimirajZvezdiceSkrivenePozadine advances and frees them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour
{
    /// <summary>
    /// Opening animation, called once per frame until it returns true. It adds the frame time to
    /// the shared timer and takes t/0.25 as both the size fraction and the interpolation factor.
    /// The centre moves in a straight line from the start position to the end position. For
    /// example, at t = 0.125 the size is 0.5 and the centre is halfway. Once more than 0.25 s have
    /// passed, the size is clamped to 1, the end position is forced and the method returns true.
    /// </summary>
    public bool SkrivenaPozadinaUvecavaj()
    {
        bool animacijaIzvrsenaDoKraja = false;

        float finalRatioScaleKameraZaSkrivenuPozadinu = 0f;
        
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        
        // Before the clamp below, this ratio is at most 1 only because the clamp catches every t
        // above 0.25.
        finalRatioScaleKameraZaSkrivenuPozadinu = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            finalRatioScaleKameraZaSkrivenuPozadinu = 1f;
            animacijaIzvrsenaDoKraja = true;

            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        // The camera transform is set on every frame so that only its viewport rect changes during
        // the animation.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);

        // Viewport width and height are normalized fractions of the screen: the scaled
        // hidden-background size divided by the screen size. A size fraction of 0 gives an empty
        // rect.
        float deoSirineSkrivenePozadine = finalRatioScaleKameraZaSkrivenuPozadinu * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float deoVisineSkrivenePozadine = finalRatioScaleKameraZaSkrivenuPozadinu * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;

        // The position is measured from the screen centre, so half the screen width is added
        // before normalizing. Subtracting half the rect width then turns the centre point into the
        // rect's lower-left corner. The y line does the same with a fixed 576 offset.
        float xxx = -0.5f * deoSirineSkrivenePozadine + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float yyy = -0.5f * deoVisineSkrivenePozadine + (aktuelnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;

        kameraZaSkrivenuPozadinu.rect = new Rect(xxx, yyy, deoSirineSkrivenePozadine, deoVisineSkrivenePozadine);

        return animacijaIzvrsenaDoKraja;
    }
    
    /// <summary>
    /// Closing animation, the mirror of SkrivenaPozadinaUvecavaj. The size fraction falls from 1 to
    /// 0 over 0.25 s, and the centre moves from the end position back toward the start position. It
    /// relies on the same shared timer, which must be reset before the first call. It returns true
    /// once the time is past 0.25 s and the size is 0.
    /// </summary>
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool animacijaIzvrsenaDoKraja = false;
        
        float finalRatioScaleKameraZaSkrivenuPozadinu = 0f;
        
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        
        // For example, at t = 0.2 the size is 1 - 0.8 = 0.2 of full. At the final frame the
        // fraction is forced to 0, so the camera rect collapses to zero width and height.
        finalRatioScaleKameraZaSkrivenuPozadinu = 1f - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            finalRatioScaleKameraZaSkrivenuPozadinu = 0f;
            animacijaIzvrsenaDoKraja = true;
            
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);

        float deoSirineSkrivenePozadine = finalRatioScaleKameraZaSkrivenuPozadinu * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float deoVisineSkrivenePozadine = finalRatioScaleKameraZaSkrivenuPozadinu * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        
        float xxx = -0.5f * deoSirineSkrivenePozadine + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float yyy = -0.5f * deoVisineSkrivenePozadine + (aktuelnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;

        kameraZaSkrivenuPozadinu.rect = new Rect(xxx, yyy, deoSirineSkrivenePozadine, deoVisineSkrivenePozadine);
        
        return animacijaIzvrsenaDoKraja;
    }

    /// <summary>
    /// Hover check for the hidden-background view. It returns true when the object under the mouse
    /// is a still-unfound item that is being sought, or a button that can react, and it swaps
    /// button sprites to show which button is highlighted.
    /// </summary>
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // Offset into mustraZoomIn: sprites 0 and 1 are the normal and hover images while zoom is
        // off, and sprites 2 and 3 are used while zoom is on. Adding 1 to the offset selects the
        // hover image.
        int motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa = 2;
        }

        bool mouseOverObjekat = false;
        // Only the item indices from the main-picture count up to the total belong to the hidden
        // background. An item reacts only if it is flagged 1 as sought and 0 as not yet found.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        mouseOverObjekat = true;
                    }
                }
            }
        }
        // Each button branch highlights its own sprite and puts the other two back to normal, so
        // that only one button looks active at a time.
        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa].GetComponent<SpriteRenderer>().sprite;
            mouseOverObjekat = true;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverObjekat = true;
        }
        // The hint only reacts when the room has a hint and an item remains in the hidden
        // background. It is highlighted and counts as hovered only when its recharge time has
        // reached the full value. The other two buttons are reset even when the hint is still
        // charging.
        if (hintHint == pogodjeniObjekat)
        {
            if (DaLiPostojiHintUProstoriji())
            {
                if (DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
                {
                    if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
                    {
                        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                        mouseOverObjekat = true;
                    }
                    backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
                    zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa].GetComponent<SpriteRenderer>().sprite;
                }
            }
        }

        return mouseOverObjekat;
    }

    /// <summary>
    /// Puts all three buttons back to their normal sprites. The zoom button keeps the sprite pair
    /// that matches the current zoom state.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[motnjaUkoliko0DoKomadauveceanomVerzijom1DoIceGa].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    
    /// <summary>
    /// Maps a clicked button to an action code: 101 for hint, 102 for zoom and 109 for back, with
    /// -10 meaning nothing. Unlike the hover check, hint is reported whenever the room has a hint,
    /// whatever its charge or the items left.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        int vrednostPritisnutogDugmeta = -10;
        if (hintHint == pogodjeniObjekat)
        {
            if (DaLiPostojiHintUProstoriji())
            {
                vrednostPritisnutogDugmeta = 101;
            }
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            vrednostPritisnutogDugmeta = 102;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            vrednostPritisnutogDugmeta = 109;
        }
        
        return vrednostPritisnutogDugmeta;
    }
    
    /// <summary>
    /// Returns the array index of the clicked hidden-background item, or -10 for no item. It uses
    /// the same sought-and-not-found rule as the hover check. If the same object appears at several
    /// indices, the last matching index is returned.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
    {
        int vrednostPritisnutogDugmeta = -10;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        vrednostPritisnutogDugmeta = i;
                    }
                }
            }
        }
        
        return vrednostPritisnutogDugmeta;
    }

    /// <summary>
    /// Switches between the two zoom buttons, so that the hidden-location version is the only one
    /// shown while this view is open; IskljuciZoomInSkrivenaLokacija reverses it.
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
    /// Clears the data of every star slot and marks all slots idle. The star GameObjects themselves
    /// are not deactivated here.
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
    /// Called per frame while the trail should run. It adds the frame time and, once the random
    /// wait has passed, starts one star in the first idle slot. If every slot is busy, the timer is
    /// not reset, so the spawn is tried again on the next frame.
    /// </summary>
    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {
        Vector3 posMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float x_posMouse = posMouse.x;
        float y_posMouse = posMouse.y;

        protekloVremeOdPrethodneIspusteneZvezdice = protekloVremeOdPrethodneIspusteneZvezdice + Time.deltaTime;
        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            bool pronadjenaJedinicaZaNaredneZvezdice = false;
            int idZaNaredneZvezdice = 0;
            // The loop runs through all slots, but the flag keeps the first idle index. For
            // example, if slots 0 and 1 are busy and 2 and 3 are idle, it picks 2.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (pronadjenaJedinicaZaNaredneZvezdice == false)
                {
                    if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == false)
                    {
                        pronadjenaJedinicaZaNaredneZvezdice = true;
                        idZaNaredneZvezdice = i;
                    }
                }
            }

            if (pronadjenaJedinicaZaNaredneZvezdice)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                protekloVremeOdPrethodneIspusteneZvezdice = 0f;
                // The next spawn waits a fresh random 0.05 to 0.1 s, which gives an irregular
                // trail.
                vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);

                // Each star starts up to 5 world units from the mouse on each axis.
                trenutnaPozicijaXZvezdiceSkrivenePozadine[idZaNaredneZvezdice] = x_posMouse + UnityEngine.Random.Range(-5f, 5f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[idZaNaredneZvezdice] = y_posMouse + UnityEngine.Random.Range(-5f, 5f);

                // Each star keeps two coordinate pairs: a base pair and an enlarged pair, which is
                // twice the base. At zoom 1 the mouse position is the base, and the enlarged pair
                // is doubled. Otherwise the mouse position is taken as the enlarged pair, and the
                // base is half its offset from the background centre. For example, with the centre
                // at 10 and the mouse at 30, the base is 10.
                if (vrednostZumiranja == 1f)
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[idZaNaredneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[idZaNaredneZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[idZaNaredneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[idZaNaredneZvezdice];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[idZaNaredneZvezdice] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[idZaNaredneZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[idZaNaredneZvezdice] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[idZaNaredneZvezdice];
                }
                else
                {
                    float x_srediste = pozadinaCentarXOsa;
                    float y_srediste = pozadinaCentarYOsa;
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[idZaNaredneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[idZaNaredneZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[idZaNaredneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[idZaNaredneZvezdice];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[idZaNaredneZvezdice] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[idZaNaredneZvezdice] - x_srediste);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[idZaNaredneZvezdice] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[idZaNaredneZvezdice] - y_srediste);
                }

                // The random drift velocity per axis, between -2 and 2, is applied every frame by
                // AnimirajZvezdiceSkrivenePozadine.
                pomerajXZvezdiceSkrivenePozadine[idZaNaredneZvezdice] = UnityEngine.Random.Range(-2f, 2f);
                pomerajYZvezdiceSkrivenePozadine[idZaNaredneZvezdice] = UnityEngine.Random.Range(-2f, 2f);

                //reset vrednosti za zvezdicu
                alphaZvezdiceSkrivenePozadine[idZaNaredneZvezdice] = 1f;
                scaleZvezdiceSkrivenePozadine[idZaNaredneZvezdice] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
                animiranjeUTokuZvezdiceSkrivenePozadine[idZaNaredneZvezdice] = true;

                //postavljanje u runtime
                zvezdiceZaPortDoSkrivenePozadine[idZaNaredneZvezdice].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[idZaNaredneZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[idZaNaredneZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[idZaNaredneZvezdice], 0);
                zvezdiceZaPortDoSkrivenePozadine[idZaNaredneZvezdice].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[idZaNaredneZvezdice]);
                // Visual scale is multiplied by the zoom value, so stars look the same size
                // relative to the zoomed background.
                zvezdiceZaPortDoSkrivenePozadine[idZaNaredneZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[idZaNaredneZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[idZaNaredneZvezdice], 1f);
            }
        }
    }
    
    /// <summary>
    /// Per-frame update of the star pool. Each active star drifts, stays fully opaque for 1 s,
    /// fades linearly to 0 by 1.5 s, and then has its slot cleared and its GameObject hidden so
    /// that the spawner can reuse it.
    /// </summary>
    public void AnimirajZvezdiceSkrivenePozadine()
    {
        float animationDeltaTime = Time.deltaTime;

        // The flag lets the whole loop be skipped when no star is active; it is recomputed at the
        // end of this method.
        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
        {
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
                {
                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += animationDeltaTime;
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
                        // The drift is frame-rate scaled: deltaTime times 30 times the velocity.
                        // For example, at about 60 fps with a velocity of 2, a star moves about 1
                        // unit per frame. The enlarged coordinates move twice as far so that they
                        // stay at double the base.
                        float motnjaMEHJU = UnityEngine.Time.deltaTime * 30f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] + motnjaMEHJU * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] + motnjaMEHJU * pomerajYZvezdiceSkrivenePozadine[i];

                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + 2f * motnjaMEHJU * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + 2f * motnjaMEHJU * pomerajYZvezdiceSkrivenePozadine[i];

                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + motnjaMEHJU * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + motnjaMEHJU * pomerajYZvezdiceSkrivenePozadine[i];
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1f)
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1f;
                        }
                        else
                        {
                            // For example, at 1.25 s the alpha is 1 - 0.25 / 0.5 = 0.5.
                            alphaZvezdiceSkrivenePozadine[i] = 1f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1f) / 0.5f;
                        }
                        

                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
                    }
                }
            }
        }
        
        // The flag is rebuilt from the slots, so it turns false on the frame the last star
        // expires.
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
    /// Rewrites the score text for values of 1000 and above as the thousands part, the localized
    /// separator and exactly three lower digits. For example, 1005 becomes "1", the separator and
    /// "005", and 12345 becomes "12", the separator and "345". Values of 999 or less leave
    /// textScore unchanged, and only one separator is ever inserted.
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int d1_broja = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int d2_broja = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int d3_broja = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int d4_broja = brojPoena;

            textScore.text = System.Convert.ToString(d1_broja) + stringZaLokalizacijuHiljada + System.Convert.ToString(d2_broja) + System.Convert.ToString(d3_broja) + System.Convert.ToString(d4_broja);
        }
    }

    /// <summary>
    /// Same digit split and separator as LokalizujPrikazTextScore, but it writes to
    /// textLevelCompleted. Values of 999 or less leave that text as it was.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int d1_broja = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int d2_broja = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int d3_broja = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int d4_broja = brojPoena;

            textLevelCompleted.text = System.Convert.ToString(d1_broja) + stringZaLokalizacijuHiljada + System.Convert.ToString(d2_broja) + System.Convert.ToString(d3_broja) + System.Convert.ToString(d4_broja);
        }
    }
}
