/*
 * Runs a second camera's zoom-in and zoom-out by resizing its viewport rect, handles hover and
 * press feedback for three buttons and a range of items, drives a trail of star sprites that
 * follows the mouse, and writes point totals above 999 with a thousands separator.
 * SkrivenaPozadinaUvecavaj and SkrivenaPozadinaUmanjuj are meant to be called once per frame. Each
 * adds the frame time to the shared timer timeOfAnimationFadeInSkrivenaPozadina and returns true
 * once 0.25 s have passed. The stars are kept in parallel per-slot arrays indexed 0 to
 * MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE. InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine
 * clears them, AktivirajAnimiranjeZvezdicaSkrivenePozadine fills a free slot at the cursor, and
 * AnimirajZvezdiceSkrivenePozadine moves each star, fades it and frees its slot. The hover and
 * press helpers compare the object under the cursor with the buttons and items and swap sprites or
 * return numeric codes.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    //PRIKAZUJE MU SKRIVENU POZADINU PUNIM EKRANOM
    public bool SkrivenaPozadinaUvecavaj()
    {
        bool kompletnoZavrsenaAnimacijaUvecavanja = false;
        float tempVelicinaKameraRect = 0f;
        // Progress is measured from whatever value this shared timer already holds. This method
        // never resets it, so a run starts from a size factor of zero only if the timer was zero
        // before the first call.
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

        // The size factor is the fraction of the 0.25 s elapsed. After 0.1 s it is 0.1/0.25 = 0.4,
        // and both coordinates below lie 40% of the way from the pocetna values to the KRAJNJA
        // values.
        tempVelicinaKameraRect = (timeOfAnimationFadeInSkrivenaPozadina)/(0.25f);
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine)*(timeOfAnimationFadeInSkrivenaPozadina)/(0.25f);
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine)*(timeOfAnimationFadeInSkrivenaPozadina)/(0.25f);
            
        // The first frame past 0.25 s snaps everything to its end values, so a long frame can't
        // push the size factor above 1 or carry the position past the target. From then on the
        // method returns true.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f) 
        {
            tempVelicinaKameraRect = 1f;
            kompletnoZavrsenaAnimacijaUvecavanja = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        // The camera's local position is set to the same fixed point on every frame, with z at
        // -10. Only the viewport rect changes during the animation.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

        // Camera.rect works in normalized screen fractions. Full size gives a width of
        // SIRINA_SKRIVENE_POZADINE/SIRINA_EKRANA, and at a factor of 0.4 the width is 40% of that.
        float tempViewPortWidth = tempVelicinaKameraRect*SIRINA_SKRIVENE_POZADINE/SIRINA_EKRANA;
        float tempViewPortHeight = tempVelicinaKameraRect*VISINA_SKRIVENE_POZADINE/VISINA_EKRANA;
        // Centers the viewport on the current position. Half the width is subtracted so the rect
        // grows evenly around that point. X and Y are offset by half the screen width and height,
        // 1024 and 576.
        float tempViewPortX = (-0.5f)*tempViewPortWidth + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
        float tempViewPortY = (-0.5f)*tempViewPortHeight + (aktuelnaPozicijaYSkrivenePozadine + 576f)/VISINA_EKRANA;

        // Writing the rect on every call, including the final one, is what makes the snapped end
        // size and position appear on screen.
        kameraZaSkrivenuPozadinu.rect = new Rect(tempViewPortX, tempViewPortY, tempViewPortWidth, tempViewPortHeight);

        return kompletnoZavrsenaAnimacijaUvecavanja;
    }

    //PRIKAZUJE MU SKRIVENU POZADINU UMANJENU U RELANU
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool kompletnoZavrsenaAnimacijaUmanjivanja = false;
        float tempVelicinaKameraRect = 0f;
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

        // The size factor runs from 1 down to 0 while the position moves from the KRAJNJA values
        // back toward the pocetna values. After 0.1 s the factor is 1 - 0.4 = 0.6 and the position
        // is 40% of the way back.
        tempVelicinaKameraRect = 1f - (timeOfAnimationFadeInSkrivenaPozadina)/(0.25f);
        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE)*(timeOfAnimationFadeInSkrivenaPozadina)/(0.25f);
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)*(timeOfAnimationFadeInSkrivenaPozadina)/(0.25f);
            
        // Past 0.25 s the factor is clamped to 0, so the rect collapses to zero size instead of
        // getting a negative width. The position is set to the KRAJNJA values and the method
        // returns true.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f) 
        {
            tempVelicinaKameraRect = 0f;
            kompletnoZavrsenaAnimacijaUmanjivanja = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

        float tempViewPortWidth = tempVelicinaKameraRect*SIRINA_SKRIVENE_POZADINE/SIRINA_EKRANA;
        float tempViewPortHeight = tempVelicinaKameraRect*VISINA_SKRIVENE_POZADINE/VISINA_EKRANA;
        float tempViewPortX = (-0.5f)*tempViewPortWidth + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
        float tempViewPortY = (-0.5f)*tempViewPortHeight + (aktuelnaPozicijaYSkrivenePozadine + 576f)/VISINA_EKRANA;

        kameraZaSkrivenuPozadinu.rect = new Rect(tempViewPortX, tempViewPortY, tempViewPortWidth, tempViewPortHeight);

        return kompletnoZavrsenaAnimacijaUmanjivanja;
    }

    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // This is an offset into mustraZoomIn. Indices 0 and 1 (normal and hovered) are used while
        // zumiranjeUkljucenoSkrivenaLokacija is false, and indices 2 and 3 while it is true.
        int increasePreviewPicture = 0;

        if (zumiranjeUkljucenoSkrivenaLokacija == true)
            increasePreviewPicture = 2;

        bool mouseOver = false;
        // Only items from index UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
        // UKUPAN_BROJ_PREDMETA are checked. An item counts only while its search flag is 1 and its
        // found flag is 0, so items already found give no hover.
        for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((predmeti[i] == pogodjeniObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                mouseOver = true;
            }
        }

        // Each button branch shows the hovered sprite for the button under the cursor and resets
        // the other two buttons to their normal sprites. At most one button is highlighted at a
        // time.
        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[increasePreviewPicture].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[increasePreviewPicture+1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOver = true;
        }
       // The hint is highlighted only when both helper checks are true and the charge timer has
       // reached UKUPNO_VREME_PUNJENJA_HINT. While it is still charging, mouseOver stays false for
       // the hint, but the other two buttons are still reset.
       if (hintHint==pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true && DaLiPostojiSkriveniPredmetUSkrivenojPozadini() == true)
        {   
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) 
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                mouseOver = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[increasePreviewPicture].GetComponent<SpriteRenderer>().sprite;
        }

        // Returns true when the object is a pending item in the checked range, the back or zoom
        // button, or a fully charged hint.
        return mouseOver;
    }
    /// <summary>
    /// Puts all three buttons back to their normal sprites. The zoom button keeps the pair chosen
    /// by the current zoom flag.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int increasePreviewPicture = 0;

        if (zumiranjeUkljucenoSkrivenaLokacija == true)
            increasePreviewPicture = 2;

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[increasePreviewPicture].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // The value -10 means that no button was hit. The codes are 101 for the hint, 102 for zoom
        // and 109 for back. Pressing the hint only requires DaLiPostojiHintUProstoriji; unlike
        // hover, it does not check the charge or the item helper.
        int pritisnutDugme = -10;

        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
        {
            pritisnutDugme = 101;
        }
        if (zoomInSkrivenaLokacija==pogodjeniObjekat)
        {
            pritisnutDugme = 102;
        }
        if (backToMainMenu==pogodjeniObjekat)
        {
            pritisnutDugme = 109;
        }

        return pritisnutDugme;
    }

     public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
     {
        // Returns the index of the pending item that matches, or -10 if none does. Items that are
        // found or not searched are ignored, and if the same object sits at several indexes, the
        // last one wins.
        int indexPritisnuteStavke = -10;
        for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((predmeti[i] == pogodjeniObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                indexPritisnuteStavke = i;
            }
        }

        return indexPritisnuteStavke;
     }

    public void UkljuciZoomInSkrivenaLokacija()
    {
        // zoomIn and zoomInSkrivenaLokacija are switched as a pair, so exactly one of them stays
        // active after either call.
        zoomIn.SetActive(false);    
        zoomInSkrivenaLokacija.SetActive(true);
    }

    public void IskljuciZoomInSkrivenaLokacija()
    {
        zoomIn.SetActive(true);    
        zoomInSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Clears every star slot and the time since the last star. vremeCekanjaDoNaredneZvezdice keeps
    /// its previous value, so the first new star waits for that interval.
    /// </summary>
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        protekloVremeOdPrethodneIspusteneZvezdice = 0f;

        for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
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

    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {
        // The cursor is converted to world space through Camera.main, so the stars follow the main
        // camera's view of the mouse.
        Vector3 mouseCoordinatesTokomAnimiranjaUWorldTachke = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float trenutnaMousePositionX = mouseCoordinatesTokomAnimiranjaUWorldTachke.x;
        float trenutnaMousePositionY = mouseCoordinatesTokomAnimiranjaUWorldTachke.y;

        int rbrSlobodneZvezdiceKojaSeAktivira = 0;

        // A star is released only once the elapsed time exceeds a random wait of 0.05 to 0.1 s. At
        // 60 fps that gives roughly one star every 3 to 6 frames.
        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;

        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            bool nadjenaSlobodnaZvezdica = false;
            // Takes the free slot with the lowest index. If every slot is busy, nothing is
            // released and the timer keeps growing, so a star appears on the first frame a slot
            // frees up.
            for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if ((nadjenaSlobodnaZvezdica == false) && (animiranjeUTokuZvezdiceSkrivenePozadine[i] == false))
                {
                    nadjenaSlobodnaZvezdica = true;
                    rbrSlobodneZvezdiceKojaSeAktivira = i;
                }
            }

            if (nadjenaSlobodnaZvezdica == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                
                protekloVremeOdPrethodneIspusteneZvezdice = 0f;
                vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);

                // The new star is placed within ±5 units of the cursor on each axis.
                trenutnaPozicijaXZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] = trenutnaMousePositionX + UnityEngine.Random.Range(-5f, 5f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] = trenutnaMousePositionY + UnityEngine.Random.Range(-5f, 5f);
                // Two coordinate sets are kept for each star, a normal one and an UVECAN one. At
                // vrednostZumiranja 1 the UVECAN set is double the normal one. Otherwise the
                // current position becomes the UVECAN set, and the normal set is half its offset
                // from the center: with X = 10 and a center of 4, the normal X is 3 and the UVECAN
                // X is 10.
                if (vrednostZumiranja == 1)
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rbrSlobodneZvezdiceKojaSeAktivira] = trenutnaPozicijaXZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rbrSlobodneZvezdiceKojaSeAktivira] = trenutnaPozicijaYZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[rbrSlobodneZvezdiceKojaSeAktivira] = 2f*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rbrSlobodneZvezdiceKojaSeAktivira];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[rbrSlobodneZvezdiceKojaSeAktivira] = 2f*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rbrSlobodneZvezdiceKojaSeAktivira];                    
                }
                else
                {
                    float pozadinaCentarX = pozadinaCentarXOsa;
                    float pozadinaCentarY = pozadinaCentarYOsa;

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[rbrSlobodneZvezdiceKojaSeAktivira] = trenutnaPozicijaXZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[rbrSlobodneZvezdiceKojaSeAktivira] = trenutnaPozicijaYZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rbrSlobodneZvezdiceKojaSeAktivira] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] - pozadinaCentarX);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rbrSlobodneZvezdiceKojaSeAktivira] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] - pozadinaCentarY);
                }

                // Gives each star a random drift in -2 to 2 per axis. The animation multiplies it
                // by deltaTime*30, so a star moves at most 60 units per second on each axis.
                pomerajXZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] = UnityEngine.Random.Range(-2f, 2f);
                pomerajYZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] = UnityEngine.Random.Range(-2f, 2f);

                alphaZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] = 1f;
                scaleZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
                animiranjeUTokuZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira] = true;

                zvezdiceZaPortDoSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira].transform.localPosition = new UnityEngine.Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira], trenutnaPozicijaYZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira], 0f);
                zvezdiceZaPortDoSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira]);
                // The scale is multiplied by vrednostZumiranja, so stars drawn while zoomed in
                // appear larger.
                zvezdiceZaPortDoSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira].transform.localScale = new UnityEngine.Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira], vrednostZumiranja*scaleZvezdiceSkrivenePozadine[rbrSlobodneZvezdiceKojaSeAktivira], 1f);
            }
        }
    }

    public void AnimirajZvezdiceSkrivenePozadine()
    {
        float dt = Time.deltaTime;

        // While the flag is false, no slot is visited. The flag is still recomputed at the end of
        // the method.
        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
        {
            for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
                {
                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += dt;
                    // A star lives for 1.5 s. When that is over, its slot is zeroed and its object
                    // is hidden, so AktivirajAnimiranjeZvezdicaSkrivenePozadine can reuse the
                    // slot.
                    if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.50f)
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
                        float tempBrzinaPomeranjaZaVreme = Time.deltaTime * 30;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += tempBrzinaPomeranjaZaVreme * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += tempBrzinaPomeranjaZaVreme * pomerajYZvezdiceSkrivenePozadine[i];
                        // The UVECAN coordinates move twice as far per frame, which keeps them at
                        // double the scale of the normal coordinates.
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2*tempBrzinaPomeranjaZaVreme * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2*tempBrzinaPomeranjaZaVreme * pomerajYZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += tempBrzinaPomeranjaZaVreme * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += tempBrzinaPomeranjaZaVreme * pomerajYZvezdiceSkrivenePozadine[i];

                        // Alpha stays at 1 for the first second and then fades linearly over the
                        // last 0.5 s. At 1.25 s the alpha is 1 - 0.25/0.5 = 0.5.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1)
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1f;
                        }
                        else
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i]-1f)/0.5f;
                        }

                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new UnityEngine.Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new UnityEngine.Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i], 1f);
                    }
                }
            }
        }

        // The flag is rebuilt from the slots on every call, so it is true only while at least one
        // star is still animating.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
        }
    }

    public void LokalizujPrikazTextScore(int brojPoena)
    {
        // Values of 999 or less leave textScore unchanged.
        if (brojPoena > 999)
        {
            // Splits off everything above the last three digits by dividing by 1000, so the
            // output has three digits after the separator; 12345 gives 12, then 345.
            int prvaCifraHiljada = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            
            // The three lower digits are always written out, including leading zeros. For example,
            // 1005 gives 1, then the separator, then 0, 0 and 5. The thousands part is written
            // without padding.
            int cifraStotina = brojPoena / 100;
            brojPoena = brojPoena % 100;
            
            int cifraDesetice = brojPoena / 10;
            brojPoena = brojPoena % 10;

            int cifraJedinice = brojPoena;

            textScore.text = Convert.ToString(prvaCifraHiljada) + stringZaLokalizacijuHiljada + Convert.ToString(cifraStotina) + Convert.ToString(cifraDesetice) + Convert.ToString(cifraJedinice);
        }
    }

    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        // Values of 999 or less leave textLevelCompleted unchanged. Above that, 2040 is written as
        // 2, then the separator, then 040.
        if (brojPoena > 999)
        {
            // Splits by 1000 the same way as the score version.
            int prvaCifraHiljada = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            
            int cifraStotina = brojPoena / 100;
            brojPoena = brojPoena % 100;
            
            int cifraDesetice = brojPoena / 10;
            brojPoena = brojPoena % 10;

            int cifraJedinice = brojPoena;

            textLevelCompleted.text = Convert.ToString(prvaCifraHiljada) + stringZaLokalizacijuHiljada + Convert.ToString(cifraStotina) + Convert.ToString(cifraDesetice) + Convert.ToString(cifraJedinice);
        }
    }
}
