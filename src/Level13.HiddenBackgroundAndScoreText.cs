/*
 * Drives the hidden-background view of Level13: two timed 0.25 s animations grow or shrink a
 * secondary camera's viewport rect, hover and click handlers swap button sprites and map the hit
 * object to a button code or item index, a small star pool follows the pointer and fades out, and
 * two formatters insert a thousands separator into score texts. Every method reads and writes
 * fields of the partial class, so all the shared state lives outside this part. The star methods
 * form a cycle: initialise once, then emit while the pointer moves and animate every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour
{
    /////////////////////////
    // FUNKCIJE -- SKRIVENA POZADINA FUNKCIJE za UVECAVANJE I UMANJIVANJE
    public bool SkrivenaPozadinaUvecavaj()
    {
        bool rezultatAnimiranja = false;
        float scale01 = 0f;

        // The timer only grows here, so it has to be zero before the first frame of the animation.
        // It is shared with SkrivenaPozadinaUmanjuj, so it must be reset between the two
        // animations.
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
       
        scale01 = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        // Linear interpolation from the start position to the fixed end position over 0.25 s. For
        // example, at t = 0.125 s the position is halfway between them.
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);

        // The last frame can overshoot 0.25 s, so scale and position are snapped to their exact
        // end values and true tells the caller to stop.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            scale01 = 1f;        // -> idealna vrednost
            rezultatAnimiranja = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

        // Viewport rects are normalized to 0..1, so the pixel size of the hidden background is
        // divided by the screen size. For example, a width of 960 on a 1920 screen at scale 0.5
        // gives 0.25.
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostX = (scale01 * SIRINA_SKRIVENE_POZADINE) / SIRINA_EKRANA;
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostY = (scale01 * VISINA_SKRIVENE_POZADINE) / VISINA_EKRANA;
        // Positions are measured from the screen centre. Adding half the screen converts one to a
        // left-edge pixel offset, and subtracting half the rect width centres the rect on it. With
        // position 0 and width 0.25 this gives x = 0.5 - 0.125 = 0.375.
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostW = -0.5f * kameraZaSkrivenuPozadinuRectPocetnaVrednostX + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostH = -0.5f * kameraZaSkrivenuPozadinuRectPocetnaVrednostY + (aktuelnaPozicijaYSkrivenePozadine + 0.5f * VISINA_EKRANA) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(kameraZaSkrivenuPozadinuRectPocetnaVrednostW, kameraZaSkrivenuPozadinuRectPocetnaVrednostH, kameraZaSkrivenuPozadinuRectPocetnaVrednostX, kameraZaSkrivenuPozadinuRectPocetnaVrednostY);
        return rezultatAnimiranja;
    }
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool rezultatAnimiranja = false;
        float scale01 = 0f;

        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

        // Mirror of the grow animation. Scale falls from 1 to 0 over 0.25 s while the position
        // moves from the end value back toward the start value, using the same shared timer.
        scale01 = 1 - (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);

        // When this returns true the scale is exactly 0, so the rect has zero width and height.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            scale01 = 0f;
            rezultatAnimiranja = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f);

        // Same viewport formula as the grow animation, so both animations place the rect
        // identically for equal scale and position.
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostX = (scale01 * SIRINA_SKRIVENE_POZADINE) / SIRINA_EKRANA;
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostY = (scale01 * VISINA_SKRIVENE_POZADINE) / VISINA_EKRANA;
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostW = -0.5f * kameraZaSkrivenuPozadinuRectPocetnaVrednostX + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float kameraZaSkrivenuPozadinuRectPocetnaVrednostH = -0.5f * kameraZaSkrivenuPozadinuRectPocetnaVrednostY + (aktuelnaPozicijaYSkrivenePozadine + 0.5f * VISINA_EKRANA) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(kameraZaSkrivenuPozadinuRectPocetnaVrednostW, kameraZaSkrivenuPozadinuRectPocetnaVrednostH, kameraZaSkrivenuPozadinuRectPocetnaVrednostX, kameraZaSkrivenuPozadinuRectPocetnaVrednostY);
        return rezultatAnimiranja;
    }

    ///////////////////////////////
    // PROVERI DA LI LI JE MISKOV KURSOR IZNAD:
    // - SLIKE (DUGMADI) ZA PORT SKRIVENE POZADINE
    // - SLIKE (DUGMADI) ZA DVE SLIKE UNUTAR SLIKE (SLIKU SA SKRIVENIM PREDMETIMA)
    // - SLIKE (DUGMADI) ZA HINT
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // The zoom sprite arrays hold two pairs. Indices 0/1 are used while zoom is off and 2/3
        // while it is on, with the second entry of each pair shown when hovered.
        int xoffsetZoomIn = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija) {
            xoffsetZoomIn = 2;
        }
        bool xpritisnutoDugmeSkrivenaPozadina = false;
        // Only items past the main-picture range belong to the hidden background. An item counts
        // as a hover hit only while it is still sought (flag 1) and not yet found (flag 0).
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                xpritisnutoDugmeSkrivenaPozadina = true;
            }
        }
        // Each button branch puts the hovered button on its index-1 sprite and the other two on
        // their index-0 sprites, so at most one button appears hovered.
        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + xoffsetZoomIn].GetComponent<SpriteRenderer>().sprite;  //ILI 0 ili 2, posto je xoffsetZumin 0 ili 2, zbog zumiranja ukljuceno ili iskljuceno
            xpritisnutoDugmeSkrivenaPozadina = true;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + xoffsetZoomIn].GetComponent<SpriteRenderer>().sprite;  //ILI 1 ili 3, posto je xoffsetZumin 0 ili 2, zbog zumiranja ukljuceno ili iskljuceno
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            xpritisnutoDugmeSkrivenaPozadina = true;
        }
        // The hint reacts only when the room has a hint and a hidden item is still in the hidden
        // background. Even then it reports a hit and changes its sprite only once the charge time
        // has reached the full value; otherwise only the other two buttons are reset.
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                xpritisnutoDugmeSkrivenaPozadina = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + xoffsetZoomIn].GetComponent<SpriteRenderer>().sprite;  //ILI 0 ili 2, posto je xoffsetZumin 0 ili 2, zbog zumiranja ukljuceno ili iskljuceno
        }
        return xpritisnutoDugmeSkrivenaPozadina;
    }
    ///////////////////////////////
    // PROVERI DA LI JE MISKOV KURSOR VAN:
    // - SLIKE (DUGMADI) ZA PORT SKRIVENE POZADINE
    // - SLIKE (DUGMADI) ZA DVE SLIKE UNUTAR SLIKE (SLIKU SA SKRIVENIM PREDMETIMA)
    // - SLIKE (DUGMADI) ZA HINT
    public void MouseNotOverSkrivenaPozadina()
    {
        int xoffsetZoomIn = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija) {
            xoffsetZoomIn = 2;
        }
        // Resets all three buttons to their non-hovered sprites. The zoom button keeps the pair
        // that matches the current zoom state.
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + xoffsetZoomIn].GetComponent<SpriteRenderer>().sprite;  //ILI 0 ili 2, posto je xoffsetZumin 0 ili 2, zbog zumiranja ukljuceno ili iskljuceno
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    ///////////////////////////////
    // PROVERI DA LI JE MISKOV KURSOR PRITISNUT IZNAD:
    // - SLIKE (DUGMADI) ZA PORT SKRIVENE POZADINE
    // - SLIKE (DUGMADI) ZA DVE SLIKE UNUTAR SLIKE (SLIKU SA SKRIVENIM PREDMETIMA)
    // - SLIKE (DUGMADI) ZA HINT
    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // -10 means nothing was pressed. The codes 101 (hint), 102 (zoom) and 109 (leave the
        // hidden background) are returned to the caller, and a later matching check would override
        // an earlier one.
        int xpritisnutoDugme = -10;

        // Unlike the hover check, a press on the hint only requires that the room has a hint.
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            xpritisnutoDugme = 101;     //hint
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            xpritisnutoDugme = 102;     //zoomin
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            xpritisnutoDugme = 109;     //izlazak iz skrivene pozadine
        }
        return xpritisnutoDugme;
    }

    ////////////////////////////////
    // PROVERI DA LI LI JE MISKOV KURSOR PRITISNUT IZNAD:
    // - PREDMETA SLIKANOG NA SKRIVENOJ POZADINI
    // VRATI GLOBALNI BROJ PREDMETA OD 60 BROJEVA 
    // UKUPAN_BROJ_PREDMETA = 60;
    // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
    {
        // Returns the global index of the pressed item, or -10. The same sought and not-found
        // filter as the hover check applies. If one object appeared at several indices, the
        // highest index would win.
        int dapritisnutoDugmeSkrivenaPozadinaIznadPredmeta = -10;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                dapritisnutoDugmeSkrivenaPozadinaIznadPredmeta = i;
            }
        }
        return dapritisnutoDugmeSkrivenaPozadinaIznadPredmeta;
    }

    ///////////////////////////////
    // FUNKCIJE -- ZOOM IN FUNKCIJE
    public void UkljuciZoomInSkrivenaLokacija()
    {
        // Exactly one of the two zoom buttons is active: the hidden-location one while this view
        // is used, the main one otherwise.
        zoomIn.SetActive(false);
        zoomInSkrivenaLokacija.SetActive(true);
    }
    public void IskljuciZoomInSkrivenaLokacija()
    {
        zoomIn.SetActive(true);
        zoomInSkrivenaLokacija.SetActive(false);
    }

    ////////////////////////////////////////////
    // FUNKCIJE - ZVEZDICE KOJE SE EMITUJU KADA SE PRELAZI PREKO SKRIVENA POZADINA
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        // Puts every slot of the star pool into the free state with zeroed coordinates, motion,
        // scale and alpha. The emit method looks for a free slot by checking
        // animiranjeUTokuZvezdiceSkrivenePozadine.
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
            scaleZvezdiceSkrivenePozadine[i] = 0f;
            alphaZvezdiceSkrivenePozadine[i] = 0f;
            animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
        }
    }
    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {

        //pozicija prsta/misa
        Vector3 myvec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // The pointer position is taken in world coordinates of the main camera, and stars are
        // placed at it through localPosition.
        float dirX = myvec.x;
        float dirY = myvec.y;
        int emitujZvezdicu = 0;

        // Stars are emitted at a random interval. If no slot is free, the timer keeps growing, so
        // a star is emitted on the first later frame that finds a free slot.
        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            bool nadjeneIspusteneZvezdice = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                // The flag stops the search at the first free slot, so the lowest free index is
                // always reused.
                if (nadjeneIspusteneZvezdice == false && animiranjeUTokuZvezdiceSkrivenePozadine[i] == false)
                {
                    nadjeneIspusteneZvezdice = true;
                    emitujZvezdicu = i;

                }
            }
            if (nadjeneIspusteneZvezdice == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                protekloVremeOdPrethodneIspusteneZvezdice = 0f;
                // The next star waits between 0.05 and 0.1 s, so about 10 to 20 stars are emitted
                // per second while slots are available.
                vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);
                // Each star starts within ±5 units of the pointer on each axis.
                trenutnaPozicijaXZvezdiceSkrivenePozadine[emitujZvezdicu] = dirX + UnityEngine.Random.Range(-5f, 5f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[emitujZvezdicu] = dirY + UnityEngine.Random.Range(-5f, 5f);

                // Without zoom the pointer position is the base coordinate and the enlarged
                // coordinate is twice it. With zoom the pointer is already in enlarged space, so
                // the base is half its offset from the background centre. For example, x = 10 with
                // centre 4 gives a base of 3.
                if (vrednostZumiranja == 1f)  //AKO NE ZUMIRATE, TADA CE OVUDETI USVOJENA VREDNOST dirX i dirY
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[emitujZvezdicu] = trenutnaPozicijaXZvezdiceSkrivenePozadine[emitujZvezdicu];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[emitujZvezdicu] = trenutnaPozicijaYZvezdiceSkrivenePozadine[emitujZvezdicu];

                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[emitujZvezdicu] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[emitujZvezdicu];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[emitujZvezdicu] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[emitujZvezdicu];
                }
                else
                {
                    float x0 = pozadinaCentarXOsa;
                    float y0 = pozadinaCentarYOsa;
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[emitujZvezdicu] = (trenutnaPozicijaXZvezdiceSkrivenePozadine[emitujZvezdicu]);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[emitujZvezdicu] = (trenutnaPozicijaYZvezdiceSkrivenePozadine[emitujZvezdicu]);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[emitujZvezdicu] = 0.5f * ((trenutnaPozicijaXZvezdiceSkrivenePozadine[emitujZvezdicu]) - x0);
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[emitujZvezdicu] = 0.5f * ((trenutnaPozicijaYZvezdiceSkrivenePozadine[emitujZvezdicu]) - y0);

                }
                // Random drift of up to ±2 per axis, which the animator scales by 30 per second.
                pomerajXZvezdiceSkrivenePozadine[emitujZvezdicu] = UnityEngine.Random.Range(-2f, 2f);
                pomerajYZvezdiceSkrivenePozadine[emitujZvezdicu] = UnityEngine.Random.Range(-2f, 2f);
                alphaZvezdiceSkrivenePozadine[emitujZvezdicu] = 1f;
                scaleZvezdiceSkrivenePozadine[emitujZvezdicu] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
                animiranjeUTokuZvezdiceSkrivenePozadine[emitujZvezdicu] = true;
                zvezdiceZaPortDoSkrivenePozadine[emitujZvezdicu].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[emitujZvezdicu].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[emitujZvezdicu], trenutnaPozicijaYZvezdiceSkrivenePozadine[emitujZvezdicu], 0f);

                zvezdiceZaPortDoSkrivenePozadine[emitujZvezdicu].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[emitujZvezdicu]);
                // Star size follows the zoom value, so stars keep their size relative to the
                // zoomed background.
                zvezdiceZaPortDoSkrivenePozadine[emitujZvezdicu].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[emitujZvezdicu], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[emitujZvezdicu], 1f);
            }
        }
    }
    public void AnimirajZvezdiceSkrivenePozadine()
    {
        // Each active star lives 1.5 s. After that its slot is cleared, its object is hidden and
        // it can be reused by the emitter.
        float timeDiff = Time.deltaTime;
        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
        {
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
                {
                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += timeDiff;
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
                        // The drift is scaled by frame time, so motion does not depend on the
                        // frame rate. A drift of 2 moves 60 units per second, and the enlarged
                        // coordinates move twice as far to stay consistent with the ×2 relation
                        // set at emission.
                        float timeSpeedFactor = Time.deltaTime * 30f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] + timeSpeedFactor * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] + timeSpeedFactor * pomerajYZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + 2f * timeSpeedFactor * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + 2f * timeSpeedFactor * pomerajYZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + timeSpeedFactor * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + timeSpeedFactor * pomerajYZvezdiceSkrivenePozadine[i];
                        // Alpha stays at 1 for the first second and then falls linearly to 0 over
                        // the last 0.5 s. For example, at 1.25 s alpha is 0.5.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1f)
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1f;
                        }
                        else
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1f - ((vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1f) / 0.5f);
                        }
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
                    }
                }
            }
        }
        // The flag is recomputed from all slots, so it becomes false once the last star expires
        // and the per-star loop is skipped on later frames.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
            }
        }
    }

    public void LokalizujPrikazTextScore(int brojPoena)
    {
        // Only values above 999 are rewritten; smaller values leave the current text unchanged.
        // Each lower digit is converted separately so that zeros are kept: 1005 becomes "1", the
        // separator string, then "005".
        if (brojPoena > 999)
        {
            // The thousands part is not split further. For example, 1234567 gives "1234", the
            // separator, then "567".
            int hiljade = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotice = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;
            textScore.text = Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + Convert.ToString(stotice) + Convert.ToString(desetice) + Convert.ToString(jedinice);
        }
    }
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        // Same digit split as the score text, written to the level-completed text instead. Values
        // of 999 or less leave that text untouched.
        if (brojPoena > 999)
        {
            int hiljade = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotice = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;
            textLevelCompleted.text = Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + Convert.ToString(stotice) + Convert.ToString(desetice) + Convert.ToString(jedinice);
        }
    }
}
