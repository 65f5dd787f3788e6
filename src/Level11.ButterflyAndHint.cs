/*
 * Drives three per-frame effects of this level: a butterfly that drifts across the view in one of
 * two colours, a hint button that fills over time, and a hint of eight stars that fly from a fixed
 * point to one sought but unfound item, circle it and fade. The animations advance by
 * Time.deltaTime, so each call moves them by one frame. The per-item sought and found flag arrays
 * decide whether a hint exists, which item it targets and whether the level is done.
 * PostaviPocenteVrednostiZaHint arms the stars and picks the target that AnimirajHint then
 * animates, and the two NasilnoOkoncaj methods stop either effect at once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{
    /// <summary>
    /// Moves the active butterfly one frame along its flight. X goes linearly from its start to its
    /// end over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR seconds, while Y gets a new target every
    /// 0.30 s, so the path wobbles up and down. redniBrojZanimacijeLeptir picks which object moves:
    /// 1 for zanimacijaLeptir, 2 for zanimacijaLeptirBlue. Any other value leaves both untouched.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
    {
        // Recomputed on every call, even when no flight is running, so a zoom change shows on the
        // next frame.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        if (zanimacijaUTokuLeptir == true)
        {
            
            if (redniBrojZanimacijeLeptir == 1)
            {
                // Two clocks run side by side: the total one drives X and ends the flight, and the
                // short one drives the current Y segment.
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // Each new Y segment starts where the butterfly is now, so the path has no jumps.
                // Its end lies -40 plus a random amount in [0, MAX_PROMENA_VISINE_LETA_LEPTIRA]
                // away from that start.
                if(protekloVremeNakonPromeneSmeraLeptira >= 0.30f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1.0f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    // The segment clock is zeroed before Y is computed, so the frame that starts a
                    // segment draws Y exactly at the segment's start.
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                
                // Linear interpolation over the whole flight: halfway through the total time, X is
                // halfway between the start and end X.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + ((krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR));
                // Y interpolates within the current 0.30 s segment; for example, 0.15 s into a
                // segment Y is midway between that segment's start and end.
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + ((krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.30f));

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
                // On the frame that reaches the total time, the flight flag is cleared, the clock
                // is zeroed, the object is hidden and InicijalizujPromenljiveZaZanimacijuLeptir is
                // called.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();
                }
            }
            

            // Same flight logic as variant 1, applied to zanimacijaLeptirBlue; both variants share
            // the same position and clock fields.
            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.30f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1.0f * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }


                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + ((krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR));
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + ((krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.30f));

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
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
    /// Ends any butterfly flight at once. InicijalizujPromenljiveZaZanimacijuLeptir runs first, so
    /// the position and scale then written to both objects are the values current after that call.
    /// Both objects are left hidden, whichever variant was flying.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
    }

    /// <summary>
    /// Charges the hint button by one frame. The elapsed charge time divided by
    /// UKUPNO_VREME_PUNJENJA_HINT becomes the button image's fillAmount, and hintHint stays hidden
    /// until the charge time reaches the full value.
    /// </summary>
    public void PuniHint()
    {
        trenutnoVremePunjenjaHint += Time.deltaTime;
        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT) {
            hintHint.SetActive(false);
        }
        else {
            hintHint.SetActive(true);
        }
        // Above 98% of the full time the charge snaps to full. With a full time of 10 s, a value
        // of 9.85 is set to 10 and the fill reads 1.0. The next frame adds deltaTime, reaches 10,
        // shows hintHint and snaps back to 10, so the fill stays at 1.
        if(trenutnoVremePunjenjaHint > 0.98f * (float)UKUPNO_VREME_PUNJENJA_HINT)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        float vrednostPunjenja = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
        buttonZaHint.image.fillAmount = vrednostPunjenja;


    }

    /// <summary>
    /// Advances all eight hint stars by one frame while hintUToku is true. Each star runs three
    /// phases in order, flagged by animacija1/2/3HintUToku: a 2 s flight from the start point to
    /// the target, a circling phase, and a 2 s fade while still circling. Every star also drives a
    /// twin in zvezdicaZaHintSkriveneLokacije for the hidden background view.
    /// </summary>
    public void AnimirajHint()
    {
        if(hintUToku == true)
        {
            // The total clock only sets the shared rotation angle, so all stars spin in step.
            timeOfAnimationHintTotal += Time.deltaTime;
            

            // The target is re-read every frame from the current item and background positions, so
            // the stars follow them if they move mid-hint. 100 is the marker, set by
            // PostaviPocenteVrednostiZaHint, for pointing at the portal to the hidden background
            // instead of at an item.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // Items from index UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward
                // belong to the hidden background, so their stored positions are offset by that
                // background's current position.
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
            

            // Eight stars; this bound has to match the length of every per-star array used below.
            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i] == true)
                {
                    
                    // Star i waits i * KASNJENJE_ZVEZDICE seconds before it is moved, so the stars
                    // leave one after another and star 0 leaves at once.
                    if (timeOfAnimationHint1[i] >= (i * KASNJENJE_ZVEZDICE))
                    {
                        // Position is a straight line from start to target over 2 s of the star's
                        // own time, plus a wobble of amplitude 50 times the zoom. sin(6π·t/2)
                        // completes three full cycles over those 2 s and is back at zero at the
                        // end, so the wobble vanishes on arrival.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + ((krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2))
                                                                + (vrednostZumiranja * 50 * Mathf.Sin(1.0f * (2 * 3 * Mathf.PI) * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2));

                        // The Y target is lowered by 50, so at t = 2 s the star ends 50 below the
                        // target. At zoom 1 that is where the circling phase starts, since its Y
                        // formula gives the target minus 50 times the zoom times cos 0.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + ((krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2))
                                                                + (vrednostZumiranja * 50 * Mathf.Sin(1.0f * (2 * 3 * Mathf.PI) * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2));
                        // The alpha pulses with the absolute cosine of time, so it always stays at
                        // or above the star's base alpha times 0.7.
                        float vrednostAlpha1 = alphaZvezdiceZaHint[i] * (0.7f + (Mathf.Abs((0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + (i * KASNJENJE_ZVEZDICE))))));
                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -1.0f * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, vrednostAlpha1);


                        zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                        // The twin is placed at the same point shifted by
                        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
                        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and scaled with
                        // vrednostZumiranjaSkrivenaLokacija, so the hint also shows in the hidden
                        // background view.
                        zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -1.0f * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, vrednostAlpha1);
                    }


                    // The clock advances after drawing, so each frame draws the state at the time
                    // reached on the previous frame.
                    timeOfAnimationHint1[i] += Time.deltaTime;
                    // Passing 2 s beyond its delay moves the star into phase 2. The overshoot
                    // carries over into timeOfAnimationHint2, so the circle continues without a
                    // skip: with a delay of 0.25 s for star 1, t = 2.27 gives a phase 2 time of
                    // 0.02.
                    if (timeOfAnimationHint1[i] > 2.0f + (i * KASNJENJE_ZVEZDICE))
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2.0f - (i * KASNJENJE_ZVEZDICE);
                        timeOfAnimationHint1[i] = 0;
                       
                    }
                    // After the switch above, timeOfAnimationHint1 is 0, which is never above i *
                    // KASNJENJE_ZVEZDICE for a non-negative delay, so this does not put the star
                    // back into phase 1.
                    if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2.0f + (i * KASNJENJE_ZVEZDICE))
                    {
                        animacija1HintUToku[i] = true;
                    }

                }

                else if(animacija2HintUToku[i] == true)
                {
                    // Phase 2 circles the target at a radius of 50 times the zoom, starting
                    // straight below it at time 0. It turns at a rate set by
                    // VREME_OKRETANJA_ZVEZDICE_HINT2, with X and Y taken from the sine and cosine
                    // of the same angle.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
                    float vrednostAlpha1 = alphaZvezdiceZaHint[i] * (0.7f + (Mathf.Abs((0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + (i * KASNJENJE_ZVEZDICE))))));
                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -1.0f * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, vrednostAlpha1);


                    zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -1.0f * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, vrednostAlpha1);
                    

                    timeOfAnimationHint2[i] += Time.deltaTime;
                    // After 5 s of circling, the star moves to phase 3. Its time is handed over
                    // unchanged, so phase 3 starts near 5 s rather than at 0.
                    if (timeOfAnimationHint2[i] > 5.0f)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0;
                        
                    }
                }
                else if(animacija3HintUToku[i] == true)
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);

                    // Alpha falls linearly by half a unit per second from 5 s on. A star with base
                    // alpha 1 reaches 0 at 7 s, exactly when it is removed below. Lower values are
                    // clamped to 0, so the colour never gets a negative alpha.
                    float vrednostAlpha1 = alphaZvezdiceZaHint[i] - ((timeOfAnimationHint3[i] - 5) / 2);
                    if(vrednostAlpha1 <= 0)
                    {
                        vrednostAlpha1 = 0;
                    }
                    // Phase 3 no longer calls SetActive; the star is still active from phase 2.
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -1.0f * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, vrednostAlpha1);

                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -1.0f * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, vrednostAlpha1);

                    timeOfAnimationHint3[i] += Time.deltaTime;
                    // With a positive KASNJENJE_ZVEZDICE, star 7 starts last and finishes last, so
                    // its end clears hintUToku. Its whole run lasts 7 * KASNJENJE_ZVEZDICE plus 2
                    // s of flight, about 5 s of circling and 2 s of fading.
                    if(timeOfAnimationHint3[i] >= 7.0f)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
                        if(i == 7)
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
    /// True when at least one item anywhere in the item range is flagged as sought (1) and not
    /// found (0). A flag holding any other value does not count.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool daLiPostojiHint = false;
        int brojPredmetaKojiSeTrazeIKojiNisuNadjeni = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                ++brojPredmetaKojiSeTrazeIKojiNisuNadjeni;
            }
        }
        if (brojPredmetaKojiSeTrazeIKojiNisuNadjeni > 0)
        {
            daLiPostojiHint = true;
        }
        
        return daLiPostojiHint;
    }

    /// <summary>
    /// Same test as DaLiPostojiHintUProstoriji, limited to indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, the items
    /// the hint code treats as lying in the hidden background.
    /// </summary>
    public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
    {
        bool daLiPostojiPredmet = false;
        int brojPredmetaKojiSeTrazeIKojiNisuNadjeni = 0;

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                ++brojPredmetaKojiSeTrazeIKojiNisuNadjeni;
            }
        }
        if (brojPredmetaKojiSeTrazeIKojiNisuNadjeni > 0)
        {
            daLiPostojiPredmet = true;
        }

        return daLiPostojiPredmet;
    }

    /// <summary>
    /// Arms a new hint when an open item exists: it puts all eight stars into phase 1 at the fixed
    /// start point, clears their clocks, empties the button charge and picks a random target.
    /// brojPozadine 0 means the main view; any other value means the hidden background. It does not
    /// set hintUToku, so AnimirajHint stays idle until that flag is set.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint(int brojPozadine)
    {
        int daLiSeNalaziUSkrivenojPozadini = brojPozadine;

        
        if (DaLiPostojiHintUProstoriji())
        {
            for (int i = 0; i < 8; i++)
            {
                // Both branches set the same value, so every star starts in phase 1 and waits only
                // on its own delay in AnimirajHint.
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

            // Every star flight begins from this fixed point, and NasilnoOkoncajHint parks the
            // stars at the same coordinates.
            pocetnaPozicijaXHint = -927;
            pocetnaPozicijaYHint = -512;

            if(daLiSeNalaziUSkrivenojPozadini == 0)
            {
                int brojPredmetaKojiSeTrazeIKojiNisuNadjeni = 0;
                int brojac = 0;
                // The array holds the indices of open items, packed at the front. Its size,
                // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, has to be at least the number of open items
                // for the stores below to stay in range.
                int[] nizPredmetaKojiSeTrazeIKojiNisuNadjeni = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        nizPredmetaKojiSeTrazeIKojiNisuNadjeni[brojac] = i;
                        ++brojac;
                        ++brojPredmetaKojiSeTrazeIKojiNisuNadjeni;
                    }
                }
                // Random.Range with int bounds excludes the upper bound, so the pick is one of the
                // packed entries; the outer DaLiPostojiHintUProstoriji check makes the count at
                // least 1 here. Example: open items 2, 5 and 9 fill slots 0 to 2, and a roll of 1
                // picks item 5.
                int redniBrojPredmetaNaKojiCePokazati = UnityEngine.Random.Range(0, brojPredmetaKojiSeTrazeIKojiNisuNadjeni);
                // In the main view, an open item of the hidden background is not pointed at
                // directly. The stars go to the portal instead, and the index becomes the 100
                // marker that AnimirajHint recognises.
                if (nizPredmetaKojiSeTrazeIKojiNisuNadjeni[redniBrojPredmetaNaKojiCePokazati] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[nizPredmetaKojiSeTrazeIKojiNisuNadjeni[redniBrojPredmetaNaKojiCePokazati]];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[nizPredmetaKojiSeTrazeIKojiNisuNadjeni[redniBrojPredmetaNaKojiCePokazati]];
                    redniBrojPredmetaNaKojiPokazujeHint = nizPredmetaKojiSeTrazeIKojiNisuNadjeni[redniBrojPredmetaNaKojiCePokazati];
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
                int brojPredmetaKojiSeTrazeIKojiNisuNadjeni = 0;
                int brojac = 0;
                int[] nizPredmetaKojiSeTrazeIKojiNisuNadjeni = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
                // In the hidden background view, only hidden-background items are candidates.
                // Their target adds the background's current position, matching how AnimirajHint
                // recomputes it each frame.
                for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA; ++i)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        nizPredmetaKojiSeTrazeIKojiNisuNadjeni[brojac] = i;
                        ++brojac;
                        ++brojPredmetaKojiSeTrazeIKojiNisuNadjeni;
                    }
                }
                int redniBrojPredmetaNaKojiCePokazati = UnityEngine.Random.Range(0, brojPredmetaKojiSeTrazeIKojiNisuNadjeni);
                krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[nizPredmetaKojiSeTrazeIKojiNisuNadjeni[redniBrojPredmetaNaKojiCePokazati]];
                krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[nizPredmetaKojiSeTrazeIKojiNisuNadjeni[redniBrojPredmetaNaKojiCePokazati]];
                redniBrojPredmetaNaKojiPokazujeHint = nizPredmetaKojiSeTrazeIKojiNisuNadjeni[redniBrojPredmetaNaKojiCePokazati];
            }


            // All stars start from the same point, and their trajectories differ only through
            // their delays.
            for(int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }

            
            for(int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }
            timeOfAnimationHintTotal = 0;
            // Zeroing the charge time empties the hint button, so PuniHint starts filling it from
            // empty again.
            trenutnoVremePunjenjaHint = 0;

            zvezdicaZaHint[0].SetActive(true);
            zvezdicaZaHintSkriveneLokacije[0].SetActive(true);

            // A lower index gets a higher sortingOrder, so star 0 draws in front and star 7 at the
            // back, in both views.
            for (int i = 0; i < 8; ++i)
            {
                zvezdicaZaHint[i].SetActive(true);
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
                zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
            }
        }

        else
        {
            // With nothing left to find, only the phase flags and clocks are cleared. Targets,
            // positions and the button charge keep their values, and no star is activated.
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
    /// Stops the hint at once: clears hintUToku and every phase flag, moves all stars and twins
    /// back to the fixed start point, restores their base alpha to undo any fade, hides them and
    /// zeroes all clocks.
    /// </summary>
    public void NasilnoOkoncajHint()
    {

        hintUToku = false;
        // -100 matches neither a valid item index nor the portal marker 100. AnimirajHint reads
        // this index only while hintUToku is true, and that flag is cleared just above.
        redniBrojPredmetaNaKojiPokazujeHint = -100;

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
            trenutnaPozicijaXZvezdiceZaHint[i] = -927;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;

            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
            zvezdicaZaHint[i].SetActive(false);

            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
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
    /// The level counts as completed when no item is both sought and unfound, the exact negation of
    /// DaLiPostojiHintUProstoriji. With no sought items at all, it returns true. The loop does not
    /// stop at the first open item, which leaves the result unchanged.
    /// </summary>
    public bool LevelCompleted()
    {
        bool levelCompleted = true;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                levelCompleted = false;
            }
        }
        return levelCompleted;
    }
}
