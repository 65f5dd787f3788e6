/*
 * Drives the per-frame butterfly animation, the hint button's charge meter and the eight-star hint
 * effect for this level, plus queries over which sought items are still unfound. The butterfly
 * moves linearly in X over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR while its Y wobbles toward a
 * new random target every 0.3 s. PostaviPocenteVrednostiZaHint picks a random unfound item (or the
 * portal) and arms all stars; AnimirajHint then advances each star through flight, orbit and fade
 * phases while hintUToku is true. The NasilnoOkoncaj methods abort either animation and restore
 * objects to their starting state. Item arrays list main-picture items first, then
 * hidden-background items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour
{
    #region METODE

    //ZANIMACIJA LEPTIR

    public void AnimirajZanimacijuLeptir()
    {
        // Scale is recomputed on every call, even when nothing is animating, so a zoom change is
        // picked up immediately and NasilnoOkoncajZanimacijuLeptir reuses the current value.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        // redniBrojZanimacijeLeptir chooses the object: 1 moves zanimacijaLeptir, 2 moves
        // zanimacijaLeptirBlue, and any other value moves nothing while the flag stays set.
        if (zanimacijaUTokuLeptir == true)
        {
            if (redniBrojZanimacijeLeptir == 1)
            {
                // Two clocks run side by side: the total time drives X across the whole flight,
                // while the segment clock drives Y within one 0.3 s wobble segment.
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // Every 0.3 s a new Y segment starts from the current Y, and its target is the
                // start plus a random offset centred on zero, roughly between
                // -MAX_PROMENA_VISINE_LETA_LEPTIRA/2 and +MAX_PROMENA_VISINE_LETA_LEPTIRA/2.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-MAX_PROMENA_VISINE_LETA_LEPTIRA / 2 + 1 * UnityEngine.Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));

                    // The segment clock restarts at 0 rather than keeping the overshoot, so each
                    // new segment begins exactly at the Y the butterfly already has and the path
                    // has no jump.
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                // Linear X interpolation: with a total time of 4 s and 2 s elapsed, the fraction
                // is 0.5 and X sits midway between start and end. The end check comes after
                // drawing, so the last frame may use a fraction slightly above 1.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                // The Y fraction runs from 0 to 1 within each 0.3 s segment, so the butterfly
                // reaches each random target just as the next one is chosen.
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

                // When the flight time is used up the object is hidden and the shared butterfly
                // fields are reinitialized, so the next flight starts from fresh values.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;

                    zanimacijaLeptir.SetActive(false);

                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }


            // Same flight as the branch above, driven by the same shared fields, but applied to
            // zanimacijaLeptirBlue.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-MAX_PROMENA_VISINE_LETA_LEPTIRA / 2 + 1 * UnityEngine.Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));

                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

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
    /// Aborts either butterfly: it reinitializes the shared fields first, then hides both objects
    /// and writes the resulting positions and scale to them, so whichever one is shown next starts
    /// from those values.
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

    //---



    public void PuniHint()
    {
        // Charges the hint button by frame time; hintHint stays hidden until the full charge time
        // has passed.
        trenutnoVremePunjenjaHint += Time.deltaTime;

        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }

        // Above 98% of the charge time the value snaps to the full time. With a total of 10 s,
        // 9.85 becomes 10 and the fill shows 1.0. hintHint, already evaluated this call, turns on
        // at the next call. The snap also keeps the fill from ever exceeding 1.
        if (trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        
        // Relative charge from 0 to 1, used directly as the UI Image fillAmount of the hint
        // button.
        float aktuelnaVrednostHintFillRelativna = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = aktuelnaVrednostHintFillRelativna;
    }
    

    /// <summary>
    /// The target is recomputed every frame from the live positions, so the stars follow their item
    /// if item or hidden-background positions change while the hint runs.
    /// </summary>
    public void AnimirajHint()
    {
        if (hintUToku == true)
        {
            timeOfAnimationHintTotal += Time.deltaTime;

            // 100 is the portal marker; indices at or above the main-picture count are
            // hidden-background items, whose stored positions are relative to the hidden
            // background and are offset by its current position.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    // ZA SKRIVENI PREDMET
                    krajnjaPozicijaXHint = (aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint]);
                    krajnjaPozicijaYHint = (aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]);
                }
                else
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                }
            }
            else
            {
                // ZA PORTAL
                krajnjaPozicijaXHint = (aktuelnaPozicijaXPortaDoSkrivenePozadine);
                krajnjaPozicijaYHint = (aktuelnaPozicijaYPortaDoSkrivenePozadine);
            }

            // Each of the eight stars has its own three-phase state: phase 1 flies for 2 s after a
            // delay of j * KASNJENJE_ZVEZDICE, phase 2 orbits the target for 5 s, and phase 3
            // keeps orbiting while fading until 7 s.
            for (int j = 0; j < 8; j++)
            {
                if (animacija1HintUToku[j] == true)
                {
                    // Star j waits j * KASNJENJE_ZVEZDICE before moving; with a delay of 0.1 s,
                    // star 3 starts at 0.3 s, while its clock still advances below.
                    if (timeOfAnimationHint1[j] >= j * KASNJENJE_ZVEZDICE)
                    {
                        // With local time t (clock minus delay), the fraction t/2 carries the star
                        // from start to target over 2 s. The sine term sin(3πt) adds three full
                        // wobbles of amplitude 50 * vrednostZumiranja to both X and Y, so the
                        // wobble runs diagonally. The -50 in Y lands the star 50 units below the
                        // target at t = 2, where the sine is zero.
                        trenutnaPozicijaXZvezdiceZaHint[j] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50 * Mathf.Sin(6 * Mathf.PI * (timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2f);
                        trenutnaPozicijaYZvezdiceZaHint[j] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50 * Mathf.Sin(6 * Mathf.PI * (timeOfAnimationHint1[j] - j * KASNJENJE_ZVEZDICE) / 2f);

                        // The alpha pulses between alphaZvezdiceZaHint[j] * 0.7
                        // and that value plus 0.3 times the star's alpha. The pulse uses the
                        // star's phase 1 time plus its delay as an offset.
                        float levelAlphaHint1 = alphaZvezdiceZaHint[j] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[j] + j * KASNJENJE_ZVEZDICE)));


                        // ZVEZDICE
                        zvezdicaZaHint[j].SetActive(true);
                        zvezdicaZaHint[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0f);
                        zvezdicaZaHint[j].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[j], vrednostZumiranja * sizeZvezdiceZaHint[j], 0f);
                        // Rotation comes from the shared total hint clock, so all stars spin
                        // together regardless of their phase.
                        zvezdicaZaHint[j].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, levelAlphaHint1);

                        // ZVEZDICE SKRIVENA LOKACIJA
                        zvezdicaZaHintSkriveneLokacije[j].SetActive(true);
                        // Each star has a twin for the hidden location, shifted by the fixed
                        // camera X and hidden-background Y constants and scaled with that view's
                        // own zoom, so the hint shows in both views with the same alpha.
                        zvezdicaZaHintSkriveneLokacije[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[j] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                        zvezdicaZaHintSkriveneLokacije[j].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[j], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[j], 0f);
                        zvezdicaZaHintSkriveneLokacije[j].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, levelAlphaHint1);

                    }

                    // The clock advances after drawing, so the phase checks below see this frame's
                    // new time.
                    timeOfAnimationHint1[j] += Time.deltaTime;

                    // The overshoot past 2 s plus the delay carries into phase 2's clock so the
                    // orbit starts where it should. For j = 2 with a 0.1 s delay the limit is 2.2;
                    // a clock of 2.23 starts phase 2 at 0.03.
                    if (timeOfAnimationHint1[j] > 2f + j * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[j] = false;
                        animacija2HintUToku[j] = true;

                        timeOfAnimationHint2[j] = timeOfAnimationHint1[j] - 2f - j * KASNJENJE_ZVEZDICE;
                        timeOfAnimationHint1[j] = 0;
                    }

                    if (timeOfAnimationHint1[j] > j * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[j] <= 2f + j * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[j] = true;
                    }
                }
                else if (animacija2HintUToku[j] == true)
                {


                    //ZVEZDICE-Kretanje
                    {
                        // Orbit of radius 50 * vrednostZumiranja around the target, angle 2t /
                        // VREME_OKRETANJA_ZVEZDICE_HINT2. At t = 0 the star is directly below the
                        // target, matching where phase 1 ends when vrednostZumiranja is 1. It then
                        // moves left, then up, clockwise with Y up.
                        trenutnaPozicijaXZvezdiceZaHint[j] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint2[j] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                        trenutnaPozicijaYZvezdiceZaHint[j] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint2[j] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                        // timeOfAnimationHint1[j] was set to 0 on entering this phase, so the
                        // factor stays at 0.7 + |0.3 * cos(j * KASNJENJE_ZVEZDICE)| and each star
                        // keeps a steady alpha while orbiting.
                        float levelAlphaHint2 = alphaZvezdiceZaHint[j] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[j] + j * KASNJENJE_ZVEZDICE)));

                        // Zvezdice
                        zvezdicaZaHint[j].SetActive(true);
                        zvezdicaZaHint[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0f);
                        zvezdicaZaHint[j].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[j], vrednostZumiranja * sizeZvezdiceZaHint[j], 0f);
                        zvezdicaZaHint[j].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, levelAlphaHint2);

                        // Zvezdice skrivene lokacije
                        zvezdicaZaHintSkriveneLokacije[j].SetActive(true);
                        zvezdicaZaHintSkriveneLokacije[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[j] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                        zvezdicaZaHintSkriveneLokacije[j].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[j], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[j], 0f);
                        zvezdicaZaHintSkriveneLokacije[j].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, levelAlphaHint2);

                    }


                    timeOfAnimationHint2[j] += Time.deltaTime;

                    // After 5 s of orbit the star moves to phase 3 with its whole clock carried
                    // over, so phase 3 starts just above 5 s and the orbit angle continues without
                    // a jump.
                    if (timeOfAnimationHint2[j] > 5f)
                    {
                        animacija2HintUToku[j] = false;
                        animacija3HintUToku[j] = true;

                        timeOfAnimationHint3[j] = timeOfAnimationHint2[j] ;
                        timeOfAnimationHint2[j] = 0;
                    }
                }
                else if (animacija3HintUToku[j] == true)
                {
                    //ZVEZDICE- Kretanje
                    {
                        trenutnaPozicijaXZvezdiceZaHint[j] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint3[j] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                        trenutnaPozicijaYZvezdiceZaHint[j] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint3[j] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                        //ZVEZDICE-Alpha

                        float levelAlphaHint3 = alphaZvezdiceZaHint[j] - (timeOfAnimationHint3[j] - 5) / 2;

                        if (levelAlphaHint3 <= 0.0f)
                        {
                            levelAlphaHint3 = 0.0f;
                        }

                        // Phase 3 does not call SetActive(true); the star objects are still active
                        // from phase 2.
                        zvezdicaZaHint[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0f);
                        zvezdicaZaHint[j].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[j], vrednostZumiranja * sizeZvezdiceZaHint[j], 0f);
                        zvezdicaZaHint[j].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, levelAlphaHint3);

                        zvezdicaZaHintSkriveneLokacije[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[j] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                        zvezdicaZaHintSkriveneLokacije[j].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[j], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[j], 0f);
                        zvezdicaZaHintSkriveneLokacije[j].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, levelAlphaHint3);

                    }

                    timeOfAnimationHint3[j] += Time.deltaTime;

                    // At 7 s both copies of the star are hidden. The whole hint stops only when
                    // star 7 finishes, which is the last to finish when KASNJENJE_ZVEZDICE is
                    // positive, since all stars share the same phase durations.
                    if (timeOfAnimationHint3[j] >= 7f)
                    {
                        animacija3HintUToku[j] = false;

                        zvezdicaZaHint[j].SetActive(false);
                        zvezdicaZaHintSkriveneLokacije[j].SetActive(false);


                        if (j == 7)
                        {
                            hintUToku = false;
                        }
                    }
                }
            }

        }
    }
    
    /// <summary>
    /// Returns true when at least one item is sought (flag 1) and not yet found (flag 0) anywhere
    /// in the level; the opposite of LevelCompleted.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool uslov = false;

        int brojPreostalihZaPronaci = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojPreostalihZaPronaci++;
            }
        }

        if (brojPreostalihZaPronaci > 0)
        {
            uslov = true;
        }

        return uslov;
    }

    /// <summary>
    /// Same count as above, but limited to the hidden-background range of indices.
    /// </summary>
    public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
    {
        bool uslov = false;
        
        int brojPreostalihZaPronaci = 0;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojPreostalihZaPronaci++;
            }
        }

        if (brojPreostalihZaPronaci > 0)
        {
            uslov = true;
        }

        return uslov;
    }
    

    /// <summary>
    /// Arms the hint when something remains to be found. With brojPozadine 0 (main picture) it
    /// picks among all remaining items and points at the portal, marked 100, if the pick is a
    /// hidden item. Any other value picks among hidden-background items only. hintUToku is not set
    /// here, so AnimirajHint moves the stars only once that flag is true.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint(int brojPozadine)
    {
        int _brojPozadine = brojPozadine;


        // Main part
        if (DaLiPostojiHintUProstoriji())
        {
            // All eight stars start in phase 1; the per-star delay in AnimirajHint staggers them.
            for (int j = 0; j < 8; j++)
            {
                //Initialization of hint bolean variables
                if (j == 0)
                {
                    animacija1HintUToku[j] = true;
                }
                else
                {
                    animacija1HintUToku[j] = true;
                }

                animacija2HintUToku[j] = false;
                animacija3HintUToku[j] = false;
            }
            //---------------------------------------

            if (_brojPozadine == 0)
            {
                // Fixed starting point for the star flight, the same in both branches and in
                // NasilnoOkoncajHint.
                pocetnaPozicijaXHint = -927f;
                pocetnaPozicijaYHint = -512f;

                int brojacAnimacijaZaPronaci = 0;

                int brojacDodatihPredmeta = 0;
                // Collects indices of sought-and-unfound items in order; their count must not
                // exceed UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE or the write runs past the array.
                int[] indeksiPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        indeksiPredmeta[brojacDodatihPredmeta] = i;
                        brojacDodatihPredmeta++;

                        brojacAnimacijaZaPronaci++;
                    }
                }

                // Racunanje korisnog koda		
                int indeksPredmetaZaAnimaciju = UnityEngine.Random.Range(0, brojacAnimacijaZaPronaci);
                    //--------------

                if (indeksiPredmeta[indeksPredmetaZaAnimaciju] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[indeksiPredmeta[indeksPredmetaZaAnimaciju]];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[indeksiPredmeta[indeksPredmetaZaAnimaciju]];
                    // The index is stored as well as the position because AnimirajHint recomputes
                    // the target from it every frame.
                    redniBrojPredmetaNaKojiPokazujeHint = indeksiPredmeta[indeksPredmetaZaAnimaciju];
                }
                else
                {
                    // VRACA SE NA PORTAL JER NIJE MARKIRAN SKRIVENI PREDMET ALI PORTAL NIJE SKRIVENI PREDMET - jer nema pocetne pozicije za skriveni portal
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
                    redniBrojPredmetaNaKojiPokazujeHint = 100;
                }
            }
            else
            {
                pocetnaPozicijaXHint = -927f;
                pocetnaPozicijaYHint = -512f;

                int brojacPredmeta = 0;

                int brojacDodatihPredmeta = 0;
                int[] indeksiPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        indeksiPredmeta[brojacDodatihPredmeta] = i;
                        brojacDodatihPredmeta++;

                        brojacPredmeta++;
                    }
                }

                // Racunanje korisnog koda		
                int indeksPredmetaZaAnimaciju = UnityEngine.Random.Range(0, brojacPredmeta);
                //--------------

                krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[indeksiPredmeta[indeksPredmetaZaAnimaciju]];
                krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[indeksiPredmeta[indeksPredmetaZaAnimaciju]];
                // Hidden-background item positions are stored relative to the hidden background,
                // so its current position is added to get the target.
                redniBrojPredmetaNaKojiPokazujeHint = indeksiPredmeta[indeksPredmetaZaAnimaciju];

            }

            for (int j = 0; j < 8; j++)
            {
                // Every star begins at the common start point before its delayed flight.
                trenutnaPozicijaXZvezdiceZaHint[j] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[j] = pocetnaPozicijaYHint;
            }

            for (int j = 0; j < 8; j++)
            {
                timeOfAnimationHint1[j] = 0;
                timeOfAnimationHint2[j] = 0;
                timeOfAnimationHint3[j] = 0;
            }

            timeOfAnimationHintTotal = 0;

            // Using the hint empties the charge meter, so PuniHint starts refilling the button
            // from zero.
            trenutnoVremePunjenjaHint = 0;

            zvezdicaZaHint[0].SetActive(true);
            zvezdicaZaHintSkriveneLokacije[0].SetActive(true);

            for (int j = 0; j < 8; j++)
            {
                zvezdicaZaHint[j].SetActive(true);
                // Star 0 draws on top (order 100) down to star 7 (order 93), in both views.
                zvezdicaZaHint[j].GetComponent<Renderer>().sortingOrder = 100 - j;

                zvezdicaZaHintSkriveneLokacije[j].SetActive(true);
                zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer>().sortingOrder = 100 - j;
            }
        }
        else
        {
            
            // With nothing left to find, all phases are switched off and the clocks zeroed, so
            // AnimirajHint draws nothing; star objects and the charge meter are left as they are.
            for (int j = 0; j < 8; j++)
            {
                //Initialization of hint bolean variables
                if (j == 0)
                {
                    animacija1HintUToku[j] = false;
                }
                else
                {
                    animacija1HintUToku[j] = false;
                }

                animacija2HintUToku[j] = false;
                animacija3HintUToku[j] = false;
            }

            for (int j = 0; j < 8; j++)
            {
                timeOfAnimationHint1[j] = 0;
                timeOfAnimationHint2[j] = 0;
                timeOfAnimationHint3[j] = 0;
            }

            timeOfAnimationHintTotal = 0;
            
        }
    }
    
    /// <summary>
    /// Aborts the hint: flags and clocks are cleared, the target index is set to -100, and every
    /// star returns to the start point with its base alpha restored before being hidden, so a later
    /// hint begins from a clean state.
    /// </summary>
    public void NasilnoOkoncajHint()
    {
        hintUToku = false;
        redniBrojPredmetaNaKojiPokazujeHint = -100;

        for (int j = 0; j < 8; j++)
        {
            //Initialization of hint bolean variables
            animacija1HintUToku[j] = false;
            animacija2HintUToku[j] = false;
            animacija3HintUToku[j] = false;
        }
        //---------------------------------------

        pocetnaPozicijaXHint = -927f;
        pocetnaPozicijaYHint = -512f;


        for (int j = 0; j < 8; j++)
        {
            trenutnaPozicijaXZvezdiceZaHint[j] = pocetnaPozicijaXHint;
            trenutnaPozicijaYZvezdiceZaHint[j] = pocetnaPozicijaYHint;

            zvezdicaZaHint[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j], trenutnaPozicijaYZvezdiceZaHint[j], 0f);
            zvezdicaZaHint[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[j]);
            zvezdicaZaHint[j].SetActive(false);

            zvezdicaZaHintSkriveneLokacije[j].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[j] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[j] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
            zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[j]);
            zvezdicaZaHintSkriveneLokacije[j].SetActive(false);
        }

        for (int j = 0; j < 8; j++)
        {
            timeOfAnimationHint1[j] = 0;
            timeOfAnimationHint2[j] = 0;
            timeOfAnimationHint3[j] = 0;
        }

        timeOfAnimationHintTotal = 0;
    }

    /// <summary>
    /// True when no sought item remains unfound, including when no item is sought at all; the loop
    /// does not stop early, which leaves the result unchanged.
    /// </summary>
    public bool LevelCompleted()
    {
        bool uslov = true;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                uslov = false;
            }
        }

        return uslov;
    }

    #endregion

   
}
