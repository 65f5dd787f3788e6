/*
 * Runs the on-screen effects that follow finding an item: a points label flies from the item
 * toward a fixed corner while dropping stars that fade out, then the score is credited and the
 * score text pulses; it also runs the countdown text and a butterfly that crosses the screen. Each
 * visible object has a twin in a prikaz...SkrivenaLokacija array, moved in step with it and offset
 * by +POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y.
 * PostaviParametreZaPocetakAnimacijePoena seeds an item's timers and its first star. AnimirajPoene
 * then moves the label and spawns more stars into that item's block of the shared star arrays, and
 * AnimirajZvezdicePoena fades them; each frame method advances by Time.deltaTime. The forced-stop
 * method clears this state, and DodeliNedodeljenePoene credits points whose flight has not
 * finished.
 */
using UnityEngine;
using System;

public partial class Level12 : MonoBehaviour
{
    /// <summary>
    /// Starts the points flight for one item and emits its first star into slot
    /// MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta, the first slot of the block that item owns in
    /// the star arrays.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int indexPredmeta)
    {
        // The global flags tell the frame loop that points and stars need animating; AnimirajPoene
        // and AnimirajZvezdicePoena set them back to false once no slot is active.
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;

        // The timer restarts at zero, so restarting an item that is already flying sends its label
        // back to the start point.
        animacijaUTokuPoeni[indexPredmeta] = true;
        timeOfAnimationPoeni[indexPredmeta] = 0.0f;

        //pokretni deo
        prikazPoena[indexPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        prikazPoenaSkrivenaLokacija[indexPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        //nepokretni deo

        prikazPoena[indexPredmeta].SetActive(true);
        // Both copies are turned on here and turned off again only when AnimirajPoene sees the
        // flight time run out.
        prikazPoenaSkrivenaLokacija[indexPredmeta].SetActive(true);


        //postavljanje promenljivih koje se odnose da zvezdice
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] = 0.0f;
        // The wait until the next star is random: at least
        // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, plus up to
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN more.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPredmeta] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPredmeta] = 0.0f;
        indexRednogBrojaZvezdice[indexPredmeta] = 0;

        // Star size factor lies in 0.3..0.6 and is multiplied by the zoom value when applied, so
        // at zoom 1 a star is drawn at 30–60% of its sprite size.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
        // The star is scattered up to 20 units left or right of the label and up to 20 units below
        // it, never above.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] = aktuelnaPozicijaXPoen[indexPredmeta] + UnityEngine.Random.Range(-20.0f, 20.0f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] = aktuelnaPozicijaYPoen[indexPredmeta] + UnityEngine.Random.Range(-20.0f, 0.0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] = 1.0f;

