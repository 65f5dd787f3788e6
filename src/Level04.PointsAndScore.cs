/*
 * Drives the per-frame effects that follow picking up an item in this level. A picked item's point
 * value flies toward a fixed corner and trails fading stars. The score is credited when the flight
 * ends, and the score text then pulses. Every sprite has a twin under the hidden-location object,
 * placed with the same offsets, so each step is applied twice. Items and stars share flat arrays:
 * each item owns a block of star slots starting at MAX_BROJ_ZVEZDICA_PO_POENU * i. The file also
 * counts down the level timer and schedules a butterfly that crosses the screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public partial class Level04 : MonoBehaviour
{

    /// <summary>
    /// Starts the point flight for item i. It also spawns the first star of that item's trail in
    /// slot offset 0 and schedules when the second star is due. AnimirajPoene and
    /// AnimirajZvezdicePoena then advance everything set here on each frame.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        // Both aggregate flags are raised here. AnimirajPoene and AnimirajZvezdicePoena recompute
        // them at the end of each pass from the per-slot flags.
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;

        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0.0f;
        // The main and hidden copies use different zoom values, so each gets its own scale.
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        prikazPoena[i].SetActive(true);
        prikazPoenaSkrivenaLokacija[i].SetActive(true);

        //---------------------------

        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;
        // The gap before the next star is the minimum pause plus a random part in [0,
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN). AnimirajPoene compares this gap against the
        // elapsed counter that is reset on the next line.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        // Offset 0 is the star placed here. AnimirajPoene increments the index before it writes,
        // so the trail's next star lands in offset 1.
        indexRednogBrojaZvezdice[i] = 0;

        // The star's size factor falls in [0.3, 0.6). It is multiplied by the zoom value wherever
        // the star is scaled.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
        // The star appears up to 20 units to either side of the point's start position. Vertically
        // it appears between 20 units below and level with it, never above.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f, 20.0f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20.0f, 0.0f);

        /*--Alpha--*/
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;


        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);

        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        // The hidden copy is shifted right by the camera offset and down by the hidden-background
        // end position, the same transform used for every hidden twin in this file.
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);


        // The star's scale is set here only for i below UKUPAN_BROJ_PREDMETA. Otherwise the sprite
        // keeps its old scale until AnimirajZvezdicePoena rescales it on its next pass over that
        // slot.
        if (i < UKUPAN_BROJ_PREDMETA)
        {
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
        }

    }



    /// <summary>
    /// Adds to the score the points of every item whose flight is still running or whose
    /// animacija1/animacija2 flag is set. It neither clears those flags nor updates textScore.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true || animacija1UToku[i] == true || animacija2UToku[i] == true)
            {
                // AnimirajPoene credits an item only when its flight ends, so a flight still in
                // progress has not yet been counted.
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }


    /// <summary>
    /// Per-frame step for all point flights. Items below
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are handled in the first loop and the
    /// rest in the second. Both loops move each point, credit it on arrival and emit trail stars.
    /// </summary>
    public void AnimirajPoene()
    {

        /*-----------------Foreground-----------------*/

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
            {
                // A flying point is raised to sorting order 100 so it draws above the others. An
                // idle one falls back to its index as its order.
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
            }

            /*--------------------------------------------*/
            if (animacijaUTokuPoeni[i] == true)
            {
                // Both timers advance by the same frame time: the flight clock and the time since
                // the last star was dropped.
                timeOfAnimationPoeni[i] += Time.deltaTime;

                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // The flight ends on the first frame its clock strictly exceeds
                // vremeAnimiranjaPoena[i]. On that frame the point is hidden and no position is
                // computed.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);

                    // This is where an item's points normally reach the score. Both the text and
                    // its localized display are refreshed.
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    // A score pulse already in progress is not restarted. Points that land during
                    // a pulse simply ride on it.
                    if (animiranjeScore == false)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    // The target is fixed at (-647, 534) for every item. Only the start point
                    // differs per item.
                    float krajnjaPozicijaX = -647.0f;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaPozicijaY = 534.0f;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];

                    // This is linear interpolation by the fraction t/T. For example, with a start
                    // of x = 353, the target of -647 and t/T = 0.5, the result is 353 +
                    // (-1000)*0.5 = -147.
                    float pozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float pozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    prikazPoena[i].transform.localPosition = new Vector3(pozicijaX, pozicijaY, 1.0f);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    // The hidden twin follows the same path, shifted by the hidden-background
                    // offsets.
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(pozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                    //--------------------------------------------------------------

                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        // The star timer restarts from zero rather than carrying over the
                        // overshoot, so a long frame delays the following star.
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        // The index counts stars already dropped for this item. It keeps growing
                        // past the cap, but the check below stops any more writes.
                        indexRednogBrojaZvezdice[i]++;

                        // Offsets 1 to 49 are filled here and offset 0 by the start method, so
                        // each item trails at most 50 stars. The continue skips straight to the
                        // next item.
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }

                        // New stars spawn from the point's current interpolated position, not its
                        // start, so the trail follows the flight.
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = pozicijaX + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = pozicijaY + UnityEngine.Random.Range(-20.0f, 0.0f);

                        /*--Alpha--*/
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                         aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                    }
                }
            }
        }
        /*-----------------Foreground-----------------*/

        /*-----------------Background-----------------*/
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The background items get the same sorting, flight, crediting and star logic as the
            // foreground loop. They differ only in how a new star is first scaled.
            if (animacijaUTokuPoeni[i] == true)
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
            }

            /*-----------------------------------------------*/
            if (animacijaUTokuPoeni[i] == true)
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;

                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // The completion rule here is the same strict comparison as in the foreground
                // loop.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0.0f;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);

                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    if (animiranjeScore == false)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }

                }
                else
                {
                    float krajnjaPozicijaX = -647.0f;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaPozicijaY = 534.0f;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[i];

                    // This uses the same interpolation toward (-647, 534) as the foreground loop.
                    float pozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float pozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    prikazPoena[i].transform.localPosition = new Vector3(pozicijaX, pozicijaY, 1.0f);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(pozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

                    //--------------------------------------------------------------

                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;

                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = pozicijaX + UnityEngine.Random.Range(-20.0f, 20.0f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = pozicijaY + UnityEngine.Random.Range(-20.0f, 0.0f);

                        /*--Alpha--*/
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1.0f;

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                        // Unlike the foreground branch, this first scale is the raw random factor.
                        // AnimirajZvezdicePoena multiplies it by vrednostZumiranja when it next
                        // processes the slot.
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);

                        /*----Skrivena Lokacija----*/
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                         aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1.0f);
                        /*------------------*/
                    }
                }
            }
        }
        /*-----------------Background-----------------*/

        animiranjePoena = false;
        // The flag is rebuilt from scratch each frame. It stays true only while at least one
        // item's flight is still running.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacijaUTokuPoeni[i] == true)
            {
                animiranjePoena = true;

            }
        }
    }

    /// <summary>
    /// Per-frame step for every active trail star. Each star lives just over 2 seconds, fades
    /// linearly and sinks slowly from where it was spawned. Slots 0 to 2249 and 2250 to 2999 are
    /// processed in two loops with identical bodies.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {

        for (int i = 0; i < 2250; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                // A star exceeding 2 seconds is hidden and its alpha reset to 1, so the slot can
                // be reused fully opaque.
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
                    // Alpha drops linearly from 1 to 0 over 2 seconds. For example, t = 0.5 gives
                    // 1 - 0.25 = 0.75.
                    ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i] / 2.0f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0.0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0.0f;
                    }

                    float pozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    // The star sinks 10 units per second from its spawn Y while X stays fixed. At
                    // t = 1.5 it sits 15 units below where it appeared.
                    float pozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(pozicijaX, pozicijaY, 1.0f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
                    // The fade is applied through the renderer's material color, with white RGB
                    // and the computed alpha.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);


                    // The hidden twin gets the same position, scale and alpha, shifted by the
                    // hidden-background offsets.
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(pozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);

                }
            }
        }
        /*-------------------------------------------------------------------------------------*/
        for (int i = 2250; i < 3000; i++)
        {
            // Same lifetime, fade and drift rules as the first loop, applied to slots 2250 to
            // 2999.
            if (animacijaUTokuZvezdicaPoen[i] == true)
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

                    float pozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float pozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(pozicijaX, pozicijaY, 1.0f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);


                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(pozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
                }

            }
        }
        /*-------------------------------------------------------------------------------------*/

        animiranjeZvezdicaPoen = false;
        // As with the points flag, this is recomputed from every slot each frame and stays true
        // while any star is alive.
        for (int i = 0; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i] == true)
            {
                animiranjeZvezdicaPoen = true;
            }
        }
    }

    /// <summary>
    /// Forcibly stops every item, point, star and score animation and returns them to their
    /// starting values. It clears the flags DodeliNedodeljenePoene reads, so pending points are
    /// credited only if that method is called first.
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
            // Item sprites go back to the plain zoom scale, dropping whatever scale their
            // interrupted animation had reached.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        /*-------------------------------------------------------*/
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;
            // Point displays are activated, not hidden, and reset to the zoom scale.
            prikazPoena[i].SetActive(true);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[i].SetActive(true);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        animiranjeZvezdicaPoen = false;
        // All 3000 star slots are stopped and their timers zeroed. Like the points, they are left
        // active at the zoom scale.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
            animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(true);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        // Clearing the emission bookkeeping means the next flight starts its trail from offset 0
        // with a fresh schedule.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
            indexRednogBrojaZvezdice[i] = 0;
        }
        /*-------------------------------------------------------*/
        animiranjeScore = false;
        // Stopping the pulse here also leaves textScore at its resting size of 40.
        timeOfAnimationScore = 0.0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0.0f;
            textScore.fontSize = 40;
        }

    }


    /// <summary>
    /// Restarts the score pulse from time zero. AnimirajScore then drives it until 0.5 seconds have
    /// passed.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }


    /// <summary>
    /// Runs the half-second score pulse. The font grows and shrinks along a half sine wave and is
    /// restored to 40 at the end.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore == true)
        {
            timeOfAnimationScore += Time.deltaTime;

            // Past 0.5 seconds the pulse ends and the font snaps back to 40, so rounding in the
            // last frame leaves no trace.
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0.0f;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                // This value is a size factor that rises from 1 to 1.5 at t = 0.25 and back toward
                // 1. For example, at t = 0.1, sin(3.14*0.2) ≈ 0.587, giving about 1.29.
                float pozicijaX = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);

                // The pulse scales the resting size of 40. The size truncates to an int.
                textScore.fontSize = (int)((pozicijaX) * 40);

            }


        }
    }

    /// <summary>
    /// Updates the level timer text each frame. Mode value 1 shows only the relaxed label;
    /// otherwise the remaining time counts down until LevelCompleted reports true.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else if (LevelCompleted() == false)
        {
            // The countdown is kept as a float so that sub-second frame times accumulate without
            // being lost to rounding.
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            // The cast truncates toward zero, so 59.9 seconds left shows as 59.
            currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme; // Ovde dolazi do zaokruzivanja

            // Remaining seconds are split into minutes and seconds. For example, 125 gives 2 and
            // 5, shown as "02:05" after the stringTimeDveTacke prefix.
            int minutes = currentPlayerPreostaloVreme / 60;
            int seconds = currentPlayerPreostaloVreme % 60;

            int seconds_digit_first = seconds % 10;
            int seconds_digit_second = seconds / 10;

            // Only the seconds are bounded at two digits. A minutes value of 100 or more makes
            // minutes / 10 itself two digits wide.
            int minutes_digit_first = minutes % 10;
            int minutes_digit_second = minutes / 10;

            textTime.text = stringTimeDveTacke + Convert.ToString(minutes_digit_second) + Convert.ToString(minutes_digit_first) + ":" + Convert.ToString(seconds_digit_second) + Convert.ToString(seconds_digit_first);
        }
    }


    /// <summary>
    /// Starts a butterfly pass with an even chance of either variant. Both start at the centre line
    /// at the current zoom-based scale and reset the counter that PuniZanimacijuLeptir advances.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        // The integer Range excludes its upper bound, so rand is 0 to 99. Values 0 to 49 and 50 to
        // 99 are 50 outcomes each.
        int rand = UnityEngine.Random.Range(0, 100);


        // Variant 1 uses zanimacijaLeptir and crosses from x = 1300 to x = -1300.
        if(rand < 50)
        {
            redniBrojZanimacijeLeptir = 1;
            zanimacijaUTokuLeptir = true;
            timeOfAnimationZanimacijeLeptir = 0.0f;
            protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
            scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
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

        // Variant 2 uses zanimacijaLeptirBlue and crosses the other way, from x = -1300 to x =
        // 1300.
        if (rand >= 50)
        {
            redniBrojZanimacijeLeptir = 2;
            zanimacijaUTokuLeptir = true;
            timeOfAnimationZanimacijeLeptir = 0.0f;
            protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
            scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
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
    /// Advances the wait between butterfly passes and starts a new one once
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir is reached. Starting a pass resets the counter,
    /// so passes begin once per interval. The counter advances whether or not a pass is already in
    /// progress.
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
