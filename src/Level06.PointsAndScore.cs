/*
 * Runs the per-frame animation for points earned by finding items, the small trail stars they
 * drop, the score text pulse, the countdown display and a butterfly that crosses the screen.
 * Starting a points display sets per-item flags and timers. AnimirajPoene then moves each active
 * display in a straight line to a fixed corner point and adds the item's points to the score when
 * the flight ends, which in turn starts the score pulse. While it flies it drops stars into a
 * shared pool that AnimirajZvezdicePoena fades and lowers until each expires. Every visible object
 * has a twin in the hidden location, moved in step with a fixed offset.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    /// <summary>
    /// Starts the points flight for item i and drops its first trail star into slot
    /// MAX_BROJ_ZVEZDICA_PO_POENU*i, the first slot of that item's block in the star arrays. It
    /// also raises the two global flags so that AnimirajPoene and AnimirajZvezdicePoena have work
    /// to do on the next frame.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i) {

            animiranjePoena = true;
            animiranjeZvezdicaPoen = true;
            animacijaUTokuPoeni[i] = true;
            timeOfAnimationPoeni[i] = 0f;
            prikazPoena[i].transform.localScale= new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale= new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazPoena[i].SetActive(true);	
            prikazPoenaSkrivenaLokacija[i].SetActive(true);

            // Only star slot 0 of the item's block is started here. AnimirajPoene fills the later
            // slots of the same block one by one while the flight lasts.
            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = true;
            timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0f;
            // The wait before the next star is random, from
            // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN up to that value plus
            // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, so stars fall at uneven intervals.
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
            indexRednogBrojaZvezdice[i]=0;
            // The star's size factor falls between 0.3 and 0.6. It is later multiplied by the zoom
            // value of the visible or hidden view.
            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=0.3f + UnityEngine.Random.Range(0f,0.3f);
            // The star lands within 20 units left or right of the points display, and the Y offset
            // (-20 to 0) only ever places it level with the display or below it.
            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f,20f);
            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i]=aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f,0f);
            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i]=1f;	
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
            // The hidden twin copies the visible star's position, shifted right by
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The same mapping is used everywhere in this
            // file, so the two views stay aligned.
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);


            // The star's scale is set here only when i is below UKUPAN_BROJ_PREDMETA. Otherwise it
            // keeps whatever scale it had until AnimirajZvezdicePoena resizes it on its next pass.
            if (i < UKUPAN_BROJ_PREDMETA) {

            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1f);

            }
    }

    /// <summary>
    /// Credits at once the points of every item that still has its points flight or either of its
    /// found-item animations running. It does not clear those flags. If AnimirajPoene ran
    /// afterwards, it would credit the same items again when their flights end, so the flags have
    /// to be cleared, for example by
    /// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti. The
    /// text display is not refreshed here.
    /// </summary>
    public void DodeliNedodeljenePoene() {

        for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
           
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i]) {

                currentPlayerBrojPoena += brojPoenaPredmeta[i];

            }
      
        }
    }
    

    /// <summary>
    /// Per-frame step for all points displays. The items are split into two ranges, those in the
    /// main picture and the rest up to UKUPAN_BROJ_PREDMETA, and both ranges run the same logic. At
    /// the end the method recomputes animiranjePoena from the per-item flags.
    /// </summary>
    public void AnimirajPoene() {


    for (int nizPoena=0; nizPoena < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; nizPoena++) {

              // Displays in flight get sorting order 100, so they draw over idle displays, whose
              // order equals their index.
              if (animacijaUTokuPoeni[nizPoena]) {
                //prvo idu oni koji se animiraju, sortingOrder=100
                prikazPoena[nizPoena].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[nizPoena].GetComponent<Renderer>().sortingOrder = 100;

              }

              else {

                prikazPoena[nizPoena].GetComponent<Renderer>().sortingOrder = nizPoena;
                prikazPoenaSkrivenaLokacija[nizPoena].GetComponent<Renderer>().sortingOrder = nizPoena;

              }

              if (animacijaUTokuPoeni[nizPoena]) {

                // The flight clock and the star-drop clock advance together, by the frame time,
                // for as long as the flight runs.
                timeOfAnimationPoeni[nizPoena] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[nizPoena] += Time.deltaTime;

                // Once the clock passes the item's duration, the flight ends. Because the clock is
                // already above zero by then, a duration of zero ends the flight on its first
                // frame, before the division in the else branch is ever reached.
                if (timeOfAnimationPoeni[nizPoena] > vremeAnimiranjaPoena[nizPoena]) {

                    timeOfAnimationPoeni[nizPoena] = 0f;
                    animacijaUTokuPoeni[nizPoena] = false;
                    prikazPoena[nizPoena].SetActive(false);
                    prikazPoenaSkrivenaLokacija[nizPoena].SetActive(false);
                    // The item's points are credited only here, when the flight ends, so the score
                    // changes as the display reaches the corner and not when the item is found.
                    currentPlayerBrojPoena += brojPoenaPredmeta[nizPoena];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    
                    // The score pulse is started only if it is not already running, so a flight
                    // that ends during a pulse does not restart that pulse.
                    if (animiranjeScore == false) {

                      PostaviParametreZaPocetakAnimacijeScore();  

                    }

                  }

                else {
       
                    // The position moves linearly from the item's start point to the fixed point
                    // (-647, 534) as the time fraction grows. For example, a start X of 353 at
                    // half the duration gives 353 + (-647 - 353) * 0.5 = -147.
                    float krajnjaPozicijaX = -647f;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[nizPoena];
                    float krajnjaPozicijaY = 534f;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[nizPoena];

                    float trenutnaPozicijaX;
                    float trenutnaPozicijaY;

                    //y = kx + n
                    trenutnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX)*(timeOfAnimationPoeni[nizPoena]/vremeAnimiranjaPoena[nizPoena]);
                    
                    //y=kx+n
                    trenutnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY)*(timeOfAnimationPoeni[nizPoena]/vremeAnimiranjaPoena[nizPoena]);
                  
                    prikazPoena[nizPoena].transform.localScale= new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);     
                    prikazPoena[nizPoena].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY, 1f);  

                    prikazPoenaSkrivenaLokacija[nizPoena].transform.localScale= new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);     
                    prikazPoenaSkrivenaLokacija[nizPoena].transform.localPosition = new Vector3(trenutnaPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);  


                    // A new star is due once the time since the last drop reaches the random wait.
                    // The clock is then cleared and a fresh wait is drawn from the same range as
                    // in PostaviParametreZaPocetakAnimacijePoena.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[nizPoena] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[nizPoena]) {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[nizPoena] = 0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[nizPoena] = UnityEngine.Random.Range(0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                            // The counter is raised before the bound check. Slot 0 was used at the
                            // start, so stars dropped here use slots 1 to 49 of the item's block.
                            indexRednogBrojaZvezdice[nizPoena]++;

                           
                            // After the 49th slot no more stars are dropped for this flight. The
                            // counter keeps growing, but nothing is written to the star arrays.
                            if (indexRednogBrojaZvezdice[nizPoena] > 49) {

                                //da ne izadje van opsega niza...   
                            }

                            else {

                            // The slot is the item's block start plus the counter. For item 2 with
                            // the counter at 3, that is 2*MAX_BROJ_ZVEZDICA_PO_POENU + 3. The star
                            // starts at the display's current interpolated position, not at its
                            // start point.
                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]=0.3f + UnityEngine.Random.Range(0f,0.3f);
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]] = true;
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]= trenutnaPozicijaX + UnityEngine.Random.Range(-20f,20f);
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]= trenutnaPozicijaY + UnityEngine.Random.Range(-20f,0f);
                            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]=1f;
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].SetActive(true);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], 1f);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], 1f);

                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].SetActive(true);
                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                              aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], 1f);

                            }
                    }
        
                }       
              }      
            }

        // Items outside the main picture, up to UKUPAN_BROJ_PREDMETA, go through the same flight,
        // scoring and star-drop steps as the loop above.
        for (int nizPoena=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; nizPoena < UKUPAN_BROJ_PREDMETA; nizPoena++) {

              if (animacijaUTokuPoeni[nizPoena]) {
                //prvo idu oni koji se animiraju, sortingOrder=100
                prikazPoena[nizPoena].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[nizPoena].GetComponent<Renderer>().sortingOrder = 100;

              }

              else {

                prikazPoena[nizPoena].GetComponent<Renderer>().sortingOrder = nizPoena;
                prikazPoenaSkrivenaLokacija[nizPoena].GetComponent<Renderer>().sortingOrder = nizPoena;

              }

              if (animacijaUTokuPoeni[nizPoena]) {

                timeOfAnimationPoeni[nizPoena] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[nizPoena] += Time.deltaTime;

                if (timeOfAnimationPoeni[nizPoena] > vremeAnimiranjaPoena[nizPoena]) {

                    timeOfAnimationPoeni[nizPoena] = 0f;
                    animacijaUTokuPoeni[nizPoena] = false;
                    prikazPoena[nizPoena].SetActive(false);
                    prikazPoenaSkrivenaLokacija[nizPoena].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[nizPoena];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    
                    if (animiranjeScore == false) {

                      PostaviParametreZaPocetakAnimacijeScore();  

                    }

                  }

                else {
       
                    float krajnjaPozicijaX = -647f;
                    float pocetnaPozicijaX = aktuelnaPozicijaXPoen[nizPoena];
                    float krajnjaPozicijaY = 534f;
                    float pocetnaPozicijaY = aktuelnaPozicijaYPoen[nizPoena];

                    float trenutnaPozicijaX;
                    float trenutnaPozicijaY;

                    //y = kx + n
                    trenutnaPozicijaX = pocetnaPozicijaX + (krajnjaPozicijaX - pocetnaPozicijaX)*(timeOfAnimationPoeni[nizPoena]/vremeAnimiranjaPoena[nizPoena]);
                    
                    //y=kx+n
                    trenutnaPozicijaY = pocetnaPozicijaY + (krajnjaPozicijaY - pocetnaPozicijaY)*(timeOfAnimationPoeni[nizPoena]/vremeAnimiranjaPoena[nizPoena]);
                  
                    prikazPoena[nizPoena].transform.localScale= new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);     
                    prikazPoena[nizPoena].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY, 1f);  

                    prikazPoenaSkrivenaLokacija[nizPoena].transform.localScale= new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);     
                    prikazPoenaSkrivenaLokacija[nizPoena].transform.localPosition = new Vector3(trenutnaPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);  


                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[nizPoena] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[nizPoena]) {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[nizPoena] = 0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[nizPoena] = UnityEngine.Random.Range(0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                            indexRednogBrojaZvezdice[nizPoena]++;

                           
                            if (indexRednogBrojaZvezdice[nizPoena] > 49) {

                                //da ne izadje van opsega niza...   
                            }

                            else {

                            scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]=0.3f + UnityEngine.Random.Range(0f,0.3f);
                            animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]] = true;
                            aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]= trenutnaPozicijaX + UnityEngine.Random.Range(-20f,20f);
                            aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]= trenutnaPozicijaY + UnityEngine.Random.Range(-20f,0f);
                            ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]]=1f;
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].SetActive(true);
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], 1f);
                            // In this range the visible star's first scale uses the random factor
                            // alone. While the star is active, AnimirajZvezdicePoena rescales it
                            // by vrednostZumiranja on each pass.
                            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localScale = new Vector3(1f*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], 1f*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], 1f);
                            
                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].SetActive(true);
                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]] +POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                              aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
                            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*nizPoena+indexRednogBrojaZvezdice[nizPoena]], 1f);

                            }

                    }
        
                }       
              }      
            }

           // The global flag is cleared and then set again if any item is still in flight. Items
           // whose flights ended this frame therefore no longer keep it raised.
           animiranjePoena = false;

           for (int i =0; i < UKUPAN_BROJ_PREDMETA; i++) {

              if (animacijaUTokuPoeni[i])  {


                animiranjePoena = true;
              }

           }
    }

 
    /// <summary>
    /// Per-frame step for the trail star pool. Each active star lives for two seconds. During that
    /// time it fades linearly from opaque to clear and sinks 10 units per second from where it was
    /// dropped. When it expires it is hidden and its alpha is reset for reuse.
    /// </summary>
    public void AnimirajZvezdicePoena() {

        // The pool is walked in two index ranges, 0 to 2249 and 2250 to 2999, and both ranges run
        // the same body.
        for (int i=0; i < 2250; i++) {

            if (animacijaUTokuZvezdicaPoen[i]) {

                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                // When a star's time passes 2 seconds, the star is hidden in both views and its
                // clock is cleared, so the slot can be started again later.
                if (timeOfAnimationZvezdicaPoen[i] > 2f) {

                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i]=1f;
                }

                else {
                   
                   // Alpha falls by half per second. At 0.5 s it is 0.75, and at 1.5 s it is 0.25.
                   // The clamp only matters if the time could exceed 2, which this branch does not
                   // reach.
                   ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i]/2f; 
 
                   if (ZVEZDICA_POEN_ALPHA[i] < 0f) {
                        
                        ZVEZDICA_POEN_ALPHA[i] = 0f;
                   }
                  
                    //y  = n+kt
                    float trenutnaPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    // The star sinks from its drop point. At 1.5 s a star dropped at Y = 100 sits
                    // at Y = 85, while X stays fixed.
                    float trenutnaPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];    //10f je koef. x u y=n+kx
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY , 1f);     
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1f);  
                    // Renderer.material gives each renderer its own material instance, so changing
                    // this colour fades only this star and not others sharing the same material.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color=new Color(1,1,1,ZVEZDICA_POEN_ALPHA[i]); 

                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(trenutnaPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);     
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1f);  
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color=new Color(1,1,1,ZVEZDICA_POEN_ALPHA[i]); 


                }
            }
        }

        // Same lifetime, fade and sink as the first range, applied to the rest of the pool up to
        // 3000.
        for (int i=2250; i < 3000; i++) {

            if (animacijaUTokuZvezdicaPoen[i]) {

                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

                if (timeOfAnimationZvezdicaPoen[i] > 2f) {

                    timeOfAnimationZvezdicaPoen[i] = 0f;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    ZVEZDICA_POEN_ALPHA[i]=1f;
                }

                else {
                   
                   ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i]/2f; 
 
                   if (ZVEZDICA_POEN_ALPHA[i] < 0f) {
                        
                        ZVEZDICA_POEN_ALPHA[i] = 0f;
                   }
                  
                    // y = n + kx
                    float trenutnaPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
                    float trenutnaPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];    //10f je koef. x u y=n+kx
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(trenutnaPozicijaX, trenutnaPozicijaY , 1f);     
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1f);  
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color=new Color(1,1,1,ZVEZDICA_POEN_ALPHA[i]); 

                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(trenutnaPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);     
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1f);  
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color=new Color(1,1,1,ZVEZDICA_POEN_ALPHA[i]); 


                }
            }
        }



           // The global star flag stays raised only while at least one star in the pool is still
           // alive.
           animiranjeZvezdicaPoen = false;

           for (int i =0; i < 3000; i++) {

              if (animacijaUTokuZvezdicaPoen[i])  {


                animiranjeZvezdicaPoen = true;
              }

           }
    }


  /// <summary>
  /// Abruptly stops every found-item animation, points flight, trail star and score pulse, and puts
  /// their timers and scales back to the starting values. No points are credited here, so calling
  /// DodeliNedodeljenePoene first keeps pending points from being lost.
  /// </summary>
  public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {

        animiranjeNadjenogPredmeta = false;

        for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {
          
          animacija1UToku[i] = false;
          animacija2UToku[i] = false;
          timeOfAnimation1[i] = 0f;
          timeOfAnimation2[i] = 0f;
          // Each item is returned to the plain zoom scale, which undoes any mid-animation scaling
          // left by the interrupted found-item animations.
          predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }

        animiranjePoena = false;

        for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {

          animacijaUTokuPoeni[i] = false;
          timeOfAnimationPoeni[i] = 0f;

          // Displays are switched on rather than hidden. They stay where their last frame left
          // them, at the plain zoom scale.
          prikazPoena[i].SetActive(true);
          prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
          prikazPoenaSkrivenaLokacija[i].SetActive(true);
          prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);  
        }

        animiranjeZvezdicaPoen = false;

        // All 3000 star slots are stopped and switched on at plain zoom scale. Their stored alpha
        // and material colour are not touched here.
        for (int i=0; i < 3000; i++) {

          timeOfAnimationZvezdicaPoen[i] = 0f;
          animacijaUTokuZvezdicaPoen[i] = false;

          prikazZvezdicaPoen[i].SetActive(true);
          prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);  
          prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
          prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);  
        }

        // The drop clocks, waits and slot counters are cleared, so the next flight starts its star
        // block from slot 0 again.
        for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {

          timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
          timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
          indexRednogBrojaZvezdice[i] = 0;
        }

        // The score pulse is stopped and its clock cleared. The loop below puts the font back to
        // the base size 40.
        animiranjeScore = false;
        timeOfAnimationScore = 0f;
        
        // The points flags and clocks are cleared a second time here, together with the font
        // reset.
        for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {

          animacijaUTokuPoeni[i] = false;
          timeOfAnimationPoeni[i]=0f;
          textScore.fontSize = 40;
        }

  }


     /// <summary>
     /// Restarts the score pulse from time zero even if one is already running. AnimirajPoene
     /// avoids this by calling it only when animiranjeScore is false.
     /// </summary>
     public void PostaviParametreZaPocetakAnimacijeScore() {

            animiranjeScore = true;
            timeOfAnimationScore = 0f; 
    }

    /// <summary>
    /// Per-frame step for the score pulse. Over half a second the font grows from 40 to 60 and back
    /// along a half sine wave, then it is set to exactly 40.
    /// </summary>
    public void AnimirajScore() {

        if (animiranjeScore) {

               timeOfAnimationScore += Time.deltaTime;

                // After 0.5 s the pulse ends and the size is forced to 40, which removes any
                // rounding left by the last frame.
                if (timeOfAnimationScore > 0.5f) {

                    timeOfAnimationScore = 0f;
                    animiranjeScore = false;
                    textScore.fontSize = 40;

                  }

                else {

                    // The factor follows half a sine period. At 0.25 s it is 1 + 0.5 * sin(1.57) ≈
                    // 1.5, giving size 60. At 0.1 s it is about 1.29, and the int cast truncates
                    // 51.7 to 51.
                    float promenaVelicineSlova = (1f + 0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f));
                    // The factor scales the base size 40, the size the reset at the end
                    // returns to.
                    textScore.fontSize = (int)(promenaVelicineSlova*40);
                  
                }
            }
  
    }


      /// <summary>
      /// Per-frame update of the time display. In relaxed mode it shows a fixed text. Otherwise it
      /// counts the remaining time down until LevelCompleted reports true, after which the display
      /// keeps its last value.
      /// </summary>
      public void SmanjujVreme() {

          // Relaxed mode is the value 1. The remaining time is neither reduced nor shown in that
          // mode.
          if (currentPlayerTimedRelaxedMode == 1) {

            textTime.text = stringRELAXED;
          }

          else {

            if (!LevelCompleted()) {

                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // The exact time is kept in the float. The int copy drops the fraction, so 4.9 s
                // shows as 4, and the text only changes when a whole second is crossed.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
               
                // The whole seconds are split by 60 into minutes and seconds, two digits each,
                // for example 125 gives 2 and 5, shown as 02:05 after the prefix.
                int sekundi = currentPlayerPreostaloVreme / 60;
                int milisekundi = currentPlayerPreostaloVreme % 60;
                int milisekundiDrugaCifra = milisekundi % 10;
                int milisekundiPrvaCifra = milisekundi / 10;
                int sekundiDrugaCifra = sekundi % 10;
                int sekundiPrvaCifra = sekundi / 10;

                // Each of the two fields is written as two single digits, so values under ten get
                // a leading zero.
                textTime.text = stringTimeDveTacke + Convert.ToString(sekundiPrvaCifra) + Convert.ToString(sekundiDrugaCifra) + ":" + 
                  Convert.ToString(milisekundiPrvaCifra) + Convert.ToString(milisekundiDrugaCifra);
            }
           }
    }


    /// <summary>
    /// Starts one butterfly flight at a random direction. Every start clears the flight clock and
    /// the time since the previous flight, and sets the scale from SCALE_NORMAL_LEPTIR times the
    /// current zoom.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir() {

        // The integer form of Random.Range excludes its upper bound, so the value is 0 to 99. The
        // two checks below are complementary, so exactly one branch runs.
        int randomVrednostIzmeduOdJedanSto = UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;


        // The choice between the two butterflies compares against 50, so each direction has
        // an even chance.
        if (randomVrednostIzmeduOdJedanSto < 50) {

            // Flight 1 uses zanimacijaLeptir and goes from X = 1300 to X = -1300 at Y = 0.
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

        if (randomVrednostIzmeduOdJedanSto >= 50) {

            // Flight 2 uses zanimacijaLeptirBlue and goes the other way, from X = -1300 to X =
            // 1300, starting at Y = 0.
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
    /// Counts time since the last butterfly and starts a new one once
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir has passed. It does not check whether a flight is
    /// already under way.
    /// </summary>
    public void PuniZanimacijuLeptir() {

      protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;

      // PostaviPocetneVrednostiZaZanimacijuLeptir clears this clock to zero, so the wait starts
      // over from each new flight.
      if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {

        PostaviPocetneVrednostiZaZanimacijuLeptir();
        zanimacijaUTokuLeptir = true;
      }
  }

}
