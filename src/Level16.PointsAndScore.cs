/*
 * Runs the per-frame visuals that follow finding an item: a points label flies from the item to
 * the score corner while dropping a trail of fading star sprites, then the score text pulses and
 * the item's points are added to the total. PostaviParametreZaPocetakAnimacijePoena starts one
 * item's flight and its first star. AnimirajPoene moves every flight and spawns further stars,
 * AnimirajZvezdicePoena fades and sinks every live star, and AnimirajScore plays the pulse that a
 * finished flight starts. Each visible sprite has a twin in a hidden-location set, kept at the
 * same position shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
 * -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and scaled by its own zoom value. The file also resets
 * all of these animations at once, counts down and formats the level timer, and schedules the
 * butterfly animation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour
{
    /// <summary>
    /// Starts the flight of item i's points label and spawns the first star of its trail. Item i
    /// owns the block of star slots that begins at MAX_BROJ_ZVEZDICA_PO_POENU * i. The first star
    /// takes slot 0 of that block, and indexRednogBrojaZvezdice[i] is reset to 0 so that
    /// AnimirajPoene fills the following slots. Both global flags are raised so the per-frame
    /// methods pick this item up. The flight starts from aktuelnaPozicijaXPoen[i] and
    /// aktuelnaPozicijaYPoen[i], so these must hold the item's position before the call.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i) //iza dodirnutog predmeta
    {
        animiranjePoena = true; animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[i] = true;
        // Resetting the clock to 0 puts the label back at its starting point. A second call for an
        // item that is already in flight therefore restarts that flight from the beginning.
        timeOfAnimationPoeni[i] = 0;

        // The label is scaled to the current zoom before it is shown, so it never appears for a
        // frame at an old size.
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

        prikazPoena[i].SetActive(true);  //ovde, tj kad postavljam pocetne parametre animacije, ga i setujem active !!!
        prikazPoenaSkrivenaLokacija[i].SetActive(true);

        //prvu zvezdicu poena kreiram da se ispusta pre prosledjenog i-tog predmeta
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0;

        // The pause before the next star is random, between the minimum pause and the minimum plus
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN. Stars therefore never follow each other
        // faster than MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;

        indexRednogBrojaZvezdice[i] = 0;

        // Star scale is random in the range 0.3 to 0.6. It multiplies the zoom of both the visible
        // copy and the hidden copy.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
        // A star lands up to 20 units to either side of the label. Vertically it lands between
        // level with the label and 20 units below it, never above.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0f);

        // The star starts fully opaque, and AnimirajZvezdicePoena fades it from this value.
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);

        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
        // The hidden twin takes the star's position shifted by the hidden camera's x offset and
        // lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, the same offset every hidden sprite in
        // this file uses.
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

        // Scale is applied here only when i is below UKUPAN_BROJ_PREDMETA. Otherwise the star
        // keeps its old scale until AnimirajZvezdicePoena rescales it on the next frame.
        if (i < UKUPAN_BROJ_PREDMETA)
        {
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
        }
    }

    /// <summary>
    /// Adds to currentPlayerBrojPoena the points of every item whose points flight, animacija1UToku
    /// or animacija2UToku is still running. For example, two such items worth 100 and 50 raise the
    /// total by 150. It only adds to the total: no flag is cleared and textScore is not updated.
    /// </summary>
    public void DodeliNedodeljenePoene()  //da se ne izgubi broj poena koji treba da se animira za sve predmete koji su trenutno u animaciji pri popunjavanju liste a koji do sada nisu bili dodati broju trenutnih poena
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
    /// Moves every item's points flight forward by one frame. Items are handled in two index
    /// ranges, the ones in the main picture and the rest, and both ranges run the same sequence of
    /// steps. At the end, animiranjePoena is recomputed from the flags that remain.
    /// </summary>
    public void AnimirajPoene()
    {
        //Za objekte u glavnoj slici :
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A label in flight is drawn at sorting order 100. Idle labels use their own index as
            // their order, so a flying label stays above all of them.
            if (animacijaUTokuPoeni[i])
                { prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100; prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100; }
            else
                { prikazPoena[i].GetComponent<Renderer>().sortingOrder = i; prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i; }

            if (animacijaUTokuPoeni[i]) //animiram prikaz poena za predmet i
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // When the elapsed time passes vremeAnimiranjaPoena[i], the label and its twin are
                // hidden and item i's points are added to the total and shown. Points are counted
                // only here, when the flight finishes, and not when it starts.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])  //gotova animacija za ovaj poen ???
                {
                    timeOfAnimationPoeni[i] = 0; animacijaUTokuPoeni[i] = false;

                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);

                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    // The score is written twice: first as a plain number, then through
                    // LokalizujPrikazTextScore with the same total.
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);

                    // A pulse that is already running is not restarted. Points that land in quick
                    // succession therefore share one pulse instead of resetting it.
                    if (!animiranjeScore)
                    {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }      
                }
                else
                {
                    // The label moves in a straight line from the item's position to the fixed
                    // corner (-647, 534) over vremeAnimiranjaPoena[i] seconds. Example: starting
                    // at (0, 0) with a 1 s flight, at 0.5 s the label is at (-323.5, 267).
                    float xKrajnje = -647f; float xPocetno = aktuelnaPozicijaXPoen[i]; float yKrajnje = 534f; float yPocetno = aktuelnaPozicijaYPoen[i];
                    float xTrenutno = xPocetno + (xKrajnje - xPocetno) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float yTrenutno = yPocetno + (yKrajnje - yPocetno) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
                    prikazPoena[i].transform.localPosition = new Vector3(xTrenutno, yTrenutno, 1);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(xTrenutno + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yTrenutno - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);


                    // Once the random pause since the last star has passed, the next slot of this
                    // item's block gets a star and a new random pause is drawn.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])   //prelazimo na animaciju od sledece zvezdice
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;

                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        // Slot 0 was taken at start, so stars spawned here use slots 1 to 49 of
                        // the block. When the counter passes 49, continue skips the spawn and
                        // moves to the next item. The trail stops growing, but the label has
                        // already moved this frame.
                        indexRednogBrojaZvezdice[i]++;
                        if(indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;

                        // The new star is scattered around the label's position on this frame
                        // (xTrenutno, yTrenutno), so the trail follows the flight path.
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = xTrenutno + UnityEngine.Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = yTrenutno + UnityEngine.Random.Range(-20f, 0f);

                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);

                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition =
                                new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                            1);

                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale =
                                new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                            vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                            1);

                    }

                }
            }
        }

        //Za ostale objekte :
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Items outside the main picture get the same sort order, flight, scoring and star
            // spawning as the first range.
            if (animacijaUTokuPoeni[i])
                { prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100; prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100; }
            else
                { prikazPoena[i].GetComponent<Renderer>().sortingOrder = i; prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder =i; }

            if (animacijaUTokuPoeni[i]) //animiram prikaz poena za predmet i
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                // Finished flight: hide the label, add the points, refresh the text and start a
                // pulse if none is running, the same as in the first range.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])  //gotova animacija za ovaj poen ???
                {
                    timeOfAnimationPoeni[i] = 0; animacijaUTokuPoeni[i] = false;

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
                    // Same straight-line path to (-647, 534) as in the first range, driven by this
                    // item's own duration.
                    float xKrajnje = -647f; float xPocetno = aktuelnaPozicijaXPoen[i]; float yKrajnje = 534f; float yPocetno = aktuelnaPozicijaYPoen[i];
                    float xTrenutno = xPocetno + (xKrajnje - xPocetno) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float yTrenutno = yPocetno + (yKrajnje - yPocetno) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
                    prikazPoena[i].transform.localPosition = new Vector3(xTrenutno, yTrenutno, 1);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(xTrenutno + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yTrenutno - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);


                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])   //prelazimo na animaciju od sledece zvezdice
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;

                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        indexRednogBrojaZvezdice[i]++;
                        // Past 49 stars, spawning stops for this item while its flight continues.
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;

                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = xTrenutno + UnityEngine.Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = yTrenutno + UnityEngine.Random.Range(-20f, 0f);

                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;

                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition =
                            new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                        1);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = 
                                            new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                        vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 
                                                        1);
                        
                    }
                            
                }
            }
        }

        // The flag is rebuilt on every call. It stays true only while at least one item's flight
        // is still running.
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
    /// Fades and sinks every live star by one frame, walking slots 0 to 2999 in two ranges that run
    /// identical steps. Each star lives 2 seconds. At the end, animiranjeZvezdicaPoen is rebuilt
    /// from the slots that are still live.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        //za objekte u glavnoj slici :
        for (int i = 0; i < 2250; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                // After 2 s the star and its twin are hidden and alpha goes back to 1, so the slot
                // is ready when it is spawned again.
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0;
                    animacijaUTokuZvezdicaPoen[i] = false;

                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);

                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else
                {
                    // Alpha falls linearly from 1 to 0 over 2 s, and the star sinks 10 units per
                    // second below its spawn point. At 1 s, for example, alpha is 0.5 and the star
                    // is 10 units lower. The clamp keeps alpha from going below zero.
                    ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i] / 2f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0;
                    }

                    float xPocetno = aktuelnaPozicijaXZvezdicaPoen[i];
                    float yPocetno = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xPocetno, yPocetno, 1);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1);
                    //shader : atribut _Color kod shadera za propusnost... :
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);


                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(xPocetno + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yPocetno - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1);

                    // The hidden twin gets the same alpha, so both copies fade together.
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);

                }
            }
        }
        // Slots 2250 to 2999 get exactly the same lifetime, fade and sinking.
        for (int i = 2250; i < 3000; i++)
        {
            if (animacijaUTokuZvezdicaPoen[i])
            {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    timeOfAnimationZvezdicaPoen[i] = 0;
                    animacijaUTokuZvezdicaPoen[i] = false;

                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);


                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[i] = 1f -  timeOfAnimationZvezdicaPoen[i] / 2f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f)
                    {
                        ZVEZDICA_POEN_ALPHA[i] = 0;
                    }

                    float xPocetno = aktuelnaPozicijaXZvezdicaPoen[i];
                    float yPocetno = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];

                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xPocetno, yPocetno, 1);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);




                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(xPocetno + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yPocetno - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                                                                                             vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                                                                                             1);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);

                }
            }
        }

        // Rebuilt from all 3000 slots: true only while at least one star is still live.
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
    /// Returns the found-item, points, star and score animations to rest in one call. Every
    /// animation flag and clock is zeroed, and items, labels and all 3000 star slots are rescaled
    /// to the current zoom. Labels and stars are set active here rather than hidden. No points are
    /// added, so items still in flight count only if DodeliNedodeljenePoene runs before this.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) //koristim prilikom npr sto korisnik nasilno menja scenu tokom animacije
    {
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false; animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0; timeOfAnimation2[i] = 0;
            // Found items go back to plain zoom scale, undoing any scaling left over from their
            // interrupted animation.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false; timeOfAnimationPoeni[i] = 0;
            prikazPoena[i].SetActive(true);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoenaSkrivenaLokacija[i].SetActive(true);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0; animacijaUTokuZvezdicaPoen[i] = false;
            prikazZvezdicaPoen[i].SetActive(true);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }
        // Star spawn timers and per-item star counters return to zero.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;

            indexRednogBrojaZvezdice[i] = 0;
        }

        // The score pulse is stopped at once, without waiting for its 0.5 s to run out.
        animiranjeScore = false;
        timeOfAnimationScore = 0;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;

            // The font returns to the base size 40 that the pulse scales from.
            textScore.fontSize = 40;
        }


    }


    /// <summary>
    /// Starts the pulse, or restarts it from time 0 if it is already running.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()  //iza dodirnutog predmeta
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0;
    }

    /// <summary>
    /// Plays the score pulse for one frame over 0.5 s. The font size follows half a sine wave,
    /// rising from 40 to a peak and falling back. Example: at 0.25 s the factor is 1 + 0.5 *
    /// sin(1.57), about 1.5, so the font size is 60.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore)
        {
            timeOfAnimationScore += Time.deltaTime;

            if (timeOfAnimationScore > 0.5f)  //gotova animacija za score
            {
                timeOfAnimationScore = 0;

                animiranjeScore = false;

                textScore.fontSize = 40;

            }
            else
            {
                // This local variable hides the field of the same name. The field that zooms the
                // sprites is left unchanged.
                float vrednostZumiranja = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);

                // The font size is the factor times the base size 40. When the
                // pulse ends, it is set back to 40.
                textScore.fontSize = (int)(vrednostZumiranja * 40);
            }
        }

    }

    /// <summary>
    /// Updates the timer text each frame. In relaxed mode (currentPlayerTimedRelaxedMode == 1) it
    /// shows stringRELAXED and does not count down. Otherwise, until LevelCompleted() returns true,
    /// it subtracts the frame time and writes the time as mm:ss after stringTimeDveTacke.
    /// </summary>
    public void SmanjujVreme()
    {
        if(currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        if (!LevelCompleted())  //gotova level16
        {
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            // The float keeps the fractional seconds between frames. The int cast drops the
            // fraction, so 59.9 s remaining is shown as 59.
            currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

            // Despite the names, s holds minutes and mincx holds seconds. Each is split into a
            // tens digit and a units digit so it always shows two characters. Example: 125 s gives
            // s = 2 and mincx = 5, shown as 02:05.
            int s = currentPlayerPreostaloVreme / 60;
            int mincx = currentPlayerPreostaloVreme % 60;

            int mincxc = mincx % 10;
            int mincxd = mincx / 10;

            int sc = s % 10;
            int sd = s / 10;

            textTime.text = stringTimeDveTacke +
                            Convert.ToString(sd) +
                            Convert.ToString(sc) +
                            ":" +
                            Convert.ToString(mincxd) +
                            Convert.ToString(mincxc);

        }
    }

    /// <summary>
    /// Starts one butterfly pass, choosing between two variants with equal chance. Values 0 to 49
    /// send zanimacijaLeptir from x 1300 to -1300 at y 0. Values 50 to 99 send zanimacijaLeptirBlue
    /// from -1300 to 1300. Both variants reset the pass clock and the wait clock and take the scale
    /// SCALE_NORMAL_LEPTIR times zoom. Only the chosen object is activated and placed; this method
    /// does not move it.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {
        int brojRandoma = UnityEngine.Random.Range(0, 100); //iz skupa 0 do 99

        zanimacijaUTokuLeptir = true;

        timeOfAnimationZanimacijeLeptir = 0; protekloVremeOdPrethodneZanimacijeLeptir = 0;

        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

        // redniBrojZanimacijeLeptir records the chosen variant as 1 or 2.
        if (brojRandoma < 50)
        {
            redniBrojZanimacijeLeptir = 1;

            protekloVremeNakonPromeneSmeraLeptira = 0;

            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = 1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;

            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
        // This condition is the exact complement of the one above, so exactly one branch runs.
        if (brojRandoma >= 50)
        {
            redniBrojZanimacijeLeptir = 2;

            protekloVremeNakonPromeneSmeraLeptira = 0;

            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;

            krajnjaPozicijaXZanimacijeLeptir = 1300f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        }
    }
    /// <summary>
    /// Adds the frame time to the wait since the last butterfly pass. Once the wait reaches
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir, a new pass starts, and that start sets the wait
    /// back to 0. Called once per frame, this starts a pass once per interval.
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