        //pokretni deo
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta], 1.0f);

        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta].SetActive(true);
        // The twin star gets the same offset as every other twin object, so both copies show the
        // same motion.
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        // The star's scale is set only for an index below UKUPAN_BROJ_PREDMETA; the active flag,
        // position and alpha above are written for any index.
        if (indexPredmeta < UKUPAN_BROJ_PREDMETA)
        {
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta], 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPredmeta], 1.0f);
        }
    }

    /// <summary>
    /// Adds brojPoenaPredmeta to the score for each item whose points flight or item animation 1 or
    /// 2 is still running, since those points would otherwise be added only when the flight ends.
    /// The forced-stop method clears all three flags, so this credits anything only when called
    /// before it.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // An item with several of these flags set at once is still counted only once.
            if (animacijaUTokuPoeni[i] == true || animacija1UToku[i] == true || animacija2UToku[i])
            {
                currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
            }
        }
    }

    /// <summary>
    /// Advances every running points flight by one frame. Items below
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and the remaining items go through two
    /// loops with the same steps. At the end the global animiranjePoena flag is rebuilt from the
    /// per-item flags.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                // A flying label gets sorting order 100 so it draws above the resting labels,
                // which use their own index as order.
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
                // Both timers move by the same frame time: one measures the flight, the other the
                // time since the last star was dropped.
                timeOfAnimationPoeni[i] = timeOfAnimationPoeni[i] + Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] + Time.deltaTime;

                // The comparison is strict, so the label is hidden and its points are added only
                // in the first frame after the flight time has passed.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0f;
                    animacijaUTokuPoeni[i] = false;

                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);

                    // Points are credited here at arrival; the label text is refreshed and
                    // LokalizujPrikazTextScore is called with the new total.
                    currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    // A pulse that is already running is not restarted, so several labels landing
                    // close together give one continuous pulse.
                    if (animiranjeScore == false)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    // The start point is read from aktuelnaPozicijaXPoen/YPoen each frame; this
                    // method never writes them, and the end point is fixed at (-647, 534).
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaPozicijaX = -647;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
                    float krajnjaPozicijaY = 534;

                    // Linear move from start to end by elapsed fraction. Example: start x = 100,
                    // 25% of the time gone: 100 + (-647 - 100) * 0.25 = -86.75.
                    float j = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float k = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    //pokretni deo
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    prikazPoena[i].transform.localPosition = new Vector3(j, k, 1.0f);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    // The twin label follows the same path with the shared twin offset.
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(j + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, k - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

                    // When the random wait has passed, the elapsed time resets to zero and a new
                    // wait is drawn, so stars drop at uneven intervals along the path.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        // The counter goes up before the slot is used, so each new star takes the
                        // next offset in the item's block.
                        indexRednogBrojaZvezdice[i] = indexRednogBrojaZvezdice[i] + 1;

                        // Offsets 0..49 are the only ones used; once the counter passes 49,
                        // continue moves on to the next item and no more stars spawn, while the
                        // counter keeps growing until the next start resets it.
                        if (indexRednogBrojaZvezdice[i] > 49)//ovo je fiksni maximum da se ne bi zatrpao buffer za zvezdice poena
                        {
                            continue;
                        }

                        // Slot index for item i, star n is MAX_BROJ_ZVEZDICA_PO_POENU * i + n; for
                        // example item 2, star 3 uses 2 * MAX_BROJ_ZVEZDICA_PO_POENU + 3.
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        // New stars are scattered around the label's current point (j, k), so the
                        // trail follows the flight path.
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = j + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = k + UnityEngine.Random.Range(-20.0f, 0.0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;

                        //pokretni deo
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

        // Items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
        // UKUPAN_BROJ_PREDMETA go through the same steps as the loop above.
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
                timeOfAnimationPoeni[i] = timeOfAnimationPoeni[i] + Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] + Time.deltaTime;

                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0f;
                    animacijaUTokuPoeni[i] = false;

                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);

                    currentPlayerBrojPoena = currentPlayerBrojPoena + brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    if (animiranjeScore == false)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaPozicijaX = -647;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];
                    float krajnjaPozicijaY = 534;

                    float j = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float k = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    //pokretni deo
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    prikazPoena[i].transform.localPosition = new Vector3(j, k, 1.0f);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(j + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, k - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i] = indexRednogBrojaZvezdice[i] + 1;

                        if (indexRednogBrojaZvezdice[i] > 49)//ovo je fiksni maximum da se ne bi zatrpao buffer za zvezdice poena
                        {
                            continue;
                        }

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = j + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = k + UnityEngine.Random.Range(-20.0f, 0.0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;

                        //pokretni deo
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                        // In this loop the visible star's spawn scale is 1.0 times its size factor
                        // rather than the zoom value; its twin still uses
                        // vrednostZumiranjaSkrivenaLokacija.
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                    }
                }
            }
        }

        // The flag is rebuilt from scratch each frame, so it stays true exactly while some item's
        // flight is still running.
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
    /// Fades and lowers every active star over a 2-second life, then hides it. Slots 0–2249 and
    /// 2250–2999 run through two loops with the same steps, 3000 slots in all.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for (int i = 0; i < 2250; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                timeOfAnimationZvezdicaPoen[i] = timeOfAnimationZvezdicaPoen[i] + Time.deltaTime;
                // After 2 seconds the star is hidden and its alpha reset to 1.0, so the slot is
                // ready for reuse.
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
                    // Alpha falls linearly from 1 to 0 over the 2 seconds; at 0.5 s it is 1 - 0.5
                    // / 2 = 0.75.
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f) ZVEZDICA_POEN_ALPHA[i] = 0.0f;

                    float zvezdicaPoenPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    // The star drifts downward at 10 units per second from its spawn point: 1.5 s
                    // after spawning it is 15 units lower.
                    float zvezdicaPoenPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                    //pokretni deo
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(zvezdicaPoenPozicijaX, zvezdicaPoenPozicijaY, 1.0f);
                    // Scale is reapplied every frame from the current zoom, so a zoom change also
                    // resizes stars already on screen.
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);

                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(zvezdicaPoenPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, zvezdicaPoenPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
                }

            }
        }

        // Second range of star slots, handled with the same per-star steps as the loop above.
        for (int i = 2250; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                timeOfAnimationZvezdicaPoen[i] = timeOfAnimationZvezdicaPoen[i] + Time.deltaTime;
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
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f) ZVEZDICA_POEN_ALPHA[i] = 0.0f;

                    float zvezdicaPoenPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float zvezdicaPoenPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                    //pokretni deo
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(zvezdicaPoenPozicijaX, zvezdicaPoenPozicijaY, 1.0f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);

                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(zvezdicaPoenPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, zvezdicaPoenPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
                }

            }
        }

        // As with the points flag, this is true after the loop only if at least one of the 3000
        // star slots is still running.
        animiranjeZvezdicaPoen = false;

        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                animiranjeZvezdicaPoen = true;
            }
        }
    }

    /// <summary>
    /// Stops every item, points, star and score animation at once and puts their state back to
    /// starting values; the parameter cheatOn is not read here. Labels, stars and their twins are
    /// all left active with resting scale, while items get resting scale only.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        //gotov je deo sa animacijom predmeta
        animiranjeNadjenogPredmeta = false;
        // Item animations 1 and 2 are stopped and each item is set back to the zoom scale.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0.0f;
            timeOfAnimation2[i] = 0.0f;

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        //gotov je deo sa animacijom poena
        animiranjePoena = false;
        // Point flights stop without adding their points, so in-flight points must be credited
        // with DodeliNedodeljenePoene before this call.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;

            prikazPoena[i].SetActive(true);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[i].SetActive(true);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        //gotov je deo sa animacijom zvezdica poena

        animiranjeZvezdicaPoen = false;
        // All 3000 star slots are cleared; their alpha and position are left as they were and are
        // set anew when a slot is reused.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
            animacijaUTokuZvezdicaPoen[i] = false;

            prikazZvezdicaPoen[i].SetActive(true);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

        // The per-item star counters are zeroed so the next points flight starts writing at offset
        // 0 of its block.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
            indexRednogBrojaZvezdice[i] = 0;
        }
        //gotov je deo sa scorem
        animiranjeScore = false;
        // The score pulse stops right away and the text is put back to its resting font size of
        // 40.
        timeOfAnimationScore = 0.0f;

        // Per-item points flags are cleared here as well, and every pass sets the font size to 40.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;

            textScore.fontSize = 40;
        }


    }

    /// <summary>
    /// Starts or restarts the 0.5-second score-text pulse that AnimirajScore plays.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }

    /// <summary>
    /// Plays the score pulse while animiranjeScore is set; nothing happens otherwise.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore == true)
        {
            timeOfAnimationScore = timeOfAnimationScore + Time.deltaTime;

            // After 0.5 seconds the pulse ends and the font size goes back to 40.
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0.0f;
                animiranjeScore = false;

                textScore.fontSize = 40;
            }
            else
            {
                // Half a sine wave across the 0.5 s: scale 1.0 at the start, 1.5 at 0.25 s (font
                // size 60), back near 1.0 at the end.
                float skala = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);

                // The pulse is scaled from the resting size of 40.
                textScore.fontSize = (int)(skala * 40);
            }



        }
    }

    /// <summary>
    /// Updates the timer text: relaxed mode (value 1) shows stringRELAXED, otherwise time counts
    /// down only while LevelCompleted() returns false.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            if (LevelCompleted() == false)
            {
                currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - Time.deltaTime;
                // The float keeps fractions of a second between frames; the cast cuts them off, so
                // 125.7 becomes 125.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                // sekunde gets the whole minutes and minuti the leftover seconds; for 125 that is
                // sekunde 2 and minuti 5.
                int sekunde = currentPlayerPreostaloVreme / 60;
                int minuti = currentPlayerPreostaloVreme % 60;

                int jedinicaSekunde = minuti % 10;
                int desetkaSekunde = minuti / 10;
                int jedinicaMinuti = sekunde % 10;
                int desetkaMinuti = sekunde / 10;

                // Each part is padded to two digits by splitting into tens and units, so 125 shows
                // as stringTimeDveTacke followed by "02:05".
                textTime.text = stringTimeDveTacke + System.Convert.ToString(desetkaMinuti) + System.Convert.ToString(jedinicaMinuti) + ":" + System.Convert.ToString(desetkaSekunde) + System.Convert.ToString(jedinicaSekunde);


            }
        }
    }

    /// <summary>
    /// Starts one butterfly flight and picks at random which of the two butterfly objects flies and
    /// in which direction.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        // The integer form of Random.Range excludes its maximum, so aaa is 0..99 and each branch
        // comes up about half the time.
        int aaa = UnityEngine.Random.Range(0, 100);

        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        // Variant 1 uses zanimacijaLeptir and crosses from x = 1300 to x = -1300 at y = 0.
        if (aaa < 50)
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
        // The two conditions cover all values, so exactly one variant starts per call.
        if (aaa >= 50)
        {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;

            pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            krajnjaPozicijaXZanimacijeLeptir = 1300.0f;

            // Variant 2 uses the zanimacijaLeptirBlue object and flies from x = -1300 toward x =
            // 1300.
            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
        }
    }

    /// <summary>
    /// Counts time since the last butterfly and starts a new one once the wait reaches
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir.
    /// </summary>
    public void PuniZanimacijuLeptir()
    {
        protekloVremeOdPrethodneZanimacijeLeptir = protekloVremeOdPrethodneZanimacijeLeptir + Time.deltaTime;
        if(protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
        {
            // Starting the butterfly zeroes protekloVremeOdPrethodneZanimacijeLeptir, so the next
            // one comes a full wait later.
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    }

}
