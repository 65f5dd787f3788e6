/*
 * Animates, handles input for, and decorates a hidden-background view in the partial class
 * Level14. SkrivenaPozadinaUvecavaj and SkrivenaPozadinaUmanjuj run once per frame to grow or
 * shrink a second camera's viewport over 0.25 s. Both only add to
 * timeOfAnimationFadeInSkrivenaPozadina, so it must be back at zero before each animation starts.
 * The hover and press handlers swap button sprites and return flags or numeric codes to their
 * caller. A fixed pool of star sprites is spawned near the mouse, drifts and fades, sharing
 * per-slot arrays and a summary flag. Two formatters write scores above 999 with a thousands
 * separator string.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level14 : MonoBehaviour
{
    /// <summary>
    /// Called each frame while the view opens; returns true on the frame the elapsed time passes
    /// 0.25 s. At that point the size and position are clamped to their final values. The viewport
    /// rect is centred on aktuelnaPozicija, measured from the screen centre in screen units, and
    /// its size is scaled by the growth fraction.
    /// </summary>
    public bool SkrivenaPozadinaUvecavaj()
    {
        bool napraviOdmahPromenuPoFunkcijiPljuc = false;

        float sizeHorizontalKamere = 0f;
        //PODESAVANJA ZA ANIMIRANJE UVECAVANJA I UMANJIVANJA SKRIVENE POZADINE
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        // The growth fraction rises linearly from 0 to 1 over 0.25 s; for example, 0.1 s elapsed
        // gives 0.4.
        sizeHorizontalKamere = ((float)(timeOfAnimationFadeInSkrivenaPozadina) / (float)(0.25f));

        // Linear interpolation from the start position to the end position using the same fraction
        // as the size, so the view grows and slides in step.
        aktuelnaPozicijaXSkrivenePozadine = (float)(pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * (float)(timeOfAnimationFadeInSkrivenaPozadina) / (float)(0.25f));
        aktuelnaPozicijaYSkrivenePozadine = (float)(pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * (float)(timeOfAnimationFadeInSkrivenaPozadina) / (float)(0.25f));

        // Past 0.25 s the fraction would exceed 1, so size and position are pinned to the end
        // values and completion is reported to the caller.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            sizeHorizontalKamere = 1f;
            napraviOdmahPromenuPoFunkcijiPljuc = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }

        // The camera itself stays at a fixed local position; only its viewport rect animates. The
        // z of -10 keeps it in front of the scene.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10f);

        // The width is a fraction of the screen: hidden-background width over screen width, times
        // the growth fraction. For example, a background half the screen wide at full size gives
        // 0.5.
        float sizeHorizontalKamereZaSkrivenuPozadinu = (float)(sizeHorizontalKamere * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA);
        float sizeVerticalKamereZaSkrivenuPozadinu = (float)(sizeHorizontalKamere * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA);
        // (pos + W/2)/W maps a centre-relative position to normalized viewport space, and
        // subtracting half the width makes that point the rect's centre. For example, W=800,
        // pos=200 and width 0.5 give a centre of 0.75 and x = 0.5.
        float pomerajXZaPrekrivanjeGlavneKamere = (float)(-0.5f * (float)(sizeHorizontalKamereZaSkrivenuPozadinu) + ((aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / (float)(SIRINA_EKRANA)));
        float pomerajYZaPrekrivanjeGlavneKamere = (float)(-0.5f * (float)(sizeVerticalKamereZaSkrivenuPozadinu) + ((aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA/2f) / (float)(VISINA_EKRANA)));

        kameraZaSkrivenuPozadinu.rect = new Rect(pomerajXZaPrekrivanjeGlavneKamere, pomerajYZaPrekrivanjeGlavneKamere, sizeHorizontalKamereZaSkrivenuPozadinu, sizeVerticalKamereZaSkrivenuPozadinu);

        return napraviOdmahPromenuPoFunkcijiPljuc;
    }

    /// <summary>
    /// Mirror of the opening animation, run each frame while the view closes. The size goes from 1
    /// to 0 and the position moves from the end values back toward the start values. It returns
    /// true once 0.25 s have passed, at which point the size is forced to 0 so the rect collapses.
    /// </summary>
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool napraviOdmahPromenuPoFunkcijiPljuc = false;

        float sizeHorizontalKamere = 0f;

        //PODESAVANJA ZA ANIMIRANJE UVECAVANJA I UMANJIVANJA SKRIVENE POZADINE
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        // The shrink fraction falls linearly; for example, 0.1 s elapsed gives 1 - 0.4 = 0.6.
        sizeHorizontalKamere = 1.0f - (float)((float)(timeOfAnimationFadeInSkrivenaPozadina) / (float)(0.25f));

        // Interpolation runs in reverse here, starting at the end position and moving toward the
        // start position as time grows.
        aktuelnaPozicijaXSkrivenePozadine = (float)(KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * (float)(timeOfAnimationFadeInSkrivenaPozadina) / (float)(0.25f));
        aktuelnaPozicijaYSkrivenePozadine = (float)(KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * (float)(timeOfAnimationFadeInSkrivenaPozadina) / (float)(0.25f));

        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            // A size of zero makes both rect dimensions zero, so the camera covers no part of the
            // screen.
            sizeHorizontalKamere = 0.0f;
            napraviOdmahPromenuPoFunkcijiPljuc = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }


        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10f);

        // Same viewport math as the growing animation, so both directions place the rect
        // identically for equal fractions.
        float sizeHorizontalKamereZaSkrivenuPozadinu = (float)(sizeHorizontalKamere * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA);
        float sizeVerticalKamereZaSkrivenuPozadinu = (float)(sizeHorizontalKamere * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA);
        float pomerajXZaPrekrivanjeGlavneKamere = (float)(-0.5f * (float)(sizeHorizontalKamereZaSkrivenuPozadinu) + ((aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / (float)(SIRINA_EKRANA)));
        float pomerajYZaPrekrivanjeGlavneKamere = (float)(-0.5f * (float)(sizeVerticalKamereZaSkrivenuPozadinu) + ((aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA/2f) / (float)(VISINA_EKRANA)));

        kameraZaSkrivenuPozadinu.rect = new Rect(pomerajXZaPrekrivanjeGlavneKamere, pomerajYZaPrekrivanjeGlavneKamere, sizeHorizontalKamereZaSkrivenuPozadinu, sizeVerticalKamereZaSkrivenuPozadinu);


        return napraviOdmahPromenuPoFunkcijiPljuc;
    }

    /// <summary>
    /// Returns true when the cursor is over something that reacts: an item still to be found, the
    /// back button, the zoom button, or a fully charged hint. The caller can use this to refresh at
    /// once.
    /// </summary>
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // Offset into mustraZoomIn: indices 0/1 are the idle/hover pair, and 2/3 the pair used
        // while zoom is on.
        int velicinaHiljade = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            velicinaHiljade = 2;
        }

        bool napraviOdmahPromenuPoFunkcijiPljuc = false;
        // Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
        // UKUPAN_BROJ_PREDMETA are checked, i.e. items after the main-picture range. A value of 1
        // in the sought array and 0 in the found array mark an item still to be found.
        for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i< UKUPAN_BROJ_PREDMETA; i++)
        {
            if (this.predmeti[i] == pogodjeniObjekat && this.currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                napraviOdmahPromenuPoFunkcijiPljuc = true;
            }
        }

        // Sprite index 1 is the hover look and 0 the idle look. The other two buttons are reset so
        // only one button shows the hover look.
        if (this.backToMainMenu == pogodjeniObjekat)
        {
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = this.mustraBackToMainMenu[0 + 1].GetComponent<SpriteRenderer>().sprite;
            this.hintHint.GetComponent<SpriteRenderer>().sprite = this.mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            this.zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraZoomIn[velicinaHiljade + 0].GetComponent<SpriteRenderer>().sprite;
            napraviOdmahPromenuPoFunkcijiPljuc = true;
        }

        if (this.zoomInSkrivenaLokacija == pogodjeniObjekat)
        {

            this.zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraZoomIn[velicinaHiljade + 0 + 1].GetComponent<SpriteRenderer>().sprite;
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = this.mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            this.hintHint.GetComponent<SpriteRenderer>().sprite = this.mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            napraviOdmahPromenuPoFunkcijiPljuc = true;
        }

        // The hint reacts only if the room has a hint and a hidden item remains in this
        // background. Its hover sprite and a true result also need the charge timer to have
        // reached the full charge time, but the other buttons are reset either way.
        if (this.hintHint == pogodjeniObjekat && this.DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
        {
            if (this.trenutnoVremePunjenjaHint >= this.UKUPNO_VREME_PUNJENJA_HINT)
            {
                this.hintHint.GetComponent<SpriteRenderer>().sprite = this.mustraHint[0 + 1].GetComponent<SpriteRenderer>().sprite;
                napraviOdmahPromenuPoFunkcijiPljuc = true;
            }
            this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = this.mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            this.zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraZoomIn[velicinaHiljade + 0].GetComponent<SpriteRenderer>().sprite;
        }


        return napraviOdmahPromenuPoFunkcijiPljuc;
    }

    /// <summary>
    /// Restores the idle sprites of all three buttons, keeping the zoom button on the pair matching
    /// the current zoom state.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int velicinaHiljade = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            velicinaHiljade = 2;
        }
        this.backToMainMenu.GetComponent<SpriteRenderer>().sprite = this.mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        this.zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraZoomIn[velicinaHiljade + 0].GetComponent<SpriteRenderer>().sprite;
        this.hintHint.GetComponent<SpriteRenderer>().sprite = this.mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a pressed button to a code: 101 hint, 102 zoom, 109 back, and -10 when nothing matched.
    /// Unlike the hover check, the hint code needs only a hint in the room, not a full charge or a
    /// remaining hidden item.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        int vratiBroj = -10;
        if (this.hintHint == pogodjeniObjekat && this.DaLiPostojiHintUProstoriji())
        {
            vratiBroj = 101;
        }
        if (this.zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            vratiBroj = 102;
        }
        if (this.backToMainMenu == pogodjeniObjekat)
        {
            vratiBroj = 109;
        }
        return vratiBroj;
    }

    /// <summary>
    /// Returns the array index of a clicked item that is sought and not yet found, or -10 if none.
    /// Only the hidden-background index range is searched, and if several entries matched, the
    /// highest index would win.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
    {
        int vratiBroj = -10;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (this.predmeti[i] == pogodjeniObjekat && this.currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                vratiBroj = i;
            }
        }

        return vratiBroj;
    }


    /// <summary>
    /// Swaps which zoom button is active so that only one of the two is shown at a time.
    /// </summary>
    public void UkljuciZoomInSkrivenaLokacija()
    {
        this.zoomIn.SetActive(false);
        this.zoomInSkrivenaLokacija.SetActive(true);
    }

    public void IskljuciZoomInSkrivenaLokacija()
    {
        this.zoomIn.SetActive(true);
        this.zoomInSkrivenaLokacija.SetActive(false);
    }


    /// <summary>
    /// Returns every star slot to an idle, zeroed state and restarts the spawn timer, leaving the
    /// whole pool free for AktivirajAnimiranjeZvezdicaSkrivenePozadine.
    /// </summary>
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;

        this.protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
            this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;
            this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
            this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;
            this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
            this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
            this.pomerajXZvezdiceSkrivenePozadine[i] = 0f;
            this.pomerajYZvezdiceSkrivenePozadine[i] = 0f;
            this.vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
            this.alphaZvezdiceSkrivenePozadine[i] = 0f;
            this.scaleZvezdiceSkrivenePozadine[i] = 0;
            this.animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
        }
    }


    /// <summary>
    /// Called per frame to spawn at most one star near the mouse, after a random wait of 0.05–0.1
    /// s. If no slot is free, the timer is not reset, so the next frame tries again immediately.
    /// </summary>
    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {

        Vector3 mousePos;
        float x, y;
        int iPomocna = 0;
        // The mouse is converted to world coordinates through the main camera, so star positions
        // share the main camera's space.
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        x = mousePos.x;
        y = mousePos.y;


        this.protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
        if (this.protekloVremeOdPrethodneIspusteneZvezdice > this.vremeCekanjaDoNaredneZvezdice)
        {
            bool daLiJePostojiSlobodanIstanceZvezdice = false;
            // Picks the lowest-index free slot; the flag stops later free slots from overwriting
            // the choice.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (daLiJePostojiSlobodanIstanceZvezdice == false)
                {
                    if (this.animiranjeUTokuZvezdiceSkrivenePozadine[i] == false)
                    {
                        daLiJePostojiSlobodanIstanceZvezdice = true;
                        iPomocna = i;
                    }
                }
            }
            if (daLiJePostojiSlobodanIstanceZvezdice == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                this.protekloVremeOdPrethodneIspusteneZvezdice = 0f;
                this.vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);
                // The spawn point is jittered by up to 5 units on each axis around the cursor.
                this.trenutnaPozicijaXZvezdiceSkrivenePozadine[iPomocna] = x + UnityEngine.Random.Range(-5f, 5f);
                this.trenutnaPozicijaYZvezdiceSkrivenePozadine[iPomocna] = y + UnityEngine.Random.Range(-5f, 5f);

                // Each star keeps both an unzoomed and a zoomed coordinate, related by a factor of
                // 2. At zoom 1 the spawn point is the unzoomed coordinate, so the zoomed one is
                // doubled.
                if (this.vrednostZumiranja == 1f)
                {
                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[iPomocna] = this.trenutnaPozicijaXZvezdiceSkrivenePozadine[iPomocna];
                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[iPomocna] = this.trenutnaPozicijaYZvezdiceSkrivenePozadine[iPomocna];
                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[iPomocna] = 2 * this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[iPomocna];
                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[iPomocna] = 2 * this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[iPomocna];
                }
                else
                {
                    // When zoomed, the spawn point is the zoomed coordinate, and the unzoomed one
                    // is half its offset from the background centre. For example, x=10 with centre
                    // 4 gives 3.
                    float pozicijaCentraObjekta_X = this.pozadinaCentarXOsa;
                    float pozicijaCentraObjekta_Y = this.pozadinaCentarYOsa;

                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[iPomocna] = this.trenutnaPozicijaXZvezdiceSkrivenePozadine[iPomocna];
                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[iPomocna] = this.trenutnaPozicijaYZvezdiceSkrivenePozadine[iPomocna];

                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[iPomocna] = 0.5f * (this.trenutnaPozicijaXZvezdiceSkrivenePozadine[iPomocna] - pozicijaCentraObjekta_X);
                    this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[iPomocna] = 0.5f * (this.trenutnaPozicijaYZvezdiceSkrivenePozadine[iPomocna] - pozicijaCentraObjekta_Y);
                }

                // A random drift direction per axis in [-2, 2], used as a velocity multiplier in
                // AnimirajZvezdiceSkrivenePozadine.
                this.pomerajXZvezdiceSkrivenePozadine[iPomocna] = UnityEngine.Random.Range(-2f, 2f);
                this.pomerajYZvezdiceSkrivenePozadine[iPomocna] = UnityEngine.Random.Range(-2f, 2f);

                this.alphaZvezdiceSkrivenePozadine[iPomocna] = 1;
                this.scaleZvezdiceSkrivenePozadine[iPomocna] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
                // Marking the slot busy makes it skipped by the free-slot search until its 1.5 s
                // life ends.
                this.animiranjeUTokuZvezdiceSkrivenePozadine[iPomocna] = true;



                zvezdiceZaPortDoSkrivenePozadine[iPomocna].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[iPomocna].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[iPomocna], trenutnaPozicijaYZvezdiceSkrivenePozadine[iPomocna], 0);
                zvezdiceZaPortDoSkrivenePozadine[iPomocna].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[iPomocna]);
                // The display scale is multiplied by vrednostZumiranja, so stars look the same
                // relative size at either zoom level.
                zvezdiceZaPortDoSkrivenePozadine[iPomocna].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[iPomocna], this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[iPomocna], 1f);
            }
        }
    }

    /// <summary>
    /// Advances every active star each frame. A star is fully opaque for the first second, then
    /// fades linearly to zero by 1.5 s; at 1.25 s its alpha is 0.5. After that, its slot is zeroed
    /// and its object deactivated for reuse.
    /// </summary>
    public void AnimirajZvezdiceSkrivenePozadine()
    {
        float deltaVremeZaAnimacijuNekogObjekta = Time.deltaTime;


        if (this.animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
        {
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                if (this.animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
                {
                    this.vremeAnimiranjaZvezdiceSkrivenePozadine[i] += deltaVremeZaAnimacijuNekogObjekta;
                    if (this.vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
                    {
                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;
                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;
                        this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
                        this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
                        this.pomerajXZvezdiceSkrivenePozadine[i] = 0f;
                        this.pomerajYZvezdiceSkrivenePozadine[i] = 0f;
                        this.vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
                        this.alphaZvezdiceSkrivenePozadine[i] = 0f;
                        this.scaleZvezdiceSkrivenePozadine[i] = 0f;
                        this.animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
                        zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);

                    }
                    else
                    {
                        // Speed is 30 units per second times the drift factor; for example, a
                        // drift of 2 moves 60 units per second.
                        float brzinaSlobodnogPredmetaPostavljenNaMapu = Time.deltaTime * 30f;

                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += brzinaSlobodnogPredmetaPostavljenNaMapu * this.pomerajXZvezdiceSkrivenePozadine[i];
                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += brzinaSlobodnogPredmetaPostavljenNaMapu * this.pomerajYZvezdiceSkrivenePozadine[i];
                        // Zoomed coordinates move twice as far, keeping the factor-2 relation set
                        // at spawn.
                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2f * brzinaSlobodnogPredmetaPostavljenNaMapu * this.pomerajXZvezdiceSkrivenePozadine[i];
                        this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2f * brzinaSlobodnogPredmetaPostavljenNaMapu * this.pomerajYZvezdiceSkrivenePozadine[i];

                        this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += brzinaSlobodnogPredmetaPostavljenNaMapu * this.pomerajXZvezdiceSkrivenePozadine[i];
                        this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += brzinaSlobodnogPredmetaPostavljenNaMapu * this.pomerajYZvezdiceSkrivenePozadine[i];

                        if (this.vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1)
                        {
                            this.alphaZvezdiceSkrivenePozadine[i] = 1;
                        }
                        else
                        {
                            this.alphaZvezdiceSkrivenePozadine[i] = 1 - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1) / 0.5f;
                        }

                        // Only trenutnaPozicija drives the drawn position; the two coordinate sets
                        // are kept up to date but not drawn here.
                        this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
                        this.zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, this.alphaZvezdiceSkrivenePozadine[i]);
                        this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], 1f);
                    }
                }
            }
        }


        // The summary flag is rebuilt from all slots after the update, so it turns false once the
        // last star expires. The update loop is then skipped until a new star spawns.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            if (this.animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
            {
                this.animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
            }
        }
    }


    /// <summary>
    /// Writes scores above 999 as thousands + stringZaLokalizacijuHiljada + three digits; smaller
    /// scores leave textScore unchanged. For example, 12345 gives "12", the separator, then "345".
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int brStotinaHiljada = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            // The hundreds, tens and units are written separately so leading zeros survive; for
            // example, 1005 gives "1", the separator, then "005". Above 999999 the thousands part
            // just grows: 1234567 gives "1234", the separator, then "567".
            int brSTO = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int brDES = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int brJED = brojPoena;
            this.textScore.text = Convert.ToString(brStotinaHiljada) + stringZaLokalizacijuHiljada + Convert.ToString(brSTO) + Convert.ToString(brDES) + Convert.ToString(brJED);
        }
    }

    /// <summary>
    /// Same formatting as LokalizujPrikazTextScore, but written to textLevelCompleted; scores of
    /// 999 or less leave that text unchanged.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int brStotinaHiljada = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int brSTO = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int brDES = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int brJED = brojPoena;
            this.textLevelCompleted.text = Convert.ToString(brStotinaHiljada) + stringZaLokalizacijuHiljada + Convert.ToString(brSTO) + Convert.ToString(brDES) + Convert.ToString(brJED);
        }
    }

}
