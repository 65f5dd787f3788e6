/*
 * Runs the per-frame feedback after an item is found. A points label flies from the item's
 * position to a fixed corner point and drops a trail of small fading stars on the way. When the
 * label arrives, the item's points are added to the score and the score text pulses in size. Each
 * effect keeps its in-progress flags and timers in parallel arrays indexed by item, while stars
 * live in one flat array with a block of MAX_BROJ_ZVEZDICA_PO_POENU slots per item.
 * PostaviParametreZaPocetakAnimacijePoena arms an item, AnimirajPoene, AnimirajZvezdicePoena and
 * AnimirajScore advance the effects each frame, and the abort method returns everything to rest;
 * the same code also counts down the level timer and launches a butterfly at intervals.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour {
/// <summary>
/// Arms the points flight and the first star for item i, and must run before AnimirajPoene can move
/// that item. The star chain begins at slot MAX_BROJ_ZVEZDICA_PO_POENU * i, the first slot of item
/// i's block. Setting both global flags tells the per-frame animators there is work to do.
/// </summary>
public void PostaviParametreZaPocetakAnimacijePoena (int i)
{
    animiranjePoena = true; // globalna promenljiva.
    animiranjeZvezdicaPoen = true; // globalna promenljiva.
    animacijaUTokuPoeni[i] = true;
    // Zero elapsed time makes the flight start at the item's own position (aktuelnaPozicijaXPoen,
    // aktuelnaPozicijaYPoen), even if this item was already in flight.
    timeOfAnimationPoeni[i] = 0.0f;

    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
    // Every label and star has a twin that uses vrednostZumiranjaSkrivenaLokacija instead of
    // vrednostZumiranja, and each update below changes both.
    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,
                                                                      vrednostZumiranjaSkrivenaLokacija,
                                                                      1.0f);

    // Both labels are switched on here; AnimirajPoene switches them off again when the flight
    // ends.
    prikazPoena[i].SetActive(true);
    prikazPoenaSkrivenaLokacija[i].SetActive(true);

    // Only slot 0 of the item's block is launched now; AnimirajPoene fills later slots while the
    // label travels.
    animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
    timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;
    // The wait before the next star is drawn between
    // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN and that value plus
    // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, so stars drop at uneven but bounded intervals.
    timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range (0.0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
    timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
    // Counts the stars already dropped for this item; 0 means only the first slot of its block is
    // in use.
    indexRednogBrojaZvezdice[i] = 0;
    // The star's size factor falls between 0.3 and 0.6 and is later multiplied by the zoom value
    // when the star is scaled.
    scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range (0.0f,0.3f);
    // The star starts within 20 units left or right of the label, and between 0 and 20 units below
    // it.
    aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + Random.Range (-20.0f,20.0f);
    aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + Random.Range (-20.0f,0.0f);

    // Full opacity; AnimirajZvezdicePoena lowers it over the star's two-second life.
    ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;

    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                                                                                              aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                                                                                              1.0f);

    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
    // The twin is placed at the same point with POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU added to x
    // and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE subtracted from y, the shift used for every twin in
    // this file.
    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                              aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                                                                                              1.0f);

    // The first star is scaled only for indices below UKUPAN_BROJ_PREDMETA; for any other index it
    // keeps whatever scale it had.
    if (i < UKUPAN_BROJ_PREDMETA)
    {
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                                                                                               vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                                                                                               1.0f);
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                                                                                                              vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
                                                                                                              1.0f);
    }
}

/// <summary>
/// Adds the points of every item whose points flight or either item animation (animacija1UToku,
/// animacija2UToku) is still running, so points that AnimirajPoene has not yet credited are counted
/// now. The flags stay set, so a second call before
/// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti clears
/// them would add the same points again. textScore is not refreshed here.
/// </summary>
public void DodeliNedodeljenePoene()
{
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        // The three tests are joined with OR, so an item is counted once even when several of its
        // flags are set.
        if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
        {
            currentPlayerBrojPoena += brojPoenaPredmeta[i];
        }
    }
}

/// <summary>
/// Advances every active points label by one frame. Items below
/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI go through the first loop and the rest
/// through the second, which has the same steps. A label in flight moves along a straight line and
/// drops stars; when its time runs out it is hidden, its points are credited and shown, and the
/// score pulse starts. Finally animiranjePoena is recomputed from all items.
/// </summary>
public void AnimirajPoene()
{
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
    {
        // A label in flight gets sorting order 100 so it is drawn above resting labels, which use
        // their own index as order.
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
            // The star timer runs in step with the flight timer, so stars are dropped only while
            // the label is moving.
            timeOfAnimationPoeni[i] += Time.deltaTime;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

            // The test is strictly greater, so on a frame where the elapsed time equals
            // vremeAnimiranjaPoena the label is still drawn, exactly on the target point.
            if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
            {
                timeOfAnimationPoeni[i] = 0.0f;
                animacijaUTokuPoeni[i] = false;
                prikazPoena[i].SetActive(false);
                prikazPoenaSkrivenaLokacija[i].SetActive(false);
                
                // Points are added only here, at the end of the flight, which is why
                // DodeliNedodeljenePoene counts labels that are still flying.
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
                textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                LokalizujPrikazTextScore(currentPlayerBrojPoena);
                
                // A pulse already running is not restarted, so labels that arrive close together
                // share one pulse instead of resetting it.
                if (!animiranjeScore)
                {
                    PostaviParametreZaPocetakAnimacijeScore();
                }
            }
            else
            {
                float a, b, c, d;
                float trenutnaXPozicija;
                float trenutnaYPozicija;

                // The label flies from its start (b, d) to the fixed point (-647, 534) in local
                // coordinates.
                a = -647.0f;
                b = aktuelnaPozicijaXPoen[i];
                c = 534.0f;
                d = aktuelnaPozicijaYPoen[i];
                
                // Linear interpolation by elapsed fraction. With a start of (100, -200),
                // vremeAnimiranjaPoena of 2 s and 0.5 s elapsed, the fraction is 0.25, so x = 100
                // + (-747)(0.25) = -86.75 and y = -200 + 734(0.25) = -16.5.
                trenutnaXPozicija = b + (a - b) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                trenutnaYPozicija = d + (c - d) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1.0f);
                prikazPoena[i].transform.localPosition = new Vector3 (trenutnaXPozicija,trenutnaYPozicija,1.0f);

                prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);
                prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (trenutnaXPozicija + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                      trenutnaYPozicija - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                                                                      1.0f);
                // A new star drops once the time since the last one reaches the current wait; the
                // counter then restarts and a fresh random wait is drawn.
                if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                {
                    timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                    timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range (0.0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                    indexRednogBrojaZvezdice[i]++;

                    //Nova zvezdica:
                    if (indexRednogBrojaZvezdice[i] > 49)
                    {
                        // Once the counter passes 49, no more stars are dropped for this item.
                        // Because continue is the last step of the loop body, the next item is
                        // handled as usual. Item i's stars therefore use slots
                        // MAX_BROJ_ZVEZDICA_PO_POENU * i through that base plus 49.
                        continue;
                    }
                    // The new star takes the next slot in this item's block and starts near the
                    // label's current position, so the trail follows the flight path.
                    scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range (0.0f,0.3f);

                    animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                    aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaXPozicija + Random.Range (-20.0f,20.0f);
                    aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaYPozicija + Random.Range (-20.0f,0.0f);
                    
                    ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;

                    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                           aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                           1.0f);
                    
                    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                        vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                        1.0f);

                    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                                                                           aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                                                                                                                                           1.0f);

                    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                                        vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                                        1.0f);
                }
            }
        }
    }

    // Repeats the same per-frame steps for items from
    // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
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

            // At the end of the flight, both labels are hidden, brojPoenaPredmeta[i] is credited,
            // the text is refreshed and the pulse starts if it is idle.
            if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
            {
                timeOfAnimationPoeni[i] = 0.0f;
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
                float a, b, c, d;
                float trenutnaXPozicija;
                float trenutnaYPozicija;

                a = -647.0f;
                b = aktuelnaPozicijaXPoen[i];
                c = 534.0f;
                d = aktuelnaPozicijaYPoen[i];
                
                // Same straight path toward (-647, 534); at fraction 0 the label sits on its start
                // point, and at fraction 1 it sits on the target.
                trenutnaXPozicija = b + (a - b) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                trenutnaYPozicija = d + (c - d) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja,vrednostZumiranja,1.0f);
                prikazPoena[i].transform.localPosition = new Vector3 (trenutnaXPozicija,trenutnaYPozicija,1.0f);

                prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);
                prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (trenutnaXPozicija + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                      trenutnaYPozicija - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                                                                      1.0f);
                if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                {
                    timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                    timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range (0.0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                    indexRednogBrojaZvezdice[i]++;

                    //Nova zvezdica:
                    if (indexRednogBrojaZvezdice[i] > 49)
                    {
                        // Past 49 dropped stars no new slot is used, which keeps the chain inside
                        // slots base through base plus 49 of this item's block.
                        continue;
                    }

                    scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range (0.0f,0.3f);
                    
                    animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                    aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaXPozicija + Random.Range (-20.0f,20.0f);
                    aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaYPozicija + Random.Range (-20.0f,0.0f);
                    ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;

                    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                           aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                           1.0f);
                    
                    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3 (1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                        1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                        1.0f);

                    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                                                                           aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                                                                                                                                           1.0f);

                    prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                                        vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                                                                                                        1.0f);
                }
            }
        }
    }

    /////////////////////////////////////////
    /////////////////////////////////////////
    animiranjePoena = false; // globalna promenljiva.
    /////////////////////////////////////////
    /////////////////////////////////////////
    
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        // The flag was cleared just above and is set again if any item still has a label in
        // flight, so it ends true only while at least one flight remains.
        if (animacijaUTokuPoeni[i])
        {
            animiranjePoena = true; // globalna promenljiva.
        }
    }
}

/// <summary>
/// Advances every active star in the 3000-slot array by one frame. Each star fades linearly from
/// opaque to clear over 2 seconds while sinking 10 units per second, and is hidden after that.
/// Slots 0 to 2249 and 2250 to 2999 go through two loops with the same steps. Afterwards
/// animiranjeZvezdicaPoen is recomputed from all slots.
/// </summary>
public void AnimirajZvezdicePoena ()
{
    for (int i = 0; i < 2250; i++)
    {
        if (animacijaUTokuZvezdicaPoen[i])
        {   
            timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

            // After 2 seconds the star is hidden and its alpha set back to 1, so the slot is ready
            // for the next spawn.
            if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
            {
                timeOfAnimationZvezdicaPoen[i] = 0.0f;
                animacijaUTokuZvezdicaPoen[i] = false;
                prikazZvezdicaPoen[i].SetActive(false);
                prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                ZVEZDICA_POEN_ALPHA [i] = 1.0f;
            }
            else
            {
                // Alpha falls linearly with age: 0.75 after 0.5 s and 0.25 after 1.5 s.
                ZVEZDICA_POEN_ALPHA [i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;
                
                if (ZVEZDICA_POEN_ALPHA [i] < 0.0f)
                {
                    ZVEZDICA_POEN_ALPHA [i] = 0.0f;
                }
                
                float a,b;

                a = aktuelnaPozicijaXZvezdicaPoen[i];
                // The star sinks from its spawn point at 10 units per second while x stays fixed;
                // a star 1.5 s old sits 15 units below where it appeared.
                b = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                prikazZvezdicaPoen[i].transform.localPosition = new Vector3 (a,b,1.0f);
                // The scale is set again on every frame from the star's stored size factor, so a
                // later change of vrednostZumiranja takes effect on the next frame.
                prikazZvezdicaPoen[i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen[i],vrednostZumiranja * scaleZvezdicaPoen[i],1.0f);

                // In Unity, reading Renderer.material gives the renderer its own material
                // instance, so each star fades on its own without affecting the others.
                prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color (1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA [i]);

                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3 (a + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                             b - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                                                                             1.0f);
                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                                                                                          vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],1.0f);
                prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color (1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA [i]);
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
                ZVEZDICA_POEN_ALPHA [i] = 1.0f;
            }
            else
            {
                ZVEZDICA_POEN_ALPHA [i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;
                
                if (ZVEZDICA_POEN_ALPHA [i] < 0.0f)
                {
                    ZVEZDICA_POEN_ALPHA [i] = 0.0f;
                }
                
                float a,b;

                a = aktuelnaPozicijaXZvezdicaPoen[i];
                b = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                prikazZvezdicaPoen[i].transform.localPosition = new Vector3 (a,b,1.0f);
                prikazZvezdicaPoen[i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen[i],vrednostZumiranja * scaleZvezdicaPoen[i],1.0f);

                prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color (1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA [i]);

                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3 (a + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                             b - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                                                                             1.0f);
                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                                                                                          vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],1.0f);
                prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color (1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA [i]);
            }
        }
    }

    /////////////////////////////////////////
    /////////////////////////////////////////
    animiranjeZvezdicaPoen = false; // globalna promenljiva.
    /////////////////////////////////////////
    /////////////////////////////////////////
    
    for (int i = 0; i < 3000; i++)
    {
        // The flag ends true only if at least one star slot is still active.
        if (animacijaUTokuZvezdicaPoen[i])
        {
            animiranjeZvezdicaPoen = true; // globalna promenljiva.
        }
    }
}

/// <summary>
/// Abandons every running item, points and star animation and returns all of their state to rest.
/// Flags and timers are cleared, items and labels go back to base zoom, star chains restart at
/// their first slot, and the score pulse stops with the text back at size 40. Labels and stars are
/// set active here rather than hidden.
/// </summary>
public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
{
    animiranjeNadjenogPredmeta = false; // globalna promenljiva.

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        animacija1UToku[i] = false;
        animacija2UToku[i] = false;
        timeOfAnimation1[i] = 0.0f;
        timeOfAnimation2[i] = 0.0f;

        // Each item goes back to plain vrednostZumiranja scale, whatever scale it had when its
        // animation was cut off.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
    }

    animiranjePoena = false; // globalna promenljiva.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        animacijaUTokuPoeni[i] = false;
        timeOfAnimationPoeni[i] = 0.0f;

        // Labels are switched on with base scale but keep their last positions; only their scale
        // is reset.
        prikazPoena[i].SetActive(true);
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
        prikazPoenaSkrivenaLokacija[i].SetActive(true);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,
                                                                          vrednostZumiranjaSkrivenaLokacija,
                                                                          1.0f);
    }

    animiranjeZvezdicaPoen = false; // globalna promenljiva.

    // All 3000 star slots are reset, including slots never used, and get the base zoom rather than
    // a random star size.
    for (int i = 0; i < 3000; i++)
    {
        timeOfAnimationZvezdicaPoen[i] = 0.0f;
        animacijaUTokuZvezdicaPoen[i] = false;
        
        prikazZvezdicaPoen[i].SetActive(true);
        prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
        prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
        prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,
                                                                                 vrednostZumiranjaSkrivenaLokacija,
                                                                                 1.0f);
    }

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        // A zero wait is safe because PostaviParametreZaPocetakAnimacijePoena draws a fresh random
        // wait whenever a chain starts again.
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
        indexRednogBrojaZvezdice[i] = 0;
    }

    animiranjeScore = false;
    timeOfAnimationScore = 0.0f;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
    {
        animacijaUTokuPoeni[i] = false;
        timeOfAnimationPoeni[i] = 0.0f;

        // 40 is the resting font size, the same one AnimirajScore restores when a pulse ends.
        textScore.fontSize = 40;
    }
}

/// <summary>
/// Starts the score pulse, or restarts it from time zero; AnimirajScore plays it out on later
/// frames.
/// </summary>
public void PostaviParametreZaPocetakAnimacijeScore ()
{
    animiranjeScore = true; // globalna promenljiva.
    timeOfAnimationScore = 0.0f;
}

/// <summary>
/// Makes the score text grow and shrink along half a sine wave over half a second, then sets it
/// back to size 40.
/// </summary>
public void AnimirajScore ()
{
    if (animiranjeScore)
    {
        timeOfAnimationScore += Time.deltaTime;

        if (timeOfAnimationScore > 0.5f)
        {
            timeOfAnimationScore = 0.0f;
            animiranjeScore = false; // globalna promenljiva.
            // Ending on exactly 40 avoids leaving behind the truncated size from the last pulse
            // frame.
            textScore.fontSize = 40;
        }
        else
        {
            float scaleZaText;

            // The sine argument runs from 0 to about pi as time goes from 0 to 0.5 s. The scale
            // therefore starts at 1, peaks near 1.5 at 0.25 s (a font size of about 60) and falls
            // back toward 1.
            scaleZaText = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);

            // The font size is the scale times the resting size 40, cut to an
            // integer.
            textScore.fontSize = (int) (scaleZaText * 40.0f);
        }
    }
}

/// <summary>
/// Updates the time text each frame. When currentPlayerTimedRelaxedMode is 1, it only shows
/// stringRELAXED. Otherwise, until LevelCompleted returns true, it subtracts the frame time from
/// the remaining seconds and shows the result as minutes and seconds.
/// </summary>
public void SmanjujVreme()
{
    if (currentPlayerTimedRelaxedMode == 1)
    {
        textTime.text = stringRELAXED;
    }
    else
    {
        // Once the level is completed, neither the countdown nor the text changes any more, so the
        // last shown time stays on screen.
        if (!LevelCompleted())
        {
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            // The cast truncates toward zero, so 125.7 s becomes 125 and any value between -1 and
            // 1 becomes 0.
            currentPlayerPreostaloVreme = (int) currentPlayerFloatPreostaloVreme;

            // For 125 s, i is 2 minutes and j is 5 seconds. The digits are m0 = 0, m1 = 2, s0 = 0
            // and s1 = 5, so the text is stringTimeDveTacke followed by 02:05.
            int i = currentPlayerPreostaloVreme / 60;
            int j = currentPlayerPreostaloVreme % 60;
            int s1 = j % 10;
            int s0 = j / 10;
            int m1 = i % 10;
            int m0 = i / 10;

            textTime.text = stringTimeDveTacke + System.Convert.ToString(m0) + System.Convert.ToString(m1) + ":" + System.Convert.ToString(s0) + System.Convert.ToString(s1);
        }
    }
}

/// <summary>
/// Starts one butterfly flight. A random number picks which of the two butterfly objects flies and
/// in which direction; both fly horizontally at y = 0 between x = 1300 and x = -1300, at size
/// SCALE_NORMAL_LEPTIR times the zoom. The elapsed times are reset, so PuniZanimacijuLeptir waits a
/// full interval before the next launch.
/// </summary>
public void PostaviPocetneVrednostiZaZanimacijuLeptir()
{
    int since0To99;
  
    // The integer overload of Random.Range excludes its upper bound, so since0To99 takes values 0
    // to 99.
    since0To99 = UnityEngine.Random.Range(0,100);

    zanimacijaUTokuLeptir = true;

    timeOfAnimationZanimacijeLeptir = 0.0f;
    protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;

    scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

    // The side is chosen by comparing against 50, so both sides are equally likely.
    if (since0To99 < 50)
    {
        // Flight 1 uses zanimacijaLeptir and goes from right to left, from x = 1300 to x = -1300.
        redniBrojZanimacijeLeptir = 1;
        protekloVremeNakonPromeneSmeraLeptira = 0.0f;

        pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
        pocetnaPozicijaYZanimacijeLeptir = 0.0f;

        trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
        trenutnaPozicijaYZanimacijeLeptir = 0.0f;

        krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
        krajnjaPozicijaYZanimacijeLeptir = 0.0f;

        zanimacijaLeptir.SetActive(true);
        zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,
                                                                trenutnaPozicijaYZanimacijeLeptir,
                                                                0.0f);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1.0f);
    }

    // The tests < 50 and >= 50 cover every value with no overlap, so exactly one branch runs.
    if (since0To99 >= 50)
    {
        // Flight 2 uses zanimacijaLeptirBlue and goes from left to right, from x = -1300 to x =
        // 1300.
        redniBrojZanimacijeLeptir = 2;
        protekloVremeNakonPromeneSmeraLeptira = 0.0f;
        
        pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
        pocetnaPozicijaYZanimacijeLeptir = 0.0f;

        trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
        trenutnaPozicijaYZanimacijeLeptir = 0.0f;

        krajnjaPozicijaXZanimacijeLeptir = 1300.0f;
    
        zanimacijaLeptirBlue.SetActive(true);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir,
                                                                    trenutnaPozicijaYZanimacijeLeptir,
                                                                    0.0f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1.0f);
    }
}

/// <summary>
/// Adds each frame's time and, once the total reaches vremeNakonKogaSePojavljujeZanimacijaLeptir,
/// launches a butterfly. The launch resets the total to zero, so a new launch follows every time
/// another full interval passes.
/// </summary>
public void PuniZanimacijuLeptir()
{
    protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;

    if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir){
        PostaviPocetneVrednostiZaZanimacijuLeptir();
        zanimacijaUTokuLeptir = true;
    }
}
}
