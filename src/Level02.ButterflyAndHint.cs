/*
 * Drives three per-frame effects and a few progress queries for one level. A butterfly sprite,
 * plain or blue, flies across the scene in a zigzag and hides itself when its time runs out. The
 * hint button fills over time. Using a hint sends eight stars from a fixed corner to a randomly
 * chosen sought item, or to the portal of the hidden background, in both the main view and the
 * hidden-location view. PostaviPocenteVrednostiZaHint must set the shared target, start point and
 * timers before AnimirajHint runs each frame, and the two Nasilno methods reset those shared
 * fields to stop either effect early. The queries all read the same pair of sought and found flags
 * per item.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Advances one frame of the butterfly flight and must be called every frame while
    /// zanimacijaUTokuLeptir is true. redniBrojZanimacijeLeptir picks the sprite: 1 moves
    /// zanimacijaLeptir and 2 moves zanimacijaLeptirBlue. Any other value leaves the flag set with
    /// nothing moving. X travels linearly over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR, while Y
    /// picks a new target every 0.3 s, which gives the zigzag.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
   {
        // Scale is recomputed on every call from the current zoom, so the butterfly keeps its size
        // relative to the zoomed scene.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (zanimacijaUTokuLeptir == true)
        {
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // Every 0.3 s the Y leg restarts from where the butterfly is now, so the path has
                // no jump. The new target lies within half of MAX_PROMENA_VISINE_LETA_LEPTIRA
                // above or below. For example, with a maximum of 100 and a draw of 30, the target
                // is 20 below the current height.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-MAX_PROMENA_VISINE_LETA_LEPTIRA / 2.0f + 1.0f * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }


                // X uses the total flight time as its fraction: with a total of 4 s, 1 s in puts
                // the butterfly a quarter of the way from start X to end X. Y uses the time since
                // the last turn divided by 0.3 s.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);


                // On finish the sprite is hidden, and InicijalizujPromenljiveZaZanimacijuLeptir
                // rebuilds the shared start and end fields for the next flight.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0f;
                    zanimacijaLeptir.SetActive(false);

                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }

            // Same steps as variant 1 but driving the blue sprite. Both variants use the same
            // flag, timer and position fields, so these fields describe one flight at a time.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-MAX_PROMENA_VISINE_LETA_LEPTIRA / 2.0f + 1.0f * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }


                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);


                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0.0f;
                    zanimacijaLeptirBlue.SetActive(false);

                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
        }
    }


    
    /// <summary>
    /// Stops a flight midway. It resets the shared fields first, then hides both sprites and moves
    /// them to the position those fields hold after the reset, with the last computed scale, so
    /// neither sprite keeps its midflight spot.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
    }

    /// <summary>
    /// Per-frame charge of the hint button. Elapsed time accumulates up to
    /// UKUPNO_VREME_PUNJENJA_HINT, the radial fill of buttonZaHint shows the fraction charged, and
    /// hintHint is shown only once charging is complete.
    /// </summary>
    public void PuniHint()
    {
        trenutnoVremePunjenjaHint += Time.deltaTime;

        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }
        
        /* Da se ne bi onomentalo vreme punjenja nakon upotrebe */
        if (trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
        {
            // Past 98 % the counter snaps to the full value and stays there, because each later
            // frame adds deltaTime and is clamped back. With a 30 s charge, 29.5 s becomes 30 s.
            // The visibility test ran earlier in this call, so hintHint appears on the following
            // frame.
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }


        // The clamp keeps this fraction at or below 1. PostaviPocenteVrednostiZaHint resets the
        // counter to 0, which empties the button after a hint is used.
        float hintx = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT; /* % preostalog vremena do punjenja u opsegu od [0 - 1] */

        buttonZaHint.image.fillAmount = hintx;
    }

    /// <summary>
    /// Per-frame update of eight hint stars while hintUToku is true. Each star passes through three
    /// phases, held in animacija1, 2 and 3HintUToku: a delayed wavy flight from the start corner to
    /// the target, an orbit around the target, then the same orbit while fading out. Every star is
    /// drawn twice, once in the main view and once in the hidden-location view.
    /// </summary>
    public void AnimirajHint()
    {        
        if (hintUToku == true)
        {
            // timeOfAnimationHintTotal drives only the shared spin angle, so all stars rotate in
            // step whatever phase they are in.
            timeOfAnimationHintTotal += Time.deltaTime;

            // The target is recomputed every frame from the live positions, so the stars follow
            // the item when the scene pans or zooms. Index 100 marks the portal to the hidden
            // background. Indices at or above the main-picture count belong to the hidden
            // background and are offset by its current position.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                }
                else
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                }
            }
            else
            {
                krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
                krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
            }

            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i] == true)
                {
                    // Star i waits i*KASNJENJE_ZVEZDICE seconds before it moves. Its timer still
                    // advances during the wait, so its local time t is the timer minus that delay.
                    if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
                    {
                        // Over t from 0 to 2 s the star moves linearly toward the target, and a
                        // wave of amplitude 50 times the zoom is added to both X and Y. The sine
                        // is zero at t = 2, so the flight ends exactly at target X and 50 units
                        // below target Y.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50.0f * Mathf.Sin(6.0f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / (2)); /* 6.0f - 3.0f Sinusna funckija i 2.0f jer su tri PI u tom ugaonom intervalu */
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50.0f) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50.0f * Mathf.Sin(6.0f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / (2)); /* 6.0f - 3.0f Sinusna funckija i 2.0f jer su tri PI u tom ugaonom intervalu */
                        // Alpha pulses between the base alpha times 0.7 and that
                        // plus 0.3; each star gets a phase offset of i*KASNJENJE_ZVEZDICE so they
                        // do not blink together.
                        float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

                        // The hidden-location copy is shifted by
                        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
                        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and scaled by that view's own zoom,
                        // so it follows the same path in the other view.
                        zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(((trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU)), ((trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)), 0);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);
                    }

                    timeOfAnimationHint1[i] += Time.deltaTime;

                    // When phase 1 ends, the time past its end is carried into the phase-2 timer
                    // so the orbit does not lose a frame, and the phase-1 timer goes back to 0.
                    if (timeOfAnimationHint1[i] > (2 + i * KASNJENJE_ZVEZDICE))
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[i] = 0;
                    }
                    if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= (2 + i * KASNJENJE_ZVEZDICE))
                    {
                        animacija1HintUToku[i] = true;
                    }
                }
                else if (animacija2HintUToku[i] == true)
                {
                    // Orbit around the target with a radius of 50 times the zoom. At orbit time 0,
                    // sin is 0 and cos is 1, so the star starts at target X and 50 units below
                    // target Y, which matches where phase 1 ended when the zoom is 1.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] +  i * KASNJENJE_ZVEZDICE)));

                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

                    zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(((trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU)), ((trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)), 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

                    timeOfAnimationHint2[i] += Time.deltaTime;

                   // After 5 s of orbit the star switches to phase 3. The timer is carried over
                   // rather than reset, so the orbit angle continues without a jump and phase 3
                   // starts just past 5 s.
                   if (timeOfAnimationHint2[i] > 5.0f)
                   {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;

                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0;
                    }
                }
                else if (animacija3HintUToku[i] == true)
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2) ;
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // Each star fades on its own timer; the alpha drops by 0.5 per second after the 5 s mark and
                    // is clamped at 0.
                    float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5.0f) / 2.0f;
                    // With a base alpha of 0.8, the star is at 0.3 at 6 s and fully transparent
                    // from 6.6 s.
                    if (alpha <= 0)
                    {
                        alpha = 0;
                    }

                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(((trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU)), ((trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)), 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

                    timeOfAnimationHint3[i] += Time.deltaTime;
                    // At 7 s both copies are hidden and the star leaves all three phases. Phases 2
                    // and 3 together last a fixed 7 s per star, so with a positive
                    // KASNJENJE_ZVEZDICE star 7 finishes last. Its end clears hintUToku and stops
                    // the whole hint.
                    if (timeOfAnimationHint3[i] >= 7.0f)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        zvezdicaZaHintSkriveneLokacije[i].SetActive(false);

                        if (i == 7)
                        {
                            hintUToku = false;
                        }

                        animacija3HintUToku[i] = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true when at least one item is sought (flag 1) and not yet found (flag 0) anywhere
    /// in the item range. With no items it returns false. LevelCompleted gives the opposite answer
    /// using the same test.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool vratiteJednoUkoSuTachni = false;

        int pomocnaProvera = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                pomocnaProvera++;
            }
        }

        if (pomocnaProvera > 0)
        {
            vratiteJednoUkoSuTachni = true;
        }

        return vratiteJednoUkoSuTachni;
    }

    /// <summary>
    /// Same test restricted to indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
    /// upward, the items placed in the hidden background.
    /// </summary>
    public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
    {
        bool vratiteJednoUkoSuTachni = false;

        int pomocnaProvera = 0;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
            {
                pomocnaProvera++;
            }
        }

        if (pomocnaProvera > 0)
        {
            vratiteJednoUkoSuTachni = true;
        }

        return vratiteJednoUkoSuTachni;
    }

    /// <summary>
    /// Prepares a hint for background brojPozadine. It chooses a random sought and unfound item,
    /// sets the stars' shared start and target, and zeroes their timers. It does not set hintUToku,
    /// so AnimirajHint stays idle until the caller sets it. When nothing is left to find, it only
    /// clears the phase flags and timers and leaves the stars as they are.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint(int brojPozadine)
    {
       
        int currentPozadina = brojPozadine;


        if (DaLiPostojiHintUProstoriji())
        {
            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                {
                    animacija1HintUToku[i] = true;
                }
                else
                {
                    animacija1HintUToku[i] = true;
                }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }


            // All stars start from the same fixed corner, the same point where NasilnoOkoncajHint
            // parks them.
            pocetnaPozicijaXHint = -927.0f;
            pocetnaPozicijaYHint = -512.0f;


            /* Odredimo koji je predmet u pitanju */
            if (currentPozadina == 0)
            {
                int pomocnaPromenljiva1 = 0;
                int pomocnaPromenljiva2 = 0;
                // Candidates are collected in index order. The array has
                // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE slots, so the number of sought and unfound
                // items must not exceed that.
                int[] predmetiNaPozadiniZaKojePostojiHint = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                    {
                        predmetiNaPozadiniZaKojePostojiHint[pomocnaPromenljiva2] = i;

                        pomocnaPromenljiva2++;
                        pomocnaPromenljiva1++;
                    }
                }
                // Integer Random.Range excludes its upper bound, so the pick is a valid index
                // among the collected candidates. The DaLiPostojiHintUProstoriji check above keeps
                // the count above zero here.
                int random = Random.Range(0, pomocnaPromenljiva1);

                // On the main background, an item in the hidden background is not pointed at
                // directly; the hint goes to the portal and stores 100 instead. For example, with
                // 10 main-picture items and candidates 3 and 12, a pick of 0 targets item 3 and a
                // pick of 1 targets the portal.
                if (predmetiNaPozadiniZaKojePostojiHint[random] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[predmetiNaPozadiniZaKojePostojiHint[random]];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[predmetiNaPozadiniZaKojePostojiHint[random]];
                    redniBrojPredmetaNaKojiPokazujeHint = predmetiNaPozadiniZaKojePostojiHint[random];
                }
                else
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
                    redniBrojPredmetaNaKojiPokazujeHint = 100;
                }

            }
            else
            {
                int pomocnaPromenljiva1 = 0;
                int pomocnaPromenljiva2 = 0;
                int[] predmetiNaPozadiniZaKojePostojiHint = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                // On any other background, only hidden-background items are candidates, the same
                // range DaLiPostojiSkriveniPredmetUSkrivenojPozadini scans. The target is offset
                // by that background's position, as in AnimirajHint.
                for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
                    {
                        predmetiNaPozadiniZaKojePostojiHint[pomocnaPromenljiva2] = i;

                        pomocnaPromenljiva2++;
                        pomocnaPromenljiva1++;
                    }
                }
                int random = Random.Range(0, pomocnaPromenljiva1);

                krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[predmetiNaPozadiniZaKojePostojiHint[random]];
                krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[predmetiNaPozadiniZaKojePostojiHint[random]];
                redniBrojPredmetaNaKojiPokazujeHint = predmetiNaPozadiniZaKojePostojiHint[random];
            }



            for (int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }
            timeOfAnimationHintTotal = 0;
            // Using a hint empties the charge, so PuniHint starts filling the button from zero.
            trenutnoVremePunjenjaHint = 0;


            zvezdicaZaHint[0].SetActive(true);
            zvezdicaZaHintSkriveneLokacije[0].SetActive(true);

            for (int i = 0; i < 8; i++) /* POSTAVLJAM DA JA SVE ZVEZDE VIDIM */
            {
                zvezdicaZaHint[i].SetActive(true);
                // Lower i gets a higher sortingOrder, so star 0, which leaves first, is drawn over
                // the stars that follow it.
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;

                zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }       
        }
        else
        {
            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                {
                    animacija1HintUToku[i] = false;
                }
                else
                {
                    animacija1HintUToku[i] = false;
                }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }
            timeOfAnimationHintTotal = 0;
        }
    }    

    /// <summary>
    /// Stops the hint at once. It clears hintUToku and every phase flag, parks all sixteen star
    /// objects at the start corner with their base alpha restored, hides them, and zeroes the
    /// timers so a later PostaviPocenteVrednostiZaHint starts from a known state. The item index is
    /// set to -100, which is distinct from the portal value 100.
    /// </summary>
    public void NasilnoOkoncajHint()
    {
        hintUToku = false;
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }


        pocetnaPozicijaXHint = -927.0f;
        pocetnaPozicijaYHint = -512.0f;



        for (int i = 0; i < 8; i++)
        {
            trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
            // Phase 3 can leave a star faded, so the base alpha is put back before the star is
            // hidden.
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHint[i]);
            zvezdicaZaHint[i].SetActive(false);

            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(((trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU)), ((trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)), 0);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHint[i]);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);


        }

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }
        timeOfAnimationHintTotal = 0;
    }

    /// <summary>
    /// Returns true once no item is both sought and unfound, including when there are no items at
    /// all. The loop scans the full range instead of stopping at the first match, which does not
    /// change the result.
    /// </summary>
    public bool LevelCompleted()
    {
        bool levelIsCompleted = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                levelIsCompleted = false;
            }
        }

        return levelIsCompleted;
    }
}
