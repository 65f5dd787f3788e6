/*
 * Runs two frame-driven effects of a Unity level and the checks they depend on. The first is a
 * butterfly sprite, in one of two variants picked by redniBrojZanimacijeLeptir, that crosses the
 * screen with a jittering height. The second is a hint of eight stars that fly from a fixed corner
 * to an item still to be found, circle it and fade out. The animate and fill methods add
 * Time.deltaTime to their own timers, so they expect one call per frame.
 * PostaviPocenteVrednostiZaHint picks the hint target and arms the star phases, and the Nasilno
 * methods stop either effect at once. All state lives in fields of the partial class, including
 * the sought/found arrays that the predicate methods read.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level04: MonoBehaviour
{
    //funkcije za level

    //funkcije za leptira
    public void AnimirajZanimacijuLeptir()
    {
        // The scale is refreshed on every call, even when no flight is running, so a change in
        // vrednostZumiranja reaches the sprite from the next frame on.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja; //ovo se stavlja u update, jer se inicijalizuje nekada kasnije (na nekom od pocetni updateova)
        if (zanimacijaUTokuLeptir)
        {
            // Variants 1 and 2 run the same motion and differ only in which GameObject they move
            // and hide. X moves linearly over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR, while Y
            // is retargeted in 0.3 second segments.
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // Every 0.3 s a new vertical target is chosen from where the sprite is now, so Y
                // stays continuous. For example, from Y 100 with Random.Range returning 25, the
                // new target is 100 - 40 + 25 = 85.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                // The X fraction is total elapsed time over the total duration. It reaches 1 on
                // the frame the flight ends, and it can slightly overshoot by that frame's
                // deltaTime.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                // The Y fraction runs from 0 to 1 within the current 0.3 s segment. It restarts at
                // 0 whenever the block above picks a new target.
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                // At the end the flight flag and timer are cleared and the sprite is hidden before
                // the shared butterfly fields are reinitialised for the next run.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }

            // Identical to variant 1 but drives zanimacijaLeptirBlue.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
                    zanimacijaLeptirBlue.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
        }
    }
    /// <summary>
    /// Stops either butterfly immediately. The fields are reinitialised first, so both sprites are
    /// parked at the trenutna positions that call leaves and at the current scaleLeptir.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
    }

    //funkcije za pokazivanje lokacije novouglednog pronalaska
    public void PuniHint()
    {
        // Accumulates charge time for the hint button on each call.
        trenutnoVremePunjenjaHint += Time.deltaTime;

        // The hintHint object stays hidden until the charge time reaches the full
        // UKUPNO_VREME_PUNJENJA_HINT.
        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }

        // Past 98 % of the full time, the value is snapped to the full time. This also caps the
        // timer, because each later call adds deltaTime and is snapped back again. With a 10 s
        // total, 9.85 s jumps to 10 s and the fill becomes 1. hintHint turns on at the next call,
        // because the visibility check above ran before the snap.
        if (trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }

        // Converts the charge to the 0..1 range that Image.fillAmount uses.
        float fillAmountHint = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = fillAmountHint;
    }
    public void AnimirajHint() //kada postoji hint (tj. kada postoji pronalazak u datoj prospriji, a koji se trazi i koji nije nadjen)
    {
        // Runs only while hintUToku is set. Each of the eight stars goes through three phases in
        // turn: fly to the target, circle it for 5 s, then circle while fading until 7 s.
        if (hintUToku)
        {
            //hint pozicije: 1) u glavnoj slici 2) u skrivenoj pozadini 
            timeOfAnimationHintTotal += Time.deltaTime;

            // The target is recomputed every frame from the current item positions, so the stars
            // follow any move of the view. The value 100 is the marker for the passage to the
            // hidden background.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // Indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward belong
                // to the hidden background, so their positions are relative to it and its current
                // offset is added.
                if (redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];             //rec je o predmetu u skirvenoj pozadini za koju je postavljen hint
                    krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                }
                else
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];                                              //predmet se nalazi u glavnoj slici, a za njim je postavljen hint
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                }
            }
            else
            {
                krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;                                                                        //postavljen je hint ka lokaciji prolaska do skrivene pozadine
                krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
            }

            // The eight stars share one target but keep separate timers and phase flags.
            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i])
                {
                    // Each star waits i * KASNJENJE_ZVEZDICE seconds before it moves. Its timer
                    // keeps counting during the wait, because the increment below sits outside
                    // this check.
                    if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)  //poslednja zvezdica treba da ide na kraj hinta 2,3*KASNJENJE_ZVEZDICE kako bi umesto nje bio pogodjen pronalazak
                    {
                        // The linear part covers the way from start to target as the delayed time
                        // runs from 0 to 2 seconds. A sine wobble of 50 times the zoom is added on
                        // top.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2) +
                                                             vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
                        // Same as X, except the straight path ends 50 units below the target's Y.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2) +
                                                             vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
                        // Alpha pulses between 70 % and 100 % of the star's base alpha.
                        float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0); //(scale - koef) se stavlja u update
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);

                        // A twin star is kept in step for the hidden-location view. It is shifted
                        // by that camera's X and by the hidden background's final Y, and scaled by
                        // that view's zoom.
                        zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] +
                                                                                                POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i],
                                                                                             vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);
                    }

                    timeOfAnimationHint1[i] += Time.deltaTime;

                    // When the delayed time passes 2 s the star has arrived. The excess time is
                    // carried into phase 2 so no frame's movement is lost. For example, with i = 3
                    // and a delay of 0.1, a timer of 2.32 gives phase 2 a start of 0.02.
                    if (timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE) //zvezdica je stigla do pronalazka, prelazi se na naredne etape hinta, dok se postepeno gasi
                    {
                        //start
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[i] = 0;
                        //end
                    }

                    if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE) 
                    {
                        animacija1HintUToku[i] = true;
                    }
                }
                else if (animacija2HintUToku[i])
                {
                    // Phase 2 puts the star on a circle of radius 50 times the zoom around the
                    // target. The angle grows as 2t / VREME_OKRETANJA_ZVEZDICE_HINT2.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);

                    zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                                            trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 
                                                                                         vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);

                    // Phase 2 lasts 5 s. Its final time, just over 5, becomes the start of phase
                    // 3, so the fade below begins near full base alpha.
                    timeOfAnimationHint2[i] += Time.deltaTime;

                    if (timeOfAnimationHint2[i] > 5)
                    {
                        //start
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0;
                        //end
                    }
                }
                else if (animacija3HintUToku[i])
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    // Alpha falls by 0.5 per second after the 5 s mark and is clamped at 0. A base
                    // alpha of 1 reaches 0 exactly at 7 s.
                    float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5) * 0.5f;
                    if (alpha <= 0)
                    {
                        alpha = 0;
                    }

                    //start
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);

                    //start
                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                            trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i],
                                                                                         vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
                    //end

                    timeOfAnimationHint3[i] += Time.deltaTime;

                    // After 7 s in total the star and its twin are hidden, and no phase flag stays
                    // set for it.
                    if (timeOfAnimationHint3[i] >= 7)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        zvezdicaZaHintSkriveneLokacije[i].SetActive(false);

                        // Star 7 has the longest delay, so it is the last to finish, and its end
                        // clears hintUToku for the whole hint.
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
    /// Returns true if at least one item over the full range 0 to UKUPAN_BROJ_PREDMETA is both
    /// sought (1) and not yet found (0), in the main image or the hidden background.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool daLiPostojiHintUProstoriji = false;
        int brojac = 0;

        //provera hinta u glavnoj slici
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojac++;
            }
        }

        if (brojac > 0)
        {
            daLiPostojiHintUProstoriji = true;
        }

        return daLiPostojiHintUProstoriji;
    }
    /// <summary>
    /// Same check as above, but only over the hidden-background part of the range, from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI to the end.
    /// </summary>
    public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini() //Da li u skrivenoj pozadini postoji pronalazak koji se nalazi u skrivenoj pozadini
    {
        bool daLiPostojiSkriveniPredmetUSkrivenojPozadini = false;
        int brojac = 0;

        //provera hinta u skrivenoj pozadini
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojac++;
            }
        }

        if (brojac > 0)
        {
            daLiPostojiSkriveniPredmetUSkrivenojPozadini = true;
        }

        return daLiPostojiSkriveniPredmetUSkrivenojPozadini;
    }


    /// <summary>
    /// brojPozadine 0 picks a hint from all open items as seen from the main image. Any other value
    /// picks only from hidden-background items. Nothing changes unless the room has an open item.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint(int brojPozadine)
    {
        int brojP = brojPozadine;

        //HINT za CASTLE
        if (DaLiPostojiHintUProstoriji())
        {
            // Every star starts in phase 1. The per-star delay in AnimirajHint is what staggers
            // their departures.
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
            // All stars leave from the same fixed corner position.
            pocetnaPozicijaXHint = -927;
            pocetnaPozicijaYHint = -512;

            if (brojP == 0)
            {
                int brojac = 0;
                int j = 0;
                // The scratch array holds the indices of qualifying items. It needs at least as
                // many slots as there are sought, unfound items, or the write below throws
                // IndexOutOfRangeException.
                int[] pomocniNizPredmetaKojiZadovoljavajuUslove = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                //provere da li postoji hint
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        pomocniNizPredmetaKojiZadovoljavajuUslove[j] = i;
                        j++;
                        brojac++;
                    }
                }

                // The int overload of Random.Range excludes its upper bound, so this picks one
                // collected item uniformly from 0 to brojac - 1.
                int predmetMeduIzabranimPredmetima = Random.Range(0, brojac);

                // From the main image an item in the hidden background cannot be reached directly,
                // so the hint points at the passage and stores 100. For example, with open items
                // {2, 7, 12} and 10 main-image items, a pick of index 2 gives item 12, so the
                // portal is the target.
                if (pomocniNizPredmetaKojiZadovoljavajuUslove[predmetMeduIzabranimPredmetima] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[pomocniNizPredmetaKojiZadovoljavajuUslove[predmetMeduIzabranimPredmetima]];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[pomocniNizPredmetaKojiZadovoljavajuUslove[predmetMeduIzabranimPredmetima]];

                    redniBrojPredmetaNaKojiPokazujeHint = pomocniNizPredmetaKojiZadovoljavajuUslove[predmetMeduIzabranimPredmetima];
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
                int brojac = 0;
                int j = 0;
                int[] pomocniNizPredmetaKojiZadovoljavajuUslove = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                //provere da li postoji hint
                for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        pomocniNizPredmetaKojiZadovoljavajuUslove[j] = i;
                        j++;
                        brojac++;
                    }
                }

                int predmetMeduIzabranimPredmetima = Random.Range(0, brojac);

                // In the hidden background the item position is relative to that background, so
                // its current offset is added.
                krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[pomocniNizPredmetaKojiZadovoljavajuUslove[predmetMeduIzabranimPredmetima]];
                krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[pomocniNizPredmetaKojiZadovoljavajuUslove[predmetMeduIzabranimPredmetima]];

                redniBrojPredmetaNaKojiPokazujeHint = pomocniNizPredmetaKojiZadovoljavajuUslove[predmetMeduIzabranimPredmetima];

            }

            // Every star is parked at the start and all phase timers and the shared spin time are
            // zeroed, so a new hint never carries over a previous hint's progress.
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
            // Zeroing the charge empties the hint button, so PuniHint has to refill it before the
            // next use.
            trenutnoVremePunjenjaHint = 0;


            zvezdicaZaHint[0].SetActive(true);
            zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(true);
                // A lower index gets a higher sorting order, so star 0 is drawn on top (100) and
                // star 7 is at the bottom (93).
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;

                zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }
        }
        else
        {
            // With no open item, all phase flags and timers are cleared, so AnimirajHint would
            // move no star.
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
    /// Stops the hint at once. -100 is a marker that matches neither a valid item index nor the
    /// portal value 100.
    /// </summary>
    public void NasilnoOkoncajHint() //koristi se na pritisak logo (menu) dugmeta
    {
        hintUToku = false;
        redniBrojPredmetaNaKojiPokazujeHint = -100;

        //pocetne vrednosti (pocetak od glavne slike)
        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        pocetnaPozicijaXHint = -927;
        pocetnaPozicijaYHint = -512;

        for (int i = 0; i < 8; i++)
        {
            trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
            trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;

            // Each star is returned to the start with its base alpha restored, so a star left
            // faded in phase 3 reappears fully visible next time. It is then hidden.
            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
            zvezdicaZaHint[i].SetActive(false);


            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                    trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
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
    /// Returns true only when no item in the full range is both sought and not found. This is the
    /// inverse of DaLiPostojiHintUProstoriji. With UKUPAN_BROJ_PREDMETA at 0 the loop does not run
    /// and the method returns true.
    /// </summary>
    public bool LevelCompleted() //ova funkcija je dodata, kako bi se u buildovanju pratio progress - da li je level 4, odnostno prostorija castle kompletirana
    {
        bool daLiJeLevelKompletiran = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                daLiJeLevelKompletiran = false;
            }
        }

        return daLiJeLevelKompletiran;
    }
}
