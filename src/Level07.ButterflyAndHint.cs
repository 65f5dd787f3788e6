/*
 * Drives per-frame effects for this level: a butterfly that flies across the scene, the hint
 * button filling up over time, and a group of eight stars that fly to a target and circle it.
 * PuniHint, AnimirajZanimacijuLeptir and AnimirajHint each add Time.deltaTime to their own timers,
 * so they must be called once per frame to run at real speed. PostaviPocenteVrednostiZaHint picks
 * a random unfound item, sets the stars' target and arms their first phase. AnimirajHint then
 * moves each star through three phases while hintUToku is true. The NasilnoOkoncaj methods reset
 * this shared state, and the item checks compare the sought and found flag arrays.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level07 : MonoBehaviour
{
    /// <summary>
    /// Moves one of two butterfly objects in a straight line along X over
    /// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR seconds. Along Y it picks a new random height
    /// every 0.3 seconds, which makes the flight path zigzag.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
    {
        // Scale is recomputed from the current zoom on every call, even when no flight is running,
        // so NasilnoOkoncajZanimacijuLeptir applies the latest value.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        if (zanimacijaUTokuLeptir == true)
        {
            // Variant 1 drives zanimacijaLeptir and variant 2 drives zanimacijaLeptirBlue; both
            // share the same timers and position fields. Any other value leaves the flight frozen,
            // because no timer advances.
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
                ////////////////////////////////////////////////////////////
                protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
                // Each 0.3 s segment starts from the Y just drawn, so the path stays continuous.
                // Resetting the segment timer to 0 also puts this frame's Y exactly at that start.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    // Random.Range with floats can return either bound, so the height change lies
                    // between -40 and MAX_PROMENA_VISINE_LETA_LEPTIRA - 40. For example, a draw of
                    // 10 aims the butterfly 30 units lower.
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f * Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }
                ////////////////////////////////////////////////////////////

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                // X uses the fraction of the whole flight (halfway through the time means halfway
                // between the X ends), while Y uses the fraction of the current 0.3 s segment. On
                // the last frame the X fraction can slightly exceed 1.
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
                // The flight ends when the total time is reached: the object is hidden and the
                // timer zeroed before the shared fields are reinitialized for the next run.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0f;
                    zanimacijaLeptir.SetActive(false);

                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }

            // Same steps as variant 1, applied to the blue object.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
                ////////////////////////////////////////////////////////////
                protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f * Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0f;
                }
                ////////////////////////////////////////////////////////////

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0f;
                    zanimacijaLeptirBlue.SetActive(false);

                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }


        }
    }

    /// <summary>
    /// Stops either butterfly at once. Reinitialization runs first, so both objects are hidden and
    /// placed at the position and scale held in the fields after that call.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();

        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);

        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
    }

    /// <summary>
    /// Adds frame time to the hint charge and shows the fill fraction on the button. hintHint
    /// appears only once the charge is full. Example with a total of 30: at 29.5 the check keeps
    /// hintHint hidden, then the clamp raises the charge to 30 and the fill to 1. On the next frame
    /// 30 + deltaTime passes the check, and the clamp pulls the charge back to 30, so it never
    /// grows past the total.
    /// </summary>
    public void PuniHint()
    {
        trenutnoVremePunjenjaHint = trenutnoVremePunjenjaHint + Time.deltaTime;

        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }

        if (trenutnoVremePunjenjaHint > (0.98f) * UKUPNO_VREME_PUNJENJA_HINT)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }

        float aktuelnoStanjePunjenjaHint = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;

        // Because of the clamp, the ratio stays within 0 to 1, which is the range Image.fillAmount
        // uses.
        buttonZaHint.image.fillAmount = aktuelnoStanjePunjenjaHint;
    }

    /// <summary>
    /// Recomputes the target on every frame from the items' current positions, so the stars follow
    /// them as positions change. Star i waits i * KASNJENJE_ZVEZDICE seconds, flies to the target
    /// in 2 s with a wobble, circles it for up to 5 s on its phase clock, then keeps circling while
    /// it fades out until that clock reaches 7 s.
    /// </summary>
    public void AnimirajHint()
    {
        if(hintUToku)
        {
            timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;

            // 100 is the value PostaviPocenteVrednostiZaHint stores when the chosen item sits in
            // the hidden background, and it makes the stars aim at the portal instead.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // Indices at or above the main-picture count belong to hidden-background items,
                // whose stored coordinates are relative to that background, so its position is
                // added.
                if (redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) //skrivena lokacija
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

            // The star count is fixed at eight, so every star array needs at least eight entries.
            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i])
                {
                    // Until its delay has passed, a star is not moved or redrawn. For example,
                    // with a delay of 0.1, star 3 starts moving at 0.3 s.
                    if(timeOfAnimationHint1[i] >= ((float)i * KASNJENJE_ZVEZDICE)) //logika (da postoji odlaganje za animaciju svake zvezdice posebno)
                    {
                        // With local time u = t - i * KASNJENJE_ZVEZDICE, the straight-line part
                        // reaches the target at u = 2. The sine term runs sin(3πu), which is three
                        // full wobbles of amplitude 50 * zoom and is back to 0 at u = 2. In Y the
                        // line ends 50 below the target, which at zoom 1 is exactly where the
                        // phase-two circle begins.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50f * Mathf.Sin(6f * 3.141592f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE)/2f);
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50f * Mathf.Sin(6f * 3.141592f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE)/2f);
                        // The alpha pulses between alphaZvezdiceZaHint[i] * 0.7
                        // and that value plus 0.3 times the same factor.
                        float b = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                        // The star is activated on every drawn frame of this phase, not only once.
                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        // Renderer.material gives each renderer its own material instance, so
                        // every star carries its own alpha.
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, b);

                        zvezdicaZaHintSkriveneLokacije[i].SetActive(true);                        
                        // The copy for the hidden location follows the same path, shifted by
                        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
                        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and is scaled by
                        // vrednostZumiranjaSkrivenaLokacija instead of vrednostZumiranja.
                        zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f); //skrivena lokacija
                        zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f); //skrivena lokacija
                        zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, b);
                    }

                    // Time advances after drawing, so each frame draws the position for the time
                    // before this frame's delta.
                    timeOfAnimationHint1[i] = timeOfAnimationHint1[i] + Time.deltaTime;
                    // The overshoot past the 2 s flight carries into the phase-two clock. Example
                    // with a delay of 0.1 for star 3: the limit is 2.3, so a time of 2.32 starts
                    // phase two at 0.02.
                    if (timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[i] = 0;
                    }

                    // Keeps phase one flagged while the star's time lies inside its flight window;
                    // after the switch above, the time is 0 and this test fails.
                    if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2f + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = true;
                    }
                }
                else if (animacija2HintUToku[i])
                {
                    // Circles the target at radius 50 * zoom with angle 2t /
                    // VREME_OKRETANJA_ZVEZDICE_HINT2. At t = 0 the star sits straight below the
                    // target, and one full turn takes π * VREME_OKRETANJA_ZVEZDICE_HINT2 seconds.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);                    
                    // timeOfAnimationHint1 was set to 0 when this phase began, so this alpha stays
                    // at alphaZvezdiceZaHint[i] * (0.7 + |0.3 cos(i * KASNJENJE_ZVEZDICE)|)
                    // throughout the phase.
                    float c = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, c);

                    zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f); //skrivena lokacija
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f); //skrivena lokacija
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, c);

                    timeOfAnimationHint2[i] = timeOfAnimationHint2[i] + Time.deltaTime;
                    // The clock passes into phase three without a reset, so the circling continues
                    // smoothly and the fade can measure from 5 s.
                    if (timeOfAnimationHint2[i] > 5f)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0f;
                    }
                }
                else if (animacija3HintUToku[i])
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // Each star fades on its own clock, losing 0.5 alpha per second from 5 seconds on, and reaches 0 by 7 seconds when
                    // alpha starts at 1 or less.
                    float d = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5f) / 2f;
                    // The alpha is clamped at 0, so a star whose base alpha is below 1 stays
                    // invisible for the rest of the phase.
                    if (d <= 0) { d = 0; }

                    // This phase only moves the stars and does not activate them, since they are
                    // already active from phase two.
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, d);

                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f); //skrivena lokacija
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f); //skrivena lokacija
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, d);

                    timeOfAnimationHint3[i] = timeOfAnimationHint3[i] + Time.deltaTime;
                    // At 7 s the star and its copy are hidden. Clearing hintUToku on star 7, which
                    // starts last when the delay is positive, ends the whole hint.
                    if (timeOfAnimationHint3[i] >= 7)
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
    /// Returns true as soon as any item is flagged as sought (1) and not found (0) across the whole
    /// level. Otherwise it returns false, including when UKUPAN_BROJ_PREDMETA is 0.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool srr = false;

        int brojacSrr = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojacSrr = brojacSrr + 1;
            }
        }
        if (brojacSrr > 0)
        {
            srr = true;
        }

        return srr;
    }

    /// <summary>
    /// Same test, limited to the hidden-background items, which run from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to the end.
    /// </summary>
    public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
    {
        bool srr = false;

        int brojacSrr = 0;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojacSrr = brojacSrr + 1;
            }
        }
        if (brojacSrr > 0)
        {
            srr = true;
        }
        return srr;
    }

    /// <summary>
    /// A brojPozadine of 0 picks from all remaining items; any other value picks only from the
    /// hidden-background items. When no item remains, it clears all phase flags instead of arming
    /// the stars.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint(int brojPozadine)
    {
        int brojPozadineSrr = brojPozadine;

        if (DaLiPostojiHintUProstoriji())
        {
            // Both branches arm phase one, so all eight stars start together and are staggered
            // only by their delays.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0) { animacija1HintUToku[i] = true; }
                else { animacija1HintUToku[i] = true; }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            // Every hint starts from the same fixed point, the one NasilnoOkoncajHint also parks
            // the stars at.
            pocetnaPozicijaXHint = -927f;
            pocetnaPozicijaYHint = -512f;

            if (brojPozadineSrr == 0)
            {
                int brojacSrr = 0;
                int brojacBrojServeraSrr = 0;
                // The list needs room for every item that is sought and not yet found.
                int[] nizPredmetaZaPokazivanje = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        nizPredmetaZaPokazivanje[brojacBrojServeraSrr] = i;
                        brojacBrojServeraSrr = brojacBrojServeraSrr + 1;
                        brojacSrr = brojacSrr + 1;
                    }
                }
                // The integer Random.Range excludes its upper bound, so with 3 remaining items the
                // index is 0, 1 or 2.
                int indexNasumicnePredmetZaHintSrr = Random.Range(0, brojacSrr);

                if(nizPredmetaZaPokazivanje[indexNasumicnePredmetZaHintSrr] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[nizPredmetaZaPokazivanje[indexNasumicnePredmetZaHintSrr]];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[nizPredmetaZaPokazivanje[indexNasumicnePredmetZaHintSrr]];
                    redniBrojPredmetaNaKojiPokazujeHint = nizPredmetaZaPokazivanje[indexNasumicnePredmetZaHintSrr];
                }
                else //skrivena lokacija
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
                    redniBrojPredmetaNaKojiPokazujeHint = 100;
                }
            }
            else
            {
                int brojacSrr = 0;
                int brojacBrojServeraSrr = 0;
                int[] nizPredmetaZaPokazivanje = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) //skrivena lokacija
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        nizPredmetaZaPokazivanje[brojacBrojServeraSrr] = i;
                        brojacBrojServeraSrr = brojacBrojServeraSrr + 1;
                        brojacSrr = brojacSrr + 1;
                    }
                }
                int indexNasumicnePredmetZaHintSrr = Random.Range(0, brojacSrr);

                // Hidden-background item coordinates are offset by that background's current
                // position, matching the tracking in AnimirajHint.
                krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[nizPredmetaZaPokazivanje[indexNasumicnePredmetZaHintSrr]]; //skrivena lokacija
                krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[nizPredmetaZaPokazivanje[indexNasumicnePredmetZaHintSrr]]; //skrivena lokacija
                redniBrojPredmetaNaKojiPokazujeHint = nizPredmetaZaPokazivanje[indexNasumicnePredmetZaHintSrr];
            }

            for (int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0f;
                timeOfAnimationHint2[i] = 0f;
                timeOfAnimationHint3[i] = 0f;
            }
            timeOfAnimationHintTotal = 0f;
            // Zeroing the charge makes PuniHint empty the button and refill it from scratch.
            trenutnoVremePunjenjaHint = 0f;

            zvezdicaZaHint[0].SetActive(true);
            zvezdicaZaHintSkriveneLokacije[0].SetActive(true);

            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                // Star 0 gets the highest sorting order (100) and star 7 the lowest (93), so
                // earlier stars draw over later ones.
                zvezdicaZaHint[i].GetComponent<UnityEngine.Renderer>().sortingOrder = 100 - i;

                zvezdicaZaHintSkriveneLokacije[i].SetActive(true); //skrivena lokacija
                zvezdicaZaHintSkriveneLokacije[i].GetComponent<UnityEngine.Renderer>().sortingOrder = 100 - i; //skrivena lokacija
            }
        }
        else
        {
            // With nothing left to find, all phase flags are cleared, so AnimirajHint draws
            // nothing. Unlike the branch above, the button charge is kept here.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0) { animacija1HintUToku[i] = false; }
                else { animacija1HintUToku[i] = false; }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0f;
                timeOfAnimationHint2[i] = 0f;
                timeOfAnimationHint3[i] = 0f;
            }
            timeOfAnimationHintTotal = 0f;
        }

    }

    /// <summary>
    /// Stops the hint at once. The -100 target marker differs from the portal value 100, the stars
    /// are parked at the start point, and alpha is restored to each star's base value before the
    /// star is hidden, so the next run starts at full strength.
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

        pocetnaPozicijaXHint = -927f;
        pocetnaPozicijaYHint = -512f;

        for (int i = 0; i < 8; i++)
        {
            trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
            zvezdicaZaHint[i].SetActive(false);

            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f); //skrivena lokacija
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]); //skrivena lokacija
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false); //skrivena lokacija
        }

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0f;
            timeOfAnimationHint2[i] = 0f;
            timeOfAnimationHint3[i] = 0f;
        }
        timeOfAnimationHintTotal = 0f;
    }

    /// <summary>
    /// Uses the same sought-and-unfound test as DaLiPostojiHintUProstoriji and returns its
    /// opposite, so a level with no sought items counts as completed.
    /// </summary>
    public bool LevelCompleted()
    {
        bool srr = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                srr = false;
            }
        }

        return srr;
    }
}
