/*
 * Moves point labels for one level frame by frame. A point label flies from where an item sits
 * toward the fixed spot (-647, 534), leaving a trail of fading, sinking star sprites. Only when it
 * arrives are the item's points added to the running score, which then pulses in size. Every label
 * and star has a twin in a hidden-location set, kept in step by adding
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU to X and subtracting KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE
 * from Y. PostaviParametreZaPocetakAnimacijePoena starts an item, then AnimirajPoene,
 * AnimirajZvezdicePoena and AnimirajScore advance it each frame by Time.deltaTime through shared
 * per-item and per-star-slot arrays; the file also counts down the level timer and launches a
 * butterfly that crosses the screen in one of two directions.
 */
using UnityEngine;
using System;


public partial class Level11 : MonoBehaviour
{
    /// <summary>
    /// Starts the point flight for item i: raises both global animating flags so the per-frame
    /// loops do work, restarts the item's timer, and shows the label and its hidden twin at the
    /// current zoom. The first star of the item's trail is placed here by hand; AnimirajPoene drops
    /// the later ones. i must be a valid index into the per-item arrays.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0.0f;
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        prikazPoena[i].SetActive(true);
        prikazPoenaSkrivenaLokacija[i].SetActive(true);

        // Each item owns a block of MAX_BROJ_ZVEZDICA_PO_POENU consecutive star slots starting at
        // MAX_BROJ_ZVEZDICA_PO_POENU * i, and this first star takes offset 0 of that block. For
        // example, with a block size of 60, item 3's stars would start at slot 180.
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;
        // The delay before the next star is a random amount between 0 and
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus the minimum pause, so stars never follow
        // each other faster than MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        indexRednogBrojaZvezdice[i] = 0;
        // The star size factor falls between 0.3 and 0.6; it is multiplied by the zoom value
        // wherever the star's scale is set.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
        // The star appears within 20 units left or right of the label's start and up to 20 units
        // below it, never above.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f, 20.0f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f, 0.0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);

        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        // The hidden twin uses the same star coordinates shifted by the same X and Y offsets
        // applied to every twin in this file.
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        // Scale is set here only for indices below UKUPAN_BROJ_PREDMETA; any other star keeps its
        // previous scale until AnimirajZvezdicePoena sets it on its next pass over the slot.
        if (i < UKUPAN_BROJ_PREDMETA)
        {
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
        }
    }


    /// <summary>
    /// Adds to the score the points of every item whose point flight or either item animation
    /// (animacija1UToku, animacija2UToku) is still running; the checks are joined with ||, so an
    /// item is counted once even if several flags are set. It clears none of those flags and does
    /// not refresh textScore, so it belongs before a reset that clears them; if AnimirajPoene kept
    /// running with the flags still set, the same item would be credited again when its flight
    /// ends.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }

    }


    /// <summary>
    /// Advances every running point flight by one frame. Items below
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI go through the first loop and the rest
    /// through the second; both move the label, drop stars and credit the score the same way,
    /// differing only in the main star's scale at emission. After both loops animiranjePoena is
    /// recomputed.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A flying label is drawn at sorting order 100, above resting labels, which use their
            // own index as sorting order.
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
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                // Strictly greater than: a frame landing exactly on the duration still draws the
                // label at progress 1.0, and only a later frame finishes the flight.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    // On arrival the label and its twin are hidden and the flight timer is cleared
                    // for reuse by the next start.
                    timeOfAnimationPoeni[i] = 0.0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);

                    // Points reach currentPlayerBrojPoena only here, on arrival; an item whose
                    // flight is cut off earlier is credited only through DodeliNedodeljenePoene.
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);

                    // A score pulse already under way is not restarted, so items arriving close
                    // together do not keep resetting it.
                    if (!animiranjeScore)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }

                }
                else
                {
                    // Linear flight from the label's start position to (-647, 534) over
                    // vremeAnimiranjaPoena[i] seconds. Example: start (100, -200), duration 1.0 s,
                    // elapsed 0.25 s gives progress 0.25, so x = 100 + (-747)(0.25) = -86.75 and y
                    // = -200 + 734(0.25) = -16.5.
                    float krajnjaX = -647.0f;
                    float pocetnaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaY = 534.0f;
                    float pocetnaY = aktuelnaPozicijaYPoen[i];


                    float xtekuci = pocetnaX + (krajnjaX - pocetnaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float ytekuci = pocetnaY + (krajnjaY - pocetnaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);


                    // Scale is reapplied every frame, so a change to the zoom value takes effect
                    // in the middle of a flight.
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    prikazPoena[i].transform.localPosition = new Vector3(xtekuci, ytekuci, 1.0f);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(xtekuci + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, ytekuci - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);



                    // A new star is dropped once the time since the previous one reaches the
                    // randomly drawn pause. The clock is reset and a fresh pause drawn before the
                    // cap check, so after the cap the timer keeps cycling without emitting
                    // anything.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        indexRednogBrojaZvezdice[i]++;
                        // Offsets 0 through 49 are used, with 0 set in
                        // PostaviParametreZaPocetakAnimacijePoena, so each flight leaves at most
                        // 50 stars and the block size must be at least 50. The continue skips only
                        // the rest of this item's work for this frame, because the label was
                        // already moved above.
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }

                        // The star is placed around the label's current position rather than its
                        // start, so the trail follows the flight path.
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = xtekuci + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = ytekuci + UnityEngine.Random.Range(-20.0f, 0.0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                    }
                }
            }

        }

        // Items outside the main picture follow the same flow as the loop above.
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

            if (animacijaUTokuPoeni[i])
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);

                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);

                    if (!animiranjeScore)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {

                    float krajnjaX = -647.0f;
                    float pocetnaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaY = 534.0f;
                    float pocetnaY = aktuelnaPozicijaYPoen[i];
                    
                    
                    float xtekuci = pocetnaX + (krajnjaX - pocetnaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float ytekuci = pocetnaY + (krajnjaY - pocetnaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    
                    

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

                    prikazPoena[i].transform.localPosition = new Vector3(xtekuci, ytekuci, 1.0f);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(xtekuci + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, ytekuci - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);


                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        indexRednogBrojaZvezdice[i]++;
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = xtekuci + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = ytekuci + UnityEngine.Random.Range(-20.0f, 0.0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                        // Here the main star's scale is the random factor alone, without
                        // vrednostZumiranja; AnimirajZvezdicePoena replaces it with the zoomed
                        // scale on its next pass over this slot.
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                    }
                }
            }
        }



        // Recomputed from scratch after the loops: false unless at least one item's flight is
        // still running.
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
    /// Ages every active star slot by one frame. A star lives 2 seconds: its alpha fades linearly
    /// from 1 to 0 and it sinks 10 units per second from its drop point, with both copies tinted
    /// white at that alpha. Slots 0 to 2249 and 2250 to 2999 are handled by two loops with
    /// identical bodies, covering 3000 slots, so every star array must hold at least that many.
    /// Example: at 0.5 s the alpha is 0.75 and the star sits 5 units below where it was dropped.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for (int i = 0; i < 2250; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
                {
                    // On expiry the star is hidden and its alpha restored to 1, so a later
                    // emission into this slot starts fully visible.
                    timeOfAnimationZvezdicaPoen[i] = 0.0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f;
                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0.0f;
                    }

                    float xtekuci = aktuelnaPozicijaXZvezdicaPoen[i];
                    // Only Y changes over time; X stays at the value chosen when the star was
                    // dropped.
                    float ytekuci = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xtekuci, ytekuci, 1.0f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);


                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(xtekuci + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, ytekuci - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }

        for (int i = 2250; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0.0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f;
                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0.0f;
                    }

                    float xtekuci = aktuelnaPozicijaXZvezdicaPoen[i];
                    float ytekuci = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xtekuci, ytekuci, 1.0f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);


                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(xtekuci + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, ytekuci - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }

        // Same recompute as animiranjePoena: true only while some star slot is still active.
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                animiranjeZvezdicaPoen = true;
            }
        }
    }

    /// <summary>
    /// Stops all item, point, star and score animations at once and returns their timers and flags
    /// to a starting state. It credits no points, so DodeliNedodeljenePoene must run first if those
    /// points should count. Point labels and all star sprites are left active at the base zoom
    /// scale rather than hidden.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0.0f;
            timeOfAnimation2[i] = 0.0f;
            // Item sprites are set back to the plain zoom scale.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }


        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;

            // Labels are made active rather than hidden and keep their last position; only their
            // scale is reset.
            prikazPoena[i].SetActive(true);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoenaSkrivenaLokacija[i].SetActive(true);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

        animiranjeZvezdicaPoen = false;
        // All 3000 star slots are stopped and their timers zeroed, so AnimirajZvezdicePoena moves
        // none of them until a new emission; their alpha values and positions stay as they were.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(true);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        // Per-item emission counters return to offset 0; PostaviParametreZaPocetakAnimacijePoena
        // draws a fresh pause when a flight starts again.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
            indexRednogBrojaZvezdice[i] = 0;
        }


        // The score pulse is cancelled and the font returns to size 40, the same resting size
        // AnimirajScore restores.
        animiranjeScore = false;
        timeOfAnimationScore = 0.0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;

            textScore.fontSize = 40;
        }

    }

    /// <summary>
    /// Starts or restarts the 0.5 second score pulse; AnimirajScore applies the size change each
    /// frame.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }

    /// <summary>
    /// Pulses the score font over 0.5 s along half a sine wave: size 40 at both ends and roughly 60
    /// at the midpoint, where zoom is about 1.5. Example: at 0.125 s, sin(0.785) ≈ 0.707, zoom ≈
    /// 1.354, and the font size is (int)54.1 = 54. At the end the size is set back to exactly 40,
    /// so truncation leaves no leftover size.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore)
        {
            timeOfAnimationScore += Time.deltaTime;
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0.0f;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                float zoom = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(zoom * 40);
            }
        }
    }
    /// <summary>
    /// Counts the level timer down each frame unless currentPlayerTimedRelaxedMode is 1, in which
    /// case the time text just shows stringRELAXED. Once LevelCompleted() returns true the
    /// countdown stops and the text is no longer updated.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            if (!LevelCompleted())
            {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // The float keeps the fractional time between frames; the int copy is truncated
                // whole seconds used only for display.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                // sekunde receives whole minutes and hundredths the leftover seconds, and each is
                // split into tens and ones digits. Example: 125 seconds left gives sekunde 2 and
                // hundredths 5, shown after stringTimeDveTacke as 02:05.
                int sekunde = currentPlayerPreostaloVreme / 60;
                int hundredths = currentPlayerPreostaloVreme % 60;

                int hundredthsOnes = hundredths % 10;
                int hundredthsTens = hundredths / 10;
                int secondsOnes = sekunde % 10;
                int secondsTens = sekunde / 10;
                textTime.text = stringTimeDveTacke + Convert.ToString(secondsTens) + Convert.ToString(secondsOnes) + ":" + Convert.ToString(hundredthsTens) + Convert.ToString(hundredthsOnes);
            }
        }
    }

    /// <summary>
    /// Starts one butterfly crossing. randNum is 0 to 99, so each variant is picked about half the
    /// time: below 50 the zanimacijaLeptir object flies from x 1300 to -1300, otherwise
    /// zanimacijaLeptirBlue flies from -1300 to 1300, both at y 0. The two branches test
    /// complementary conditions, so exactly one runs. Zeroing
    /// protekloVremeOdPrethodneZanimacijeLeptir restarts the wait that PuniZanimacijuLeptir
    /// measures.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        int randNum = UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        // The butterfly scale follows the same zoom value as the other sprites.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        if (randNum < 50)
        {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
            pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
            krajnjaPozicijaYZanimacijeLeptir = 0.0f;
            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        }

        if (randNum >= 50)
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
            pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            krajnjaPozicijaXZanimacijeLeptir = 1300.0f;
            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        }
    }

    /// <summary>
    /// Adds frame time and launches a new butterfly once vremeNakonKogaSePojavljujeZanimacijaLeptir
    /// is reached. Because the launch zeroes the accumulated time, launches repeat at that interval
    /// for as long as this method is called each frame.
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
