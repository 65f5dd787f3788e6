/*
 * Runs the hidden-background inset of Level02: a second camera's viewport rect grows or shrinks
 * over a quarter second, hover and click checks cover the back, zoom and hint buttons and the
 * items placed in that background, a pool of star sprites trails the mouse, and the score text
 * gets a thousands separator. The grow and shrink methods share one elapsed-time field and advance
 * only when called each frame, returning true once the animation has finished. Star state lives in
 * parallel arrays indexed by slot: AktivirajAnimiranjeZvezdicaSkrivenePozadine fills a free slot
 * and AnimirajZvezdiceSkrivenePozadine ages each slot and frees it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Advances the grow animation by one frame and returns true once 0.25 s have passed. The
    /// elapsed-time field is only added to here, never reset, so it must be zero when the animation
    /// starts. At 0.1 s the scale is 0.4 and the position is 40% of the way from the start
    /// constants to the end constants.
    /// </summary>
    public bool SkrivenaPozadinaUvecavaj()
    {
        bool uvecanoDoKrajaAnimacije = false;
        float skalirajX = 0f;
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        skalirajX = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        // Clamps on overshoot: at 0.26 s the scale would be 1.04 and the position would pass the
        // end point without this.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            skalirajX = 1f;
            uvecanoDoKrajaAnimacije = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        // The camera is placed at a fixed x and at z -10 on every frame, whatever the current
        // scale is.
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
        // Width and height are viewport fractions: the background's size divided by the screen's
        // size, scaled by the animation factor.
        float width = skalirajX * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float height = skalirajX * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        // The rect's centre sits at (position + half the screen width) / screen width, so an x
        // position of 0 centres the rect horizontally. Subtracting half the width turns that
        // centre into the rect's left edge, as Rect expects.
        float x = -0.5f * width + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        // Vertically, the centre is offset by three quarters of the background height, not half
        // the screen height, and is then divided by the screen height.
        float y = -0.5f * height + (aktuelnaPozicijaYSkrivenePozadine + 3.0f * VISINA_SKRIVENE_POZADINE / 4.0f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, width, height);
        return uvecanoDoKrajaAnimacije;
    }

    /// <summary>
    /// Mirror of the grow method, using the same timer field: the scale falls from 1 to 0 and the
    /// position moves from the end constants back toward the start ones. The timer must be zeroed
    /// between the two animations, or this returns true on its first call.
    /// </summary>
    public bool SkrivenaPozadinaUmanjuj()
    {
        bool umanjenoDoKrajaAnimacije = false;
        float skalirajX = 0f;
        timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
        skalirajX = 1f - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
        // Once finished, the scale is 0, so the rect has zero width and height. The position
        // fields are set to the end constants.
        if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
        {
            skalirajX = 0f;
            umanjenoDoKrajaAnimacije = true;
            aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
        }
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
        float width = skalirajX * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
        float height = skalirajX * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
        float x = -0.5f * width + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = -0.5f * height + (aktuelnaPozicijaYSkrivenePozadine + 3.0f * VISINA_SKRIVENE_POZADINE / 4.0f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, width, height);
        return umanjenoDoKrajaAnimacije;
    }

    /// <summary>
    /// Returns true when the pointer is over something clickable in the hidden background. It also
    /// swaps button sprites so that only the hovered button is highlighted.
    /// </summary>
    public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        // Picks the pair of sprites in mustraZoomIn: indices 0 and 1 (normal and hover) when zoom
        // is off, and 2 and 3 when it is on.
        int koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn = 2;
        }
        bool isMouseOver = false;
        // Only indices from the main-picture count up to the total belong to the hidden
        // background. An item counts only while it is still being searched for (1) and has not
        // been found (0).
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    isMouseOver = true;
                }
            }
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn].GetComponent<SpriteRenderer>().sprite;
            isMouseOver = true;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            isMouseOver = true;
        }
        // Hint hover requires a hint in the room and a hidden item still in this background. Even
        // then, it is highlighted and counted as hover only when the charge time is full.
        // Otherwise it keeps its current sprite while the other two buttons are reset.
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true && DaLiPostojiSkriveniPredmetUSkrivenojPozadini() == true)
        {
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                isMouseOver = true;
            }
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn].GetComponent<SpriteRenderer>().sprite;
        }
        return isMouseOver;
    }

    /// <summary>
    /// Restores the normal sprite on all three buttons, keeping the zoom sprite pair that matches
    /// the current zoom state.
    /// </summary>
    public void MouseNotOverSkrivenaPozadina()
    {
        int koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija)
        {
            koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[koordinataZaSwitchBojeZavisnoOdDaLiJeZoomIn].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a clicked object to a button code: 101 for hint, 102 for zoom, 109 for back, and -10
    /// for none. Unlike hover, a hint click needs only a hint in the room, not a full charge or a
    /// remaining hidden item.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
    {
        int koordinataPritisnutogDugmeta = -10;
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
        {
            koordinataPritisnutogDugmeta = 101;
        }
        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            koordinataPritisnutogDugmeta = 102;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            koordinataPritisnutogDugmeta = 109;
        }
        return koordinataPritisnutogDugmeta;
    }

    /// <summary>
    /// Returns the predmeti index of a clicked hidden-background item that is sought and not yet
    /// found, or -10. If the object appears at several indices, the last match wins.
    /// </summary>
    public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
    {
        int koordinataPritisnutogPredmeta = -10;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    koordinataPritisnutogPredmeta = i;
                }
            }
        }
        return koordinataPritisnutogPredmeta;
    }

    /// <summary>
    /// Shows the zoom button that belongs to the hidden location and hides the main zoom button.
    /// IskljuciZoomInSkrivenaLokacija does the reverse.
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
    /// Zeroes every star slot and marks it idle. It neither deactivates the star GameObjects nor
    /// resets the wait time before the next star.
    /// </summary>
    public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
    {
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;
        for (int i = 0; i <MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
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

    public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
    {
        Vector3 v3;
        float masterZvezdicaPoziciaXOsa;
        float masterZvezdicaPoziciaYOsa;
        int rb = 0;

        //Provera za poziciju misa
        v3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        masterZvezdicaPoziciaXOsa = v3.x;
        masterZvezdicaPoziciaYOsa = v3.y;

        //Random ispustanje 
        protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
        if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
        {
            //PronadjiSlobodnoMestoZaRandomZvezdicu
            bool postojiSlobodnoMestoZaRandomZvezdicu = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                // The flag check keeps the first free slot. Later free slots cannot overwrite rb.
                if (postojiSlobodnoMestoZaRandomZvezdicu == false && animiranjeUTokuZvezdiceSkrivenePozadine[i] == false)
                {
                    postojiSlobodnoMestoZaRandomZvezdicu = true;
                    rb = i;
                }
            }
            // If every slot is busy, the timer is not reset, so the next frame tries again right
            // away.
            if (postojiSlobodnoMestoZaRandomZvezdicu == true)
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
                protekloVremeOdPrethodneIspusteneZvezdice = 0f;
                // The next star drops after a random 0.05 to 0.1 s, and each star appears within 5
                // units of the mouse on each axis.
                vremeCekanjaDoNaredneZvezdice = Random.Range(0.05f, 0.1f);
                trenutnaPozicijaXZvezdiceSkrivenePozadine[rb] = masterZvezdicaPoziciaXOsa + Random.Range(-5f, 5f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[rb] = masterZvezdicaPoziciaYOsa + Random.Range(-5f, 5f);
                // Each star keeps an unzoomed and a zoomed (doubled) coordinate. At zoom 1, the
                // current position is the unzoomed one. Otherwise it is the zoomed one, and the
                // unzoomed one is rebuilt by subtracting the background centre and halving: with
                // centre 4 and position 10, that gives 3.
                if (vrednostZumiranja == 1)
                {
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rb] = trenutnaPozicijaXZvezdiceSkrivenePozadine[rb];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rb] = trenutnaPozicijaYZvezdiceSkrivenePozadine[rb];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[rb] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rb];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[rb] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rb];
                }
                else
                {
                    float x_offset = pozadinaCentarXOsa - 0.0f;
                    float y_offset = pozadinaCentarYOsa - 0.0f;
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[rb] = trenutnaPozicijaXZvezdiceSkrivenePozadine[rb];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[rb] = trenutnaPozicijaYZvezdiceSkrivenePozadine[rb];
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rb] = (trenutnaPozicijaXZvezdiceSkrivenePozadine[rb] - x_offset) / 2.0f;
                    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rb] = (trenutnaPozicijaYZvezdiceSkrivenePozadine[rb] - y_offset) / 2.0f;
                }
                // Drift speed is random in -2 to 2 per axis. The displayed scale is multiplied by
                // vrednostZumiranja, so stars grow with the zoom.
                pomerajXZvezdiceSkrivenePozadine[rb] = Random.Range(-2f, 2f);
                pomerajYZvezdiceSkrivenePozadine[rb] = Random.Range(-2f, 2f);
                alphaZvezdiceSkrivenePozadine[rb] = 1f;
                scaleZvezdiceSkrivenePozadine[rb] = Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
                animiranjeUTokuZvezdiceSkrivenePozadine[rb] = true;
                zvezdiceZaPortDoSkrivenePozadine[rb].SetActive(true);
                zvezdiceZaPortDoSkrivenePozadine[rb].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[rb], trenutnaPozicijaYZvezdiceSkrivenePozadine[rb], 0.0f);
                zvezdiceZaPortDoSkrivenePozadine[rb].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceSkrivenePozadine[rb]);
                zvezdiceZaPortDoSkrivenePozadine[rb].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[rb], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[rb], 1f);
            }
        }
    }

    /// <summary>
    /// Moves, fades and expires active stars. The whole loop is skipped unless the any-active flag
    /// is set, and the flag is recounted at the end from the slot flags.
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
                    // A star lives 1.5 s. After that, its slot is cleared and its object is hidden
                    // so AktivirajAnimiranjeZvezdicaSkrivenePozadine can reuse it.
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
                        // The step scales with frame time: at 60 fps, a drift of 2 moves 1 unit
                        // per frame, and the zoomed coordinates move twice as far.
                        float mnozilac = Time.deltaTime * 30.0f;
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] + mnozilac * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] + mnozilac * pomerajYZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + 2.0f * mnozilac * pomerajXZvezdiceSkrivenePozadine[i];
                        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + 2.0f * mnozilac * pomerajYZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + mnozilac * pomerajXZvezdiceSkrivenePozadine[i];
                        trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + mnozilac * pomerajYZvezdiceSkrivenePozadine[i];
                        // Alpha stays 1 for the first second, then falls linearly to 0 over the
                        // last half second; at 1.25 s it is 0.5.
                        if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1f)
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1.0f;
                        }
                        else
                        {
                            alphaZvezdiceSkrivenePozadine[i] = 1.0f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1.0f) / 0.5f;
                        }
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
                        zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceSkrivenePozadine[i]);
                        zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
                    }
                }
            }
        }

        // Recounted after the loop so the flag turns false once the last star expires, which stops
        // the loop from running on later frames.
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
            {
                animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
            }
        }
        return;
    }

    /// <summary>
    /// Rewrites the score only when it is above 999; smaller or negative values leave textScore as
    /// it was. The part above the thousands goes first, then the separator string, then the last
    /// three digits one by one. So 12345 gives 12, separator, 345, and 1005 keeps its zeros as 1,
    /// separator, 005. A million or more gets no second separator: 1234567 gives 1234, separator,
    /// 567.
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int stotine = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int desetice = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int jedinice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int delteiljejusedenovaca = brojPoena;
            textScore.text = System.Convert.ToString(stotine) + stringZaLokalizacijuHiljada + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice) + System.Convert.ToString(delteiljejusedenovaca);
        }
    }

    /// <summary>
    /// Same thousands split as LokalizujPrikazTextScore, but it writes to textLevelCompleted and
    /// leaves that text as it was at 999 or below.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        if (brojPoena > 999)
        {
            int stotine = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int desetice = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int jedinice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int delteiljejusedenovaca = brojPoena;
            textLevelCompleted.text = System.Convert.ToString(stotine) + stringZaLokalizacijuHiljada + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice) + System.Convert.ToString(delteiljejusedenovaca);
        }
    }
}
