/*
 * Runs the per-frame animations of the level's score area: a point display that flies from a
 * collected item to a fixed spot, trailing stars that fade and fall, a pulse of the score text,
 * the countdown clock and a butterfly that crosses the screen.
 * PostaviParametreZaPocetakAnimacijePoena starts a point for item i. Each frame, AnimirajPoene
 * moves it and spawns stars, and when it finishes it adds the item's points and starts the
 * AnimirajScore pulse. AnimirajZvezdicePoena fades the stars. Stars live in flat arrays where slot
 * MAX_BROJ_ZVEZDICA_PO_POENU * i + n is star n of item i. Every shown object has a twin drawn on
 * the hidden location, shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and by minus
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y. NasilnoPrekinuta... clears all of this state at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System;//za konverziju koordinata

                   
public partial class Level03 : MonoBehaviour
{
    /// <summary>
    /// Starts the point animation for item i and drops its first trailing star into slot
    /// MAX_BROJ_ZVEZDICA_PO_POENU * i. It sets the state that the per-frame AnimirajPoene and
    /// AnimirajZvezdicePoena passes read, so those passes must keep being called afterwards for the
    /// point to move, finish and be added to the score.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    {
        //ukljuci da se animiraju poeni
        animiranjePoena = true;
        // Both global flags are raised here. AnimirajPoene and AnimirajZvezdicePoena recompute
        // them at the end of every pass, so they drop back to false once nothing is running.
        animiranjeZvezdicaPoen = true;

        //za i-ti
        animacijaUTokuPoeni[i] = true;
        // With the clock at zero, the interpolation in AnimirajPoene starts exactly at
        // aktuelnaPozicijaXPoen[i] and aktuelnaPozicijaYPoen[i].
        timeOfAnimationPoeni[i] = 0f;
        //na pocetku animacije (odrzavanja) se prikazuju u prvom planu
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        //prikazi i-ti
        prikazPoena[i].SetActive(true);
        prikazPoenaSkrivenaLokacija[i].SetActive(true);

        //pocetna vrednost za ispustanje zvezdica-prvi u redu
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 0f;

        // Sets when the next star drops: a random value between 0 and
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, plus the minimum pause. The gap therefore
        // lies between MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN and that minimum
        // plus the delta.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;

        // Index 0 marks slot 0 as used. AnimirajPoene increments the index before it fills a slot,
        // so the next star goes into slot 1.
        indexRednogBrojaZvezdice[i] = 0;

        // Each star gets a random size factor between 0.3 and 0.6, which is later multiplied by
        // the zoom value.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);

        // The star is scattered up to 20 units left or right of the point, and between 0 and 20
        // units below it.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0f);

        // Alpha starts at full opacity. AnimirajZvezdicePoena lowers it over the star's two-second
        // life.
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 1f;

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1f);
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].SetActive(true);
        // The twin gets the same offsets: the camera x offset is added and the hidden y offset is
        // subtracted.
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                                    aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // Star scale is set here only for indices below UKUPAN_BROJ_PREDMETA. For other indices
        // the star keeps its previous scale until AnimirajZvezdicePoena rescales it on its next
        // pass.
        if (i < UKUPAN_BROJ_PREDMETA)
        {
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0],
                                                                                                       vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0],
                                                                                                       vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1f);
        }

    }
    /// <summary>
    /// Adds to currentPlayerBrojPoena the points of every item that is still in its found animation
    /// or its point flight, meaning items whose points AnimirajPoene has not yet added. It changes
    /// no flags and does not refresh textScore.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // animacija1UToku and animacija2UToku cover items that are still in their found
            // animation and have not yet reached the point stage.
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }
    /// <summary>
    /// Runs once per frame. For each item whose point is flying, it advances the point's clock,
    /// moves the point along a straight line and drops stars at random intervals. When the time
    /// runs out, it hides the point, adds the points and starts the score pulse. Main-picture items
    /// and the remaining items go through two loops that are identical except for how star scale is
    /// set.
    /// </summary>
    public void AnimirajPoene()
    {
        //za svaki predmet, ako se za i-ti predmet animacijaUTokuPoeni = true
        //prikazeta se poeni koji se uvecavaju dok se ne smanje i kad dodju blizu centra score + se sabiraju i smanjuje se score -
        //cim ne budu blizu vist < postaviti false animacija UToku
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A flying point is raised to sorting order 100 so it draws above the other points.
            // Idle points go back to sorting order i. This is reapplied every frame for every
            // item.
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
                // The flight clock and the time since the last star both advance by the same frame
                // time.
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

                //ako vrednost vremeanimacije predje ukupno predvidjeno vreme za jednu animaciju
                if (timeOfAnimationPoeni[i] >
                    vremeAnimiranjaPoena[i])
                {
                    // The flight ends on the first frame whose time exceeds
                    // vremeAnimiranjaPoena[i]. The item's points are added once, here, and the
                    // flag is cleared so they cannot be added again.
                    timeOfAnimationPoeni[i] = 0f;
                    //gasi se animacija jer se animacija zavrsava
                    animacijaUTokuPoeni[i] = false;
                    //sakrij poen
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);
                    //dodaj poene za prikupljen predmet
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    //postavi prikaz score = current broj poena
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    // textScore is set first with a plain conversion, and LokalizujPrikazTextScore
                    // is then called with the same total.
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    // If a pulse is already running, it is not restarted. Points that land during
                    // a pulse only change the number shown.
                    if (!animiranjeScore)//ako se ni jedan score u ovom trenutku ne animira
                    {
                        //postavi pocetne vrednosti za animaciju plus je povecaj
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                //ako ne
                else
                {
                    //Animiraj predmet sa pozicije timeOfAnimation

                    //y = m*t + n
                    float k1 = -647;
                    // The line runs from the point's start, held in k2 and k4, to the fixed target
                    // x = -647 (k1), y = -493 + 1027 = 534 (k3).
                    float k2 = aktuelnaPozicijaXPoen[i];
                    float k3 = -493 + 1027;
                    float k4 = aktuelnaPozicijaYPoen[i];
                    //pozicija
                    float k= k2 + (k1 - k2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    // This is a linear interpolation by the fraction t / T. For example, starting
                    // at (0, 0) with t / T = 0.5, it gives k = 0 + (-647 - 0) * 0.5 = -323.5 and n
                    // = 0 + (534 - 0) * 0.5 = 267.
                    float n = k4 + (k3 - k4) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    // Scale is reapplied every frame, so a change to vrednostZumiranja during the
                    // flight takes effect at once.
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,
                                                                                    vrednostZumiranja, 1f);


                    // k and n are the x and y of the point on this frame. They are also the spawn
                    // point for any star dropped below.
                    prikazPoena[i].transform.localPosition = new Vector3(k,n, 1f);
                    
                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,
                                                                                        vrednostZumiranjaSkrivenaLokacija, 1f);
                    // The twin follows the same path, shifted by the hidden-location offsets.
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(k + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                            n - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);


                    //redni broj zvezdice
                    //ako je broj zvezdice manji od ukupnog-pustaj
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >=
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        // The elapsed time is set back to zero rather than reduced by the
                        // interval, so any excess from this frame is dropped. At most one star is
                        // spawned per frame.
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        //postavi random vreme sledece zvezdice
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)
                                                                               + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        //uvecaj indeks zvezdice
                        indexRednogBrojaZvezdice[i]++;
                        //ako indeks predje dozvoljenu granicu, predji na sledeci predmet
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            // Only indices 1 to 49 get a new star, so an item drops at most 50
                            // stars counting star 0. The index keeps rising past 49 at each
                            // interval, but no more stars are spawned. The slots stay within item
                            // i's block only while MAX_BROJ_ZVEZDICA_PO_POENU is at least 50.
                            continue;
                        }
                        //uradi ostalo
                        //nasumican dodatak za scale
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
                        
                        //zvezdica je u animaciji
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;


                        //na trenutnu poziciju odgovarajuci dodatak
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = k + UnityEngine.Random.Range(-20f, 20f);
                        // A new star spawns at the point's current position with the same jitter
                        // as star 0: ±20 in x and 0 to -20 in y.
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = n + UnityEngine.Random.Range(-20f, 0f);

                        //alfa zvezdice = 1
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;

                        //aktiviraj zvezdicu i podesi joj svaki element
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        // Once flagged, the star is owned by AnimirajZvezdicePoena. That method
                        // overwrites its position, scale and colour every frame for the next two
                        // seconds.
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition =
                             new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                         aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale =
                                                        new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                    vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition =
                             new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]+ POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                         aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale =
                                                        new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                    vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                    }
                }
            }
        }
        // This loop handles the items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up
        // to UKUPAN_BROJ_PREDMETA with the same steps as the loop above.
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

                //ako vrednost vremeanimacije predje ukupno predvidjeno vreme za jednu animaciju
                if (timeOfAnimationPoeni[i] >
                    vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0f;
                    //gasi se animacija jer se animacija zavrsava
                    animacijaUTokuPoeni[i] = false;
                    //sakrij poen
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);
                    //dodaj poene za prikupljen predmet
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    //postavi prikaz score = current broj poena
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);


                    if (!animiranjeScore)//ako se ni jedan score u ovom trenutku ne animira
                    {
                        //postavi pocetne vrednosti za animaciju plus je povecaj
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                //ako ne
                else
                {
                    //Animiraj predmet sa pozicije timeOfAnimation

                    //y = m*t + n
                    float k1 = -647;
                    float k2 = aktuelnaPozicijaXPoen[i];
                    float k3 = -493 + 1027;
                    float k4 = aktuelnaPozicijaYPoen[i];
                    //pozicija
                    float k = k2 + (k1 - k2) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float n = k4 + (k3 - k4) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);

                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,
                                                                                    vrednostZumiranja, 1f);


                    prikazPoena[i].transform.localPosition = new Vector3(k, n, 1f);

                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,
                                                                                        vrednostZumiranjaSkrivenaLokacija, 1f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(k + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                            n - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);


                    //redni broj zvezdice
                    //ako je broj zvezdice manji od ukupnog-pustaj
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >=
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
                        //postavi random vreme sledece zvezdice
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)
                                                                               + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

                        //uvecaj indeks zvezdice
                        indexRednogBrojaZvezdice[i]++;
                        //ako indeks predje dozvoljenu granicu, predji na sledeci predmet
                        if (indexRednogBrojaZvezdice[i] > 49)
                        {
                            continue;
                        }
                        //uradi ostalo
                        //nasumican dodatak za scale
                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);

                        //zvezdica je u animaciji
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;


                        //na trenutnu poziciju odgovarajuci dodatak
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = k + UnityEngine.Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = n + UnityEngine.Random.Range(-20f, 0f);

                        //alfa zvezdice = 1
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;

                        //aktiviraj zvezdicu i podesi joj svaki element
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition =
                             new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                         aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        // Here the star scale uses a factor of 1 instead of vrednostZumiranja.
                        // This lasts only until AnimirajZvezdicePoena next rescales the star with
                        // vrednostZumiranja.
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale =
                                                        new Vector3(1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                    1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition =
                             new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                         aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale =
                                                        new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                                                                    vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                    }
                }
            }
        }


        // The flag is rebuilt from scratch each frame. It stays true only while at least one
        // item's point is still flying.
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
    /// Ages every active star in the fixed 3000-slot pool. Each star lives for 2 seconds, fades
    /// from alpha 1 to 0 and sinks 10 units per second from the spot where it was dropped, and then
    /// it is hidden and its slot is freed.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        //for preko spiska za ispustene zvezdice

        //ako je za i-tu zvezdicu animacija u toku
        //ako je vreme animacije vece od vremena definisanog za svaku zvezdice/poen
        //postavi na pocetnu poziciju
        //postavi da se vise ne animira
        //sakrij zvezdicu
        //inace
        //partijalne vrednosti vremena animacije u uslovima te animacije

        for (int i = 0; i < 3000; i++)
        {
            // Only slots flagged by PostaviParametreZaPocetakAnimacijePoena or AnimirajPoene are
            // processed. A free slot is skipped without touching its objects.
            if (animacijaUTokuZvezdicaPoen[i])
            {

                //uvecaj vreme animacije
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                //ako predje predvidjeno vreme za jednu animaciju
                if (timeOfAnimationZvezdicaPoen[i] > 2f)
                {
                    //postavi vreme animacije nazad na 0
                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    //pusti do sledece animacije
                    animacijaUTokuZvezdicaPoen[i] = false;
                    //sakrij zvezdicu poena i zvezdicu poena na skrivenoj lokaciji
                    prikazZvezdicaPoen[i].SetActive(false);
                    // Clearing the flag frees the slot. Alpha goes back to 1 so the slot is ready
                    // if it is filled again.
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    //alfa na pocetak
                    ZVEZDICA_POEN_ALPHA[i] = 1f;

                }
                else
                {

                    // Alpha falls linearly over 2 seconds. For example, at 0.5 s it is 1 - 0.5 / 2
                    // = 0.75, and at 1.5 s it is 0.25.
                    ZVEZDICA_POEN_ALPHA[i] = 1f - (timeOfAnimationZvezdicaPoen[i] / 2f);
                    if (ZVEZDICA_POEN_ALPHA[i] < 0f)
                    {
                        // Alpha is kept from going below zero. On the frames handled here, t is at
                        // most 2, so the formula stays at 0 or above.
                        ZVEZDICA_POEN_ALPHA[i] = 0f;
                    }


                    // ry holds the x coordinate and rx holds the y coordinate.
                    float ry = aktuelnaPozicijaXZvezdicaPoen[i];
                    // The stored spawn y is never changed. The drop is recomputed from time, so at
                    // 0.5 s the star is 5 units below where it was dropped.
                    float rx = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(ry,
                                                                            rx, 1f);

                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], 
                                                                                        vrednostZumiranja * scaleZvezdicaPoen[i], 1f);

                    // The colour is set on the renderer's material to white with the faded alpha,
                    // and the twin is treated the same way.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);


                    // The twin takes the same x and y, shifted by the hidden-location offsets.
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(ry + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                            rx - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                                                                                        vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1f);

                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                }

            }

        }

        // As with the points, this flag is rebuilt each frame from all 3000 slots.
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
    /// Stops every found-item, point, star and score animation at once and returns timers, flags,
    /// indices and scales to their starting values. No points are added here. Because it clears
    /// animacija1UToku, animacija2UToku and animacijaUTokuPoeni, any call to DodeliNedodeljenePoene
    /// that should add the pending points has to happen before this method.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        // The found-item animations are stopped first, and each item is set back to its plain zoom
        // scale.
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;


            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0f;

            // Point displays and their twins are left active with plain zoom scale, while their
            // flight flags are cleared.
            prikazPoena[i].SetActive(true);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoenaSkrivenaLokacija[i].SetActive(true);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

        }
        animiranjeZvezdicaPoen = false;
        // Every one of the 3000 star slots is freed and its clock is cleared. Each star object is
        // left active at plain zoom scale.
        for (int i = 0; i < 3000; i++)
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

            // Each item's star timers and index are cleared. The next
            // PostaviParametreZaPocetakAnimacijePoena sets a fresh interval and restarts the index
            // at 0.
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;

            indexRednogBrojaZvezdice[i] = 0;
        }

        // The score pulse is stopped.
        animiranjeScore = false;
        timeOfAnimationScore = 0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0f;
            // Font size 40 is the resting size that AnimirajScore also goes back to.
            textScore.fontSize = 40;
        }

    }
    /// <summary>
    /// Starts or restarts the score pulse from time zero. AnimirajPoene calls this only when no
    /// pulse is already running.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0f;
    }
    /// <summary>
    /// Runs the score-text pulse for half a second while animiranjeScore is set, then resets the
    /// font size to 40 and clears the flag.
    /// </summary>
    public void AnimirajScore()
    {
        // While no pulse is running, this method changes nothing, so it can be called every frame.
        if (animiranjeScore)
        {
            //povecava se vreme animacije
            timeOfAnimationScore += Time.deltaTime;
            //ako predje predvidjeno vreme, to znaci da se animacija treba zaustaviti
            if (timeOfAnimationScore > 0.5f)
            {
                //puni se vreme animacije da bi bilo spremno za sledecu
                timeOfAnimationScore = 0f;
                //prekini animaciju jer se zavrsava
                animiranjeScore = false;
                //score font se postavlja na normalno stanje
                textScore.fontSize = 40;
            }
            else//ako se ne zavrsava vreme animacije
            {
                // This is a half sine over the 0.5 s pulse, so the font grows and shrinks back. At
                // 0.25 s, k reaches 1.5, giving 1.5 * 40. At 0 s and
                // 0.5 s, k is 1.
                float k = 1f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                // The cast truncates the result. For example, k = 1.5 gives 60, and k = 1.2 gives
                // exactly 48.
                textScore.fontSize = (int)(k * 40);
            }

        }


    }
    /// <summary>
    /// Updates the clock text each frame. In relaxed mode it shows stringRELAXED. Otherwise, while
    /// LevelCompleted() is false, it lowers the remaining time by the frame time and shows it as
    /// two minute digits, a colon and two second digits after stringTimeDveTacke.
    /// </summary>
    public void SmanjujVreme()
    {
        // In relaxed mode the remaining time is never reduced.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else if (!LevelCompleted())
        {
            //smanjivanje vremena
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            // The float holds the exact remaining time, and the int is truncated toward zero for
            // display. For example, 125.7 s shows as 125 s.
            currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

            //u sekundama
            int imin = currentPlayerPreostaloVreme / 60;
            // For 125 s, this gives imin = 2 and isec = 5.
            int isec = currentPlayerPreostaloVreme % 60;

            int ijed = isec % 10;
            int idec = isec / 10;
            int ijedm = imin % 10;
            int issec = imin / 10;

            // Each digit is built separately so both fields are always padded. For 125 s, the
            // digits are 0, 2, 0 and 5, which shows as 02:05 after stringTimeDveTacke.
            textTime.text = stringTimeDveTacke + Convert.ToString(issec) + Convert.ToString(ijedm)
                                                 + ":" + Convert.ToString(idec) + Convert.ToString(ijed);
        }
    }
    /// <summary>
    /// Starts one flight of the butterfly. A random draw from 0 to 99 picks the direction and the
    /// object: values below 50 choose zanimacijaLeptir going from x = 1300 to x = -1300, and values
    /// of 50 or more choose zanimacijaLeptirBlue going from x = -1300 to x = 1300. The y is 0 in
    /// both cases. The two branches are exclusive and split the draw evenly, 50 values each.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    {

        //nasumican broj koji odredjuje kojim smerom leti
        int randLeptirSmer = UnityEngine.Random.Range(0,100);


        //animacija je u toku
        zanimacijaUTokuLeptir = true;
        // Resetting the time since the previous flight here is what restarts the wait counted in
        // PuniZanimacijuLeptir.
        timeOfAnimationZanimacijeLeptir = 0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        // The butterfly scale follows the current zoom value when the flight starts.
        scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

        
        //ako je leptir zeleni, postavlja se u pocetnu poziciju i prikazuje tamo
        if (randLeptirSmer  < 50)
        {
            // redniBrojZanimacijeLeptir records which butterfly was chosen, 1 or 2, and the
            // per-direction timer starts again at zero.
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            // The start is at x = 1300 and the end is at x = -1300, on the line y = 0.
            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir;
            trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;
            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0f;

            //prikazi leptira i postavi mu poslednju vrednost pozicije
            zanimacijaLeptir.SetActive(true);
            // The position is set at once, so the butterfly appears at its start point on the same
            // frame.
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,
                                                                   trenutnaPozicijaYZanimacijeLeptir,
                                                                   0f);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
        }
        //ako je leptir plavi, postavlja se u pocetnu poziciju i prikazuje tamo
        if (randLeptirSmer >= 50)
        {
            // The blue butterfly is set up with the same fields, mirrored in x.
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0f;
            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0f;
            trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir;
            trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;
            krajnjaPozicijaXZanimacijeLeptir = 1300f;

            //prikazi leptira i postavi mu poslednju vrednost pozicije
            zanimacijaLeptirBlue.SetActive(true);
            // The blue butterfly is placed at x = -1300 and scaled with the same scaleLeptir.
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,
                                                                   trenutnaPozicijaYZanimacijeLeptir,
                                                                   0f);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }

    
            
    
 }
    /// <summary>
    /// Counts time between butterfly flights. Once vremeNakonKogaSePojavljujeZanimacijaLeptir has
    /// passed, it starts a new flight, and PostaviPocetneVrednostiZaZanimacijuLeptir sets the count
    /// back to zero. This check does not read zanimacijaUTokuLeptir, so a new flight starts when
    /// the interval ends even if one is still underway.
    /// </summary>
    public void PuniZanimacijuLeptir()
    {
        // povecava se proteklo vreme od poslednje zanimacije leptir
        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
        //ako se protekloVreme povecalo dovoljno da se dobije sledeca zanimacija
        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
        {

            //postavlja se pocetna vrednost za sledecu zanimaciju leptira
            PostaviPocetneVrednostiZaZanimacijuLeptir();

            //prikaze se u kretanju
            zanimacijaUTokuLeptir = true;

        }
        


    }

}
