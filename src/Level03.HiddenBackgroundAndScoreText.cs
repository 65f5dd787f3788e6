/*
 * Runs the hidden-background view of this level. Two per-frame tweens grow or shrink a second
 * camera's viewport over 0.25 s while sliding it between two points. Hover and click handlers
 * cover the back, zoom and hint buttons and the hidden-background items, and a small pool of star
 * sprites is spawned around the mouse pointer and faded out. Both tweens only add to
 * timeOfAnimationFadeInSkrivenaPozadina and nothing here sets it back to zero, so each run needs
 * it cleared first and then one call per frame until the method returns true. The star spawner and
 * the star animator share per-slot arrays of length MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE and a flag
 * saying whether any slot is busy.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level03 : MonoBehaviour {

    /// <summary>
    /// Advances the grow tween by one frame and returns true once more than 0.25 s have built up.
    /// vrednost rises linearly from 0 to 1 and scales the viewport size, while the position moves
    /// linearly from the start point toward the end point. Example: after 0.1 s, vrednost is 0.4,
    /// so the viewport is 40% of its full size and 40% of the way along.
    /// </summary>
    public bool SkrivenaPozadinaUvecavaj() {
        bool vratiTrue = false;
        float vrednost = 0;
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        vrednost = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina) / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina) / 0.25f;
        // Past 0.25 s the overshoot is dropped: the size is clamped to full and the position
        // snapped to the end point, so one long frame cannot push the viewport past its target.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f) {
            vrednost = 1; //u slucaju da timeOfAnimationFadeInSkrivenaPozadina bude preterano veliko, aktuelna pozicije su vratice se na idealnu i ne AKTUELNU
            vratiTrue = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        // The camera's own transform is pinned every frame; only its viewport rect animates.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        // Camera.rect is in normalized 0..1 screen units, so the background's pixel size is
        // divided by the screen size.
        float sirinaKamereZaSkrivenuPozadinu = vrednost * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float visinaKamereZaSkrivenuPozadinu = vrednost * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        // Positions are measured from the screen centre, so adding half the screen and dividing by
        // its size gives a normalized centre, and subtracting half the viewport width gives the
        // left edge. Example: screen width 1000, position 100, width fraction 0.4 gives centre 0.6
        // and left edge 0.4.
        float xPozicijaKamereZaSkrivenuPozadinu = -sirinaKamereZaSkrivenuPozadinu * 0.5f + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float yPozicijaKamereZaSkrivenuPozadinu = -visinaKamereZaSkrivenuPozadinu * 0.5f + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA / 2) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(xPozicijaKamereZaSkrivenuPozadinu, yPozicijaKamereZaSkrivenuPozadinu, sirinaKamereZaSkrivenuPozadinu, visinaKamereZaSkrivenuPozadinu);
        return vratiTrue;
    }
    /// <summary>
    /// Reverse of SkrivenaPozadinaUvecavaj, sharing the same timer. vrednost falls from 1 to 0, so
    /// the viewport shrinks while its position moves from the end point back toward the start
    /// point.
    /// </summary>
    public bool SkrivenaPozadinaUmanjuj() {
        bool vratiTrue = false;
        float vrednost = 0;
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        vrednost = 1 - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina) / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina) / 0.25f;
        // Past 0.25 s the size is clamped to zero, which collapses the viewport, and true is
        // returned to end the tween.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f) {
            vrednost = 0; //u slucaju da timeOfAnimationFadeInSkrivenaPozadina bude preterano veliko, aktuelna pozicije su vratice se na idealnu i ne AKTUELNU
            vratiTrue = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE; ;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        float sirinaKamereZaSkrivenuPozadinu = vrednost * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float visinaKamereZaSkrivenuPozadinu = vrednost * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        float xPozicijaKamereZaSkrivenuPozadinu = -sirinaKamereZaSkrivenuPozadinu * 0.5f + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float yPozicijaKamereZaSkrivenuPozadinu = -visinaKamereZaSkrivenuPozadinu * 0.5f + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA / 2) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(xPozicijaKamereZaSkrivenuPozadinu, yPozicijaKamereZaSkrivenuPozadinu, sirinaKamereZaSkrivenuPozadinu, visinaKamereZaSkrivenuPozadinu);
        return vratiTrue;
    }
    /// <summary>
    /// Hover test for the hidden-background view. It returns true when the pointer is on a sought,
    /// not-yet-found item there, on the back or zoom button, or on a usable hint. Exactly one
    /// button gets its highlighted sprite and the others go back to normal. vip picks the zoom
    /// sprite pair: indices 0/1 when zoom is off, 2/3 when on, with vip+1 the highlighted one.
    /// </summary>
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat) {
        int vip;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
            vip = 2;
        else
            vip = 0;
        bool vratiTrue = false;
        // predmeti and both flag arrays share the same item indices. Only items from
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward belong to this view, and an
        // item counts only while its sought flag is 1 and its found flag is 0.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (predmeti[i] == pogodjeniObjekat)
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) // i index odgovara predmetu a predmeti i current... imaju iste indekse znaci
                    if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                        vratiTrue = true;
        }
        if (backToMainMenu == pogodjeniObjekat) {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[vip].GetComponent<SpriteRenderer>().sprite;
            vratiTrue = true;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[vip + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            vratiTrue = true;
        }
        // The hint only reacts when a hint exists in the room and a hidden item is left in this
        // background. It lights up, and returns true, only once the charge time has reached
        // UKUPNO_VREME_PUNJENJA_HINT. While it is still charging, the other buttons are still
        // reset but false is returned.
        if (hintHint == pogodjeniObjekat) {
            if (DaLiPostojiHintUProstoriji() == true && DaLiPostojiSkriveniPredmetUSkrivenojPozadini() == true) {
                if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
                    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                    vratiTrue = true;
                }
                backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
                zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[vip].GetComponent<SpriteRenderer>().sprite;
            }
        }
        return vratiTrue;
    }
    /// <summary>
    /// Puts all three buttons back to their normal sprites; the zoom sprite follows the current
    /// zoom state.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina() {
        int vip;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
            vip = 2;
        else
            vip = 0;

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[vip].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Maps a clicked button to an action code: 101 hint, 102 zoom, 109 back, -10 for anything
    /// else. The hint click needs only a hint in the room; unlike the hover check, it does not look
    /// at the charge time.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat) {
        int vratiInt = -10;
        if (hintHint == pogodjeniObjekat) {
            if (DaLiPostojiHintUProstoriji() == true) {
                vratiInt = 101;
            }
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
            vratiInt = 102;
        }
        if (backToMainMenu == pogodjeniObjekat) {
            vratiInt = 109;
        }
        return vratiInt;
    }
    /// <summary>
    /// Returns the index of a clicked item that is sought and not yet found, or -10 otherwise. The
    /// index is valid for predmeti and both flag arrays. If the same object sat at several indices,
    /// the last one would win.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat) {
        int vratiInt = -10;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (predmeti[i] == pogodjeniObjekat) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                    vratiInt = i;
                }
            }
        }
        return vratiInt;
    }
    /////Zumiranaj
    public void UkljuciZoomInSkrivenaLokacija() {
        // Swaps which zoom button is shown: the hidden-location one replaces the main-view one.
        zoomIn.SetActive(false);
        zoomInSkrivenaLokacija.SetActive(true);
    }
    public void IskljuciZoomInSkrivenaLokacija() {
        // Swaps back to the main-view zoom button.
        zoomIn.SetActive(true);
        zoomInSkrivenaLokacija.SetActive(false);
    }
    /////zvezdice port/portal
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine() {
        // Marks every star slot idle and zeroes its coordinates, motion, alpha and scale. It also
        // clears the busy flag and the spawn timer; the current random wait is left as it is.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        protekloVremeOdPrethodneIspusteneZvezdice = 0;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0;
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0;
            pomerajXZvezdiceSkrivenePozadine[i] = 0;
            pomerajYZvezdiceSkrivenePozadine[i] = 0;
            vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0;
            alphaZvezdiceSkrivenePozadine[i] = 0;
            scaleZvezdiceSkrivenePozadine[i] = 0;
            animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
        }
    }
    /// <summary>
    /// Spawns at most one star per call, once the time built up since the last spawn exceeds a
    /// random wait. The centre is the mouse position turned into world space through the main
    /// camera.
    /// </summary>
    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine() {
        Vector3 aaa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float centarXOsaZvezdica = aaa.x;
        float centarYOsaZvezdica = aaa.y;
        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice) {
            bool jos = false;
            int redniBroj = -1;
            // Picks the first free slot. If all are busy, jos stays false and the timer keeps
            // growing, so a star appears on the first call after a slot frees.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
                if (jos == false)
                    if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == false) {
                        jos = true;
                        redniBroj = i;
                    }
            }
            if (jos) {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                protekloVremeOdPrethodneIspusteneZvezdice = 0;
                // The next spawn waits a random 0.05 to 0.1 s, which gives an uneven trickle of
                // stars.
                vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);
                // Each star starts at a random point within 5 world units of the pointer on each
                // axis.
                trenutnaPozicijaXZvezdiceSkrivenePozadine[redniBroj] = centarXOsaZvezdica + UnityEngine.Random.Range(-5f, 5f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[redniBroj] = centarYOsaZvezdica + UnityEngine.Random.Range(-5f, 5f);
                //postavljam koordinate odakle one polaze //a to je u sustini samo random pozicija
                if (vrednostZumiranja == 1) {
                    // At zoom value 1 the spawn point is the base coordinate and the enlarged
                    // coordinate is twice it.
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[redniBroj] = trenutnaPozicijaXZvezdiceSkrivenePozadine[redniBroj];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[redniBroj] = trenutnaPozicijaYZvezdiceSkrivenePozadine[redniBroj];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[redniBroj] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[redniBroj];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[redniBroj] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[redniBroj];
                } else {
                    // When zoomed, the spawn point is taken as the enlarged coordinate. The base
                    // coordinate is its offset from the background centre, halved. Example: spawn
                    // x 6 and centre x 2 give a base x of 2.
                    float pozadinaCentarXOsaProsirena = pozadinaCentarXOsa;
                    float pozadinaCentarYOsaProsirena = pozadinaCentarYOsa;
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[redniBroj] = trenutnaPozicijaXZvezdiceSkrivenePozadine[redniBroj];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[redniBroj] = trenutnaPozicijaYZvezdiceSkrivenePozadine[redniBroj];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[redniBroj] = (trenutnaPozicijaXZvezdiceSkrivenePozadine[redniBroj] - pozadinaCentarXOsaProsirena) * 1 / 2;
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[redniBroj] = (trenutnaPozicijaYZvezdiceSkrivenePozadine[redniBroj] - pozadinaCentarYOsaProsirena) * 1 / 2;
                }
                //postavljam pomeraj u odgovarajucu stranu
                pomerajXZvezdiceSkrivenePozadine[redniBroj] = UnityEngine.Random.Range(-2f, 2f);
                pomerajYZvezdiceSkrivenePozadine[redniBroj] = UnityEngine.Random.Range(-2f, 2f);
                // Each star starts fully opaque with a random scale between the min and max
                // constants, and gets a random drift of -2 to 2 per axis.
                alphaZvezdiceSkrivenePozadine[redniBroj] = 1;
                scaleZvezdiceSkrivenePozadine[redniBroj] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
                animiranjeUTokuZvezdiceSkrivenePozadine[redniBroj] = true;
                zvezdiceZaPortDoSkrivenePozadine[redniBroj].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[redniBroj].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[redniBroj], trenutnaPozicijaYZvezdiceSkrivenePozadine[redniBroj], 0);
                zvezdiceZaPortDoSkrivenePozadine[redniBroj].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceSkrivenePozadine[redniBroj]);
                // The shown scale is multiplied by the zoom value, so stars keep their size
                // relative to the zoomed background.
                zvezdiceZaPortDoSkrivenePozadine[redniBroj].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[redniBroj], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[redniBroj], 1);
            }
        }
    }
    /// <summary>
    /// Moves and fades every busy star once per frame and frees the ones whose time is up. It must
    /// run each frame after spawning for stars to move and be recycled.
    /// </summary>
    public void AnimirajZvezdiceSkrivenePozadine() {
        float deltaaa = Time.deltaTime;
        if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine) {
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
                if (animiranjeUTokuZvezdiceSkrivenePozadine[i]) {
                    vremeAnimiranjaZvezdiceSkrivenePozadine[i] += deltaaa;
                    // Lifetime is 1.5 s: fully opaque for the first second, then fading to 0 over
                    // 0.5 s. After that the slot is cleared and its object deactivated so the
                    // spawner can reuse it.
                    if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5) { //1 predje u 0 pa bude 0.5 za nestanak
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0;
                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0;
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0;
                        pomerajXZvezdiceSkrivenePozadine[i] = 0;
                        pomerajYZvezdiceSkrivenePozadine[i] = 0;
                        vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0;
                        alphaZvezdiceSkrivenePozadine[i] = 0;
                        scaleZvezdiceSkrivenePozadine[i] = 0;
                        animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
                        zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
                    } else {//pozicije x i y i smer bude menjana
                        // Drift is scaled by 30 per second, so a drift of 2 moves the star 60
                        // units per second on that axis. The enlarged coordinates move twice as
                        // fast as the base ones.
                        float delta = Time.deltaTime * 30;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += delta * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += delta * pomerajYZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2 * delta * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2 * delta * pomerajYZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += delta * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += delta * pomerajYZvezdiceSkrivenePozadine[i];
                        // Example: at 1.25 s, alpha is 1 - (0.25 / 0.5) = 0.5.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1) // ova nema potrebe za delta jer se koristi vremeAnimiranjaZvezdiceSkrivenePozadine
                            alphaZvezdiceSkrivenePozadine[i] = 1;
                        else
                            alphaZvezdiceSkrivenePozadine[i] = 1 - ((vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1) / 0.5f);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceSkrivenePozadine[i]);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
                    }
                }
            }
        }
        // The busy flag is rebuilt from the slots after the update. It drops to false once every
        // star has expired, which lets later calls skip the loop until a new spawn sets it again.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
        }
    }

    /// <summary>
    /// Formats scores of 1000 and up as thousands, a localized separator string, then three digits.
    /// Splitting the digits one by one zero-pads the lower part: 12045 becomes "12", the separator,
    /// then "045". Scores of 999 or less leave textScore unchanged.
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena) {
        if (brojPoena > 999) {
            int zvezdice1 = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotine = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;
            textScore.text = System.Convert.ToString(zvezdice1) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotine) + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice);
        }
    }
    /// <summary>
    /// Same thousands formatting as LokalizujPrikazTextScore, written to textLevelCompleted; again
    /// values of 999 or less leave the text unchanged.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena) {
        if (brojPoena > 999) {
            int zvezdice1 = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotine = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;
            textLevelCompleted.text = System.Convert.ToString(zvezdice1) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotine) + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice);
        }
    }
}
