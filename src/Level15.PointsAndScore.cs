/*
 * Drives the per-frame visuals for found items' points: a point label flies from the item to a
 * fixed spot, a trail of small stars fades and sinks behind it, and the score text pulses in font
 * size; the file also runs the countdown clock and a recurring butterfly effect.
 * PostaviParametreZaPocetakAnimacijePoena arms one item and its first star. AnimirajPoene then
 * moves the label each frame, drops more stars and, when the label arrives, adds the item's points
 * and starts the pulse that AnimirajScore plays. AnimirajZvezdicePoena ages each star on its own
 * timer. Every label and star has a twin that is moved in step at a hidden-location offset, and
 * the forced-reset method clears all of this shared state.
 */
using UnityEngine;
using UnityEngine.UI;//for UI components

public partial class Level15 : MonoBehaviour
{
    //FUNCTION FOR SETTING THE START OF POENA ANIMATION
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        // Both class-wide flags are raised here. AnimirajPoene and AnimirajZvezdicePoena later
        // recompute them from the per-slot arrays, so they stay true only while some slot is still
        // running.
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        // Restarting the timer at 0 makes the flight begin at the item's own position, because
        // AnimirajPoene interpolates by timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i].
        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0f;
        // The main label and its hidden-location twin use separate zoom factors, so the two scales
        // are set independently.
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        prikazPoena[i].SetActive(true);
        prikazPoenaSkrivenaLokacija[i].SetActive(true);

        //PRVA ZVEZDICA POENA
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        // Item i owns the star slots from MAX_BROJ_ZVEZDICA_PO_POENU * i upward. This first star
        // goes into the base slot, and later stars use base + indexRednogBrojaZvezdice[i].
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;
        // The gap before the next star is random: at least
        // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, plus up to
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN more. AnimirajPoene compares the elapsed
        // counter reset on the next line against this gap.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        indexRednogBrojaZvezdice[i] = 0;

        // Star size factor is between 0.3 and 0.6 of the zoom. For example, 0.3 + 0.15 gives a
        // star 0.45 times the label's zoom.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range(0f, 0.3f);

        // The star is scattered around the label's current position: up to 20 units left or right,
        // and up to 20 units below but never above.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + Random.Range(-20f, 0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        // The twin star is placed at the same point, shifted right by the hidden-camera x offset
        // and down by the hidden background's end y. Every twin in this file uses this same shift.
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // Star scale is set only for indices below UKUPAN_BROJ_PREDMETA; otherwise the star keeps
        // whatever scale it already had.
        if (i < UKUPAN_BROJ_PREDMETA)
        {
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
        }
    }

    /// <summary>
    /// Credits points for items whose reward is still pending, meaning the find animation or the
    /// point flight is running. Those points would otherwise be added only when the flight ends.
    /// Call it before the forced-reset method, because that method clears all three flags read
    /// here, and after that nothing would be credited.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        //DODELA NEDODELJENIH POENA
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // An item counts once even if more than one of its flags is set, because the test is a
            // single OR.
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
            {
                // Only the total changes here; the score text is not refreshed and the pulse is
                // not started.
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }
    
    //FUNCTION FOR POENA ANIMATION
    public void AnimirajPoene()
    {
        //POSTAVKA SPRITE RENDERER SORTING ORDER VREDNOSTI ZA POENE
        //VAZNO ORDER U LAYERU JE 100 ZA POENE
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // While a label is in flight its renderer is lifted to sorting order 100, so it draws
            // over the items. When idle it falls back to its own index i, so idle labels layer by
            // item order.
            if (animacijaUTokuPoeni[i])
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
            }
            if (animacijaUTokuPoeni[i])
            {
                //VAZNO OVDE NE TREBA OGRANICENJE FPS-OM TIMEOFANIMATION SE PUNI REALTIMEOM NE FPS
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                //PRVO PROVERI DA LI JE DOSTIGNUT CILJ PROLASKA AKO JESTE ISKLJUCI GA
                //AKO NIJE NASTAVI KRETATI SE DO KRAJA
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    //ANIMACIJA GOTOVA RAZLOZI OVAJ DEO
                    timeOfAnimationPoeni[i] = 0f;
                    // On arrival the label and its twin are hidden and the slot is freed. The
                    // item's points are then added exactly once, because the flag guarding this
                    // branch is cleared first.
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    // The plain number written on the line above is then passed through
                    // LokalizujPrikazTextScore, which gets the final word on the displayed score.
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    // A pulse already playing is not restarted, so several items landing close
                    // together give one pulse rather than a reset each time.
                    if (!animiranjeScore)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    //NASTAVAK ANIMACIJE POEN POMERENJE POENA U MAKETI SLIKE_2
                    float _x1 = -1 * 485f - 162f;
                    float _x2 = aktuelnaPozicijaXPoen[i];
                    float _y1 = 364f + 170f;
                    float _y2 = aktuelnaPozicijaYPoen[i];
                    // Linear interpolation from the item's position to the target. For an item at
                    // (0, 0) halfway through its time: x = 0 + (-647 - 0) * 0.5 = -323.5, and y =
                    // 534 * 0.5 = 267.
                    float KorekcijaX = _x2 + (_x1 - _x2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float KorekcijaY = _y2 + (_y1 - _y2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    // Position and scale are rewritten every frame, so a change to
                    // vrednostZumiranja during a flight shows up at once.
                    prikazPoena[i].transform.localPosition = new Vector3(KorekcijaX, KorekcijaY, 1f);
                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(KorekcijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, KorekcijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

                    //FINAL IMPLEMENTACIJA ANIMACIJE ZVEZDICA POENA
                    //PROVERI KOJA ZVEZDICA POENA POROVERI ODNOSNO TREBA DA SE NADOVEZE
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        // The elapsed counter is reset and a fresh random gap is drawn before the
                        // index check. Once the cap is reached, the timer keeps cycling but no
                        // stars spawn.
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;
                        // Each item has star slots 0 to 49 after its base index, which is 50 in
                        // all. Past that, continue ends this item's iteration; nothing else is
                        // left to do for the item this frame.
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        // New stars scatter around the label's position for this frame, so the
                        // trail follows the flight path.
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = KorekcijaX + Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = KorekcijaY + Random.Range(-20f, 0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                    }
                }
            }
        }

        // Items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
        // UKUPAN_BROJ_PREDMETA are handled by this second loop. Its steps match the first loop
        // except for the star scale on the main copy further down.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
            }
            // Timing and arrival handling are the same as in the first loop: points are credited
            // once, the text is updated and localized, and a pulse starts if none is running.
            if (animacijaUTokuPoeni[i])
            {
                //VAZNO OVDE NE TREBA OGRANICENJE FPS-OM TIMEOFANIMATION SE PUNI REALTIMEOM NE FPS
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                //PRVO PROVERI DA LI JE DOSTIGNUT CILJ PROLASKA AKO JESTE ISKLJUCI GA
                //AKO NIJE NASTAVI KRETATI SE DO KRAJA
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    //ANIMACIJA GOTOVA RAZLOZI OVAJ DEO
                    timeOfAnimationPoeni[i] = 0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    if (!animiranjeScore)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    //NASTAVAK ANIMACIJE POEN POMERENJE POENA U MAKETI SLIKE_2
                    float _x1 = -1 * 485f - 162f;
                    float _x2 = aktuelnaPozicijaXPoen[i];
                    float _y1 = 364f + 170f;
                    float _y2 = aktuelnaPozicijaYPoen[i];
                    // Same interpolation toward (-647, 534) as the first loop.
                    float KorekcijaX = _x2 + (_x1 - _x2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float KorekcijaY = _y2 + (_y1 - _y2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(KorekcijaX, KorekcijaY, 1f);
                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(KorekcijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, KorekcijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

                    //FINAL IMPLEMENTACIJA ANIMACIJE ZVEZDICA POENA
                    //PROVERI KOJA ZVEZDICA POENA POROVERI ODNOSNO TREBA DA SE NADOVEZE
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;
                        // Same cap of 50 stars per item as the first loop.
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = KorekcijaX + Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = KorekcijaY + Random.Range(-20f, 0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                    }
                }
            }
        }

        // Recomputed from scratch every call: the flag stays true if any item's flight is still
        // active and turns false after the last one lands.
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                animiranjePoena = true;
            }
        }
    }

    /// <summary>
    /// Ages every star slot independently of its owner item, so stars keep fading after their label
    /// has landed.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        //EFEKTI CESTICA U OZADJU POENA
        //SVAKI POEN IMA 50 ZVEZDICA
        for (int i = 0; i < 45 * 50; i++)
        {
            // The first block covers slots 0 to 2249, which is 45 items times 50 stars. The second
            // loop covers slots 2250 to 2999. The steps in both are the same.
            if (animacijaUTokuZvezdicaPoen[i])
            {
                //VAZNO OVDE NE TREBA OGRANICENJE FPS-OM TIMEOFANIMATION SE PUNI REALTIMEOM NE FPS
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                // A star lives 2 seconds. After that it and its twin are hidden, and alpha is
                // reset to 1 for the next use of the slot.
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    //ANIMACIJA GOTOVA RAZLOZI OVAJ DEO
                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else
                {
                    //NASTAVAK ANIMACIJE ZVEZDICA POEN POMERENJE POENA U MAKETI SLIKE_2
                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i] / 2f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f) { ZVEZDICA_POEN_ALPHA[i] = 0f; }
                    float _x1 = aktuelnaPozicijaXZvezdicaPoen[i];
                    // The star sinks 10 units per second from its spawn point. At t = 1.5 s it
                    // sits 15 units below where it appeared; x does not change.
                    float _y1 = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];
                    float KorekcijaX = _x1;
                    float KorekcijaY = _y1;
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(KorekcijaX, KorekcijaY, 1f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                    // Renderer.material returns a per-object material instance, so setting its
                    // colour fades only this star.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(KorekcijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, KorekcijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }

        for (int i = 45 * 50; i < 60 * 50; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                //VAZNO OVDE NE TREBA OGRANICENJE FPS-OM TIMEOFANIMATION SE PUNI REALTIMEOM NE FPS
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                // Same 2-second lifetime as the first block.
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    //ANIMACIJA GOTOVA RAZLOZI OVAJ DEO
                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else
                {
                    //NASTAVAK ANIMACIJE ZVEZDICA POEN POMERENJE POENA U MAKETI SLIKE_2
                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i] / 2f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f) { ZVEZDICA_POEN_ALPHA[i] = 0f; }
                    float _x1 = aktuelnaPozicijaXZvezdicaPoen[i];
                    float _y1 = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];
                    float KorekcijaX = _x1;
                    float KorekcijaY = _y1;
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(KorekcijaX, KorekcijaY, 1f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(KorekcijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, KorekcijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }

        //VAZNO DEO KOJI REGULISE VIZUALIZACIJU OZADJA POENA
        animiranjeZvezdicaPoen = false;
        // Scans all 3000 slots, so the flag stays true while any star in either block is alive.
        for (int i = 0; i < 60 * 50; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                animiranjeZvezdicaPoen = true;
            }
        }
    }

    /// <summary>
    /// Stops every find, point, star and score animation at once and puts timers, flags and scales
    /// back to their start values. Points of interrupted items are not added here;
    /// DodeliNedodeljenePoene has to run first for that.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        //NASILNO PREKIDANJE ANIMACIJA
        animiranjeNadjenogPredmeta = false;//clear
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Find animations are stopped and items return to plain zoom scale, dropping whatever
            // scale they were at mid-animation.
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        animiranjePoena = false;//clear
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0f;
            // Labels and their twins are left active at base scale, not hidden.
            prikazPoena[i].SetActive(true);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoenaSkrivenaLokacija[i].SetActive(true);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        animiranjeZvezdicaPoen = false;//clear
        // All 3000 star slots are stopped and left active at base scale.
        for (int i = 0; i < 60 * 50; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(true);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
            // A gap of 0 is harmless: PostaviParametreZaPocetakAnimacijePoena draws a fresh gap
            // before any star timing is read again.
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
            indexRednogBrojaZvezdice[i] = 0;
        }
        // The score pulse is cancelled and the font is set back to its base of 40 so it is not
        // frozen mid-pulse.
        animiranjeScore = false;//clear
        timeOfAnimationScore = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0f;
            textScore.fontSize = 40;
        }
    }

    // Postavljanje parametara prilikom pocetka animacije pojavljivanja scora
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        // Restarting at 0 begins the pulse from base size.
        animiranjeScore = true;
        timeOfAnimationScore = 0f;
    }

    //FUNCTION FOR SCORE ANIMATION !
    public void AnimirajScore()
    {
        // Runs each frame but does nothing unless a pulse has been started.
        if(animiranjeScore)
        {
            //VAZNO OVDE NE TREBA OGRANICENJE FPS-OM TIMEOFANIMATION SE PUNI REALTIMEOM NE FPS
            timeOfAnimationScore += Time.deltaTime;
            // The pulse lasts half a second, then the font is forced back to exactly 40.
            if (timeOfAnimationScore > 0.5f)
            {
                //ANIMACIJA GOTOVA RAZLOZI OVAJ DEO
                timeOfAnimationScore = 0f;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                //NASTAVAK ANIMACIJE ZA VIZUELNI EFEKAT ZUMIRANJA SCORA
                float _rat = 1f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                // The base size here is the normal size 40.
                textScore.fontSize = (int)(_rat * 40f);
            }
        }

    }

    //FUNCTION FOR DECREASING TIME
    public void SmanjujVreme()
    {
        // Mode value 1 shows the fixed relaxed text and skips the countdown entirely.
        if (currentPlayerTimedRelaxedMode == 1)//PROVERI DA LI SU TAJMER ILI RELAJS MOOD U PITANJU
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            // The clock freezes once the level is completed.
            if (!LevelCompleted())
            {
                // The remaining time is kept as a float so that fractions of a second add up
                // across frames. The int copy on the next line truncates it for display.
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;

                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;// ciscenja radi

                // The whole seconds are split into minutes and seconds, then each into tens and
                // units digits. For example, 125.7 s becomes 125, so minutes = 2 and seconds = 5,
                // shown as "02:05" after the stringTimeDveTacke prefix.
                int _x = currentPlayerPreostaloVreme / 60;
                int _r = currentPlayerPreostaloVreme % 60;
                int _ri = _r % 10;
                int _rii = _r / 10;
                int _xi = _x % 10;
                int _xii = _x / 10;
                textTime.text = stringTimeDveTacke + System.Convert.ToString(_xii) + System.Convert.ToString(_xi) + ":" + System.Convert.ToString(_rii) + System.Convert.ToString(_ri);
            }
        }
    }

    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        // Random.Range with ints excludes the upper bound, so this gives 0 to 99, and the two
        // branches below each get a 50% chance.
        int _randomValueLeptirSmerovi = Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;

        // Both the effect's own timer and the time since the last effect restart. This resets the
        // wait used by PuniZanimacijuLeptir.
        timeOfAnimationZanimacijeLeptir = 0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        if (_randomValueLeptirSmerovi < 50)
        {
            // Variant 1 uses the zanimacijaLeptir object and crosses from x = 1300 to x = -1300 at
            // y = 0.
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = 1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;
            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0f;
            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }
        if (_randomValueLeptirSmerovi >= 50)
        {
            // Variant 2 uses the zanimacijaLeptirBlue object and crosses the other way, from x =
            // -1300 to x = 1300.
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0f;
            krajnjaPozicijaXZanimacijeLeptir = 1300f;
            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }
    }

    /// <summary>
    /// Counts real time and starts a new butterfly once the wait reaches
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir. The start call resets the counter, so it fires
    /// once per wait period.
    /// </summary>
    public void PuniZanimacijuLeptir()
    {
        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
        {
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    }
}
