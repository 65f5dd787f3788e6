/*
 * Drives the point, sparkle, score and timer feedback for a level. Every method runs from
 * per-frame calls that read and write fields shared across the partial class. When an item is
 * found, PostaviParametreZaPocetakAnimacijePoena shows that item's point sprite and its first
 * sparkle. AnimirajPoene then slides each active point toward a fixed corner and emits more
 * sparkles along the way; on arrival it adds the item's points to the score and starts the pulse
 * that AnimirajScore plays, while AnimirajZvezdicePoena fades and sinks each sparkle on its own
 * clock. Each visible sprite has a twin in a hidden location, moved in step at a fixed offset;
 * other methods force all animations back to rest, count down the clock and schedule a butterfly
 * flyby.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Starts the point animation for item indexSprite and fires its first sparkle. Setting
    /// animiranjePoena and animiranjeZvezdicaPoen here is what gives the per-frame AnimirajPoene
    /// and AnimirajZvezdicePoena work to do; AnimirajPoene later recomputes its own flag once no
    /// point is moving. Sparkles live in one flat array in which item i owns the block starting at
    /// MAX_BROJ_ZVEZDICA_PO_POENU*i, so slot +0 below is the first sparkle of that item.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int indexSprite)
    {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[indexSprite] = true;
        // Restarting the clock at zero makes the slide in AnimirajPoene begin exactly at the
        // stored position aktuelnaPozicijaXPoen/aktuelnaPozicijaYPoen of this item.
        timeOfAnimationPoeni[indexSprite] = 0.0f;
            
        prikazPoena[indexSprite].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);    
        prikazPoenaSkrivenaLokacija[indexSprite].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);

        // The visible sprite and its hidden twin are switched on together and are moved and hidden
        // together for the whole flight.
        prikazPoena[indexSprite].SetActive(true);
        prikazPoenaSkrivenaLokacija[indexSprite].SetActive(true);
        
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0] = 0.0f;

        // The wait before the next sparkle is drawn between
        // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN and that minimum plus
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, so the drawn wait is never below the minimum.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexSprite] = UnityEngine.Random.Range(0.0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexSprite] = 0.0f;
        // The ordinal restarts at 0 because slot +0 is filled just below; AnimirajPoene increments
        // it before using it, so later sparkles take slots +1, +2 and onward.
        indexRednogBrojaZvezdice[indexSprite] = 0;

        // Size factor lies between 0.3 and 0.6 and is always multiplied by a zoom value before it
        // reaches a transform.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite + 0] = 0.3f+UnityEngine.Random.Range(0.0f,0.3f);

        // The sparkle lands within 20 units left or right of the point and up to 20 units below
        // it, never above: a point at (100, 200) gives x in 80..120 and y in 180..200.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0] = aktuelnaPozicijaXPoen[indexSprite]+UnityEngine.Random.Range(-20.0f,20.0f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0] = aktuelnaPozicijaYPoen[indexSprite]+UnityEngine.Random.Range(-20.0f,0.0f);
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0] = 1.0f;

        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0],1.0f);

        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0].SetActive(true);
        // The twin gets the same placement shifted by +POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x
        // and -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y, the offset every twin in this file uses.
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                                          aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,                  1.0f);

        // Scale is written only for indices below UKUPAN_BROJ_PREDMETA; for any other index the
        // sparkle keeps whatever scale it last had until AnimirajZvezdicePoena rewrites it.
        if(indexSprite<UKUPAN_BROJ_PREDMETA){
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0],
                                                                                                           vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0],
                                                                                                           1.0f);

            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0],
                                                                                                                            vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexSprite+0],
                                                                                                                            1.0f);
        }    
        
    }
    
    /// <summary>
    /// Adds the points of every item whose point flight or either of the two item animations is
    /// still running, so amounts AnimirajPoene has not yet credited on arrival are counted at once.
    /// It neither clears those flags nor refreshes textScore, so each call adds the same amounts
    /// again while the flags stay set;
    /// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti is
    /// the method here that clears them.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for(int indexPrikaza=0;indexPrikaza<UKUPAN_BROJ_PREDMETA;indexPrikaza++){
            if((animacijaUTokuPoeni[indexPrikaza]==true) || (animacija1UToku[indexPrikaza]==true) || (animacija2UToku[indexPrikaza]==true)){
                currentPlayerBrojPoena += brojPoenaPredmeta[indexPrikaza];
            }
        }
    }

    /// <summary>
    /// Advances every active point flight by one frame. Items are walked in two ranges, first those
    /// up to UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and then the rest up to
    /// UKUPAN_BROJ_PREDMETA, with the same steps in each apart from the sparkle scale noted further
    /// down. A point that has run longer than its own vremeAnimiranjaPoena entry is hidden and
    /// credited; otherwise it is moved and may emit a sparkle. animiranjePoena is recomputed at the
    /// end from the per-item flags.
    /// </summary>
    public void AnimirajPoene()
    {
        for(int indexPrikaza=0;indexPrikaza<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;indexPrikaza++){
            
            // A moving point is drawn at sorting order 100 so it passes over the resting ones; at
            // rest each point takes its own index as order, so lower indices draw beneath higher
            // ones.
            if(animacijaUTokuPoeni[indexPrikaza]==true){
                prikazPoena[indexPrikaza].GetComponent<Renderer>().sortingOrder=100;
                prikazPoenaSkrivenaLokacija[indexPrikaza].GetComponent<Renderer>().sortingOrder=100;
            }
            else{
                prikazPoena[indexPrikaza].GetComponent<Renderer>().sortingOrder=indexPrikaza;
                prikazPoenaSkrivenaLokacija[indexPrikaza].GetComponent<Renderer>().sortingOrder=indexPrikaza;
            }

            if(animacijaUTokuPoeni[indexPrikaza]==true)
            {
                // Both clocks advance by the same frame time, the flight clock for position and
                // the emitter clock for spacing sparkles.
                timeOfAnimationPoeni[indexPrikaza] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPrikaza] += Time.deltaTime;

                // The test is strictly greater, so a frame whose time equals the duration still
                // draws the point at the target before the next frame retires it.
                if(timeOfAnimationPoeni[indexPrikaza]>vremeAnimiranjaPoena[indexPrikaza])
                {
                    timeOfAnimationPoeni[indexPrikaza] = 0.0f;
                    // Clearing the flag stops further movement and drops the sprite back to its
                    // resting sorting order on the next call.
                    animacijaUTokuPoeni[indexPrikaza] = false;

                    prikazPoena[indexPrikaza].SetActive(false);
                    prikazPoenaSkrivenaLokacija[indexPrikaza].SetActive(false);

                    // Credit happens only on arrival, once per flight, so the visible score jumps
                    // when the point reaches the corner rather than when the item is found.
                    currentPlayerBrojPoena += brojPoenaPredmeta[indexPrikaza];
                    // The plain number is written first and LokalizujPrikazTextScore is then
                    // handed the same total.
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);

                    if(animiranjeScore==false){//ne zelim da se animiranje ponavlja ako postoji.
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    // Linear slide from the stored start to the fixed target (-647, 534): position
                    // = start + (target - start) * elapsed / duration, where scaleX and scaleY
                    // hold the start. With start x = 153, duration 1 s and 0.5 s elapsed, x = 153
                    // + (-800) * 0.5 = -247.
                    float pocetakX = -647.0f;
                    float scaleX = aktuelnaPozicijaXPoen[indexPrikaza]; 

                    float pocetakY = 534f;
                    float scaleY = aktuelnaPozicijaYPoen[indexPrikaza];

                    float newPozX = scaleX+(pocetakX-scaleX)*(timeOfAnimationPoeni[indexPrikaza]/vremeAnimiranjaPoena[indexPrikaza]);
                    float newPozY = scaleY+(pocetakY-scaleY)*(timeOfAnimationPoeni[indexPrikaza]/vremeAnimiranjaPoena[indexPrikaza]);

                    // Scale is rewritten each frame, so a new vrednostZumiranja or
                    // vrednostZumiranjaSkrivenaLokacija takes effect during the flight.
                    prikazPoena[indexPrikaza].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);                
                    prikazPoena[indexPrikaza].transform.localPosition = new Vector3(newPozX,newPozY,1.0f);

                    prikazPoenaSkrivenaLokacija[indexPrikaza].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);    
                    prikazPoenaSkrivenaLokacija[indexPrikaza].transform.localPosition = new Vector3(newPozX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                    newPozY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);

                    // Sparkle emission runs on its own clock: once the time since the last sparkle
                    // reaches the drawn wait, the clock resets, a new wait is drawn from the same
                    // range as at start, and the next ordinal is taken. At most one sparkle is
                    // emitted per frame per item.
                    if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPrikaza] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPrikaza])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPrikaza] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPrikaza] = UnityEngine.Random.Range(0.0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        
                        indexRednogBrojaZvezdice[indexPrikaza] +=1;

                        // Ordinals above 49 get no sparkle, so one flight spawns at most 50
                        // sparkles in slots +0 to +49; continue only moves on to the next item
                        // because nothing else follows in this loop body.
                        if(indexRednogBrojaZvezdice[indexPrikaza]>49) continue;

                        scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] = 0.3f+UnityEngine.Random.Range(0.0f,0.3f);

                        animacijaUTokuZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] = true;

                        // Later sparkles spawn around the point's current interpolated position
                        // with the same jitter as the first, so the trail follows the flight path.
                        aktuelnaPozicijaXZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] =  newPozX + 
                         UnityEngine.Random.Range(-20.0f,20.0f);

                        aktuelnaPozicijaYZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] =  newPozY + 
                         UnityEngine.Random.Range(-20.0f,0.0f);

                        // Full opacity here is immediately replaced by the fade in
                        // AnimirajZvezdicePoena, which computes alpha from the sparkle's own
                        // timer.
                        ZVEZDICA_POEN_ALPHA[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] = 1.0f;

                        prikazZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].SetActive(true);

                        prikazZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localPosition = 
                        new Vector3(aktuelnaPozicijaXZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    aktuelnaPozicijaYZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    1.0f);

                        prikazZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localScale =
                        new Vector3(vrednostZumiranja*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    vrednostZumiranja*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    1.0f);
                        
                        //skrivena lokacija
                        prikazZvezdicaPoenSkrivenaLokacija[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].SetActive(true);

                        prikazZvezdicaPoenSkrivenaLokacija[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localPosition = 
                        new Vector3(aktuelnaPozicijaXZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                    aktuelnaPozicijaYZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                    1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localScale =
                        new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    1.0f);
                    }
                }
            }
        }

        // The same per-frame steps for the remaining items, from
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
        for(int indexPrikaza=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;indexPrikaza<UKUPAN_BROJ_PREDMETA;indexPrikaza++){
            
            if(animacijaUTokuPoeni[indexPrikaza]==true){
                prikazPoena[indexPrikaza].GetComponent<Renderer>().sortingOrder=100;
                prikazPoenaSkrivenaLokacija[indexPrikaza].GetComponent<Renderer>().sortingOrder=100;
            }
            else{
                prikazPoena[indexPrikaza].GetComponent<Renderer>().sortingOrder=indexPrikaza;
                prikazPoenaSkrivenaLokacija[indexPrikaza].GetComponent<Renderer>().sortingOrder=indexPrikaza;
            }

            if(animacijaUTokuPoeni[indexPrikaza]==true)
            {
                timeOfAnimationPoeni[indexPrikaza] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPrikaza] += Time.deltaTime;

                if(timeOfAnimationPoeni[indexPrikaza]>vremeAnimiranjaPoena[indexPrikaza])
                {
                    timeOfAnimationPoeni[indexPrikaza] = 0.0f;
                    animacijaUTokuPoeni[indexPrikaza] = false;

                    prikazPoena[indexPrikaza].SetActive(false);
                    prikazPoenaSkrivenaLokacija[indexPrikaza].SetActive(false);

                    currentPlayerBrojPoena += brojPoenaPredmeta[indexPrikaza];
                    textScore.text = Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);

                    if(animiranjeScore==false){//ne zelim da se animiranje ponavlja ako postoji.
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    float pocetakX = -647.0f;
                    float scaleX = aktuelnaPozicijaXPoen[indexPrikaza]; 

                    float pocetakY = 534f;
                    float scaleY = aktuelnaPozicijaYPoen[indexPrikaza];

                    float newPozX = scaleX+(pocetakX-scaleX)*(timeOfAnimationPoeni[indexPrikaza]/vremeAnimiranjaPoena[indexPrikaza]);
                    float newPozY = scaleY+(pocetakY-scaleY)*(timeOfAnimationPoeni[indexPrikaza]/vremeAnimiranjaPoena[indexPrikaza]);

                    prikazPoena[indexPrikaza].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);                
                    prikazPoena[indexPrikaza].transform.localPosition = new Vector3(newPozX,newPozY,1.0f);

                    prikazPoenaSkrivenaLokacija[indexPrikaza].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);    
                    prikazPoenaSkrivenaLokacija[indexPrikaza].transform.localPosition = new Vector3(newPozX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                    newPozY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);

                    if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPrikaza] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPrikaza])
                    {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPrikaza] = 0.0f;
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPrikaza] = UnityEngine.Random.Range(0.0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        
                        indexRednogBrojaZvezdice[indexPrikaza] +=1;

                        if(indexRednogBrojaZvezdice[indexPrikaza]>49) continue;

                        scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] = 0.3f+UnityEngine.Random.Range(0.0f,0.3f);

                        animacijaUTokuZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] = true;

                        aktuelnaPozicijaXZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] =  newPozX + 
                         UnityEngine.Random.Range(-20.0f,20.0f);

                        aktuelnaPozicijaYZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] =  newPozY + 
                         UnityEngine.Random.Range(-20.0f,0.0f);

                        ZVEZDICA_POEN_ALPHA[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])] = 1.0f;

                        prikazZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].SetActive(true);

                        prikazZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localPosition = 
                        new Vector3(aktuelnaPozicijaXZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    aktuelnaPozicijaYZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    1.0f);

                        // In this range the spawn scale uses the size factor alone, without
                        // vrednostZumiranja; AnimirajZvezdicePoena rewrites it with
                        // vrednostZumiranja on each frame it animates this sparkle.
                        prikazZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localScale =
                        new Vector3(1.0f*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    1.0f*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    1.0f);
                        
                        //skrivena lokacija
                        prikazZvezdicaPoenSkrivenaLokacija[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].SetActive(true);

                        prikazZvezdicaPoenSkrivenaLokacija[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localPosition = 
                        new Vector3(aktuelnaPozicijaXZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                    aktuelnaPozicijaYZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                                    1.0f);

                        prikazZvezdicaPoenSkrivenaLokacija[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])].transform.localScale =
                        new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[(int)(MAX_BROJ_ZVEZDICA_PO_POENU*indexPrikaza)+(int)(indexRednogBrojaZvezdice[indexPrikaza])],
                                    1.0f);
                    }
                }
            }
        }

        //ako ponovo nema animiranja prekidam animiranje
        animiranjePoena = false;
        // animiranjePoena ends true only if at least one point is still in flight.
        for(int indexPoena=0;indexPoena<UKUPAN_BROJ_PREDMETA;indexPoena++){
            if(animacijaUTokuPoeni[indexPoena]==true){
                animiranjePoena = true;
            }
        }
    }

    /// <summary>
    /// Advances every live sparkle by one frame over all 3000 slots, in two ranges 0..2249 and
    /// 2250..2999 that run identical steps. Each sparkle lives 2 seconds: alpha falls linearly from
    /// 1 to 0 and it sinks 10 units per second below its spawn point. At 0.5 s, for example, alpha
    /// is 0.75 and it sits 5 units lower. Once its time passes 2 s the slot is hidden and freed for
    /// reuse.
    /// </summary>
    public void AnimirajZvezdicePoena()
    {
        for(int indexZvezdice=0;indexZvezdice<2250;indexZvezdice++){
            if(animacijaUTokuZvezdicaPoen[indexZvezdice]==true)
            {
                timeOfAnimationZvezdicaPoen[indexZvezdice] += Time.deltaTime;

                if(timeOfAnimationZvezdicaPoen[indexZvezdice]>2.0f)
                {
                    // Time resets to 0 here because spawning in AnimirajPoene does not reset the
                    // sparkle timer, so a reused slot relies on this to start a fresh 2 s life.
                    timeOfAnimationZvezdicaPoen[indexZvezdice] = 0.0f;
                    animacijaUTokuZvezdicaPoen[indexZvezdice] = false;

                    prikazZvezdicaPoen[indexZvezdice].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].SetActive(false);

                    // Alpha goes back to 1 so the stored value is ready for the next spawn in this
                    // slot.
                    ZVEZDICA_POEN_ALPHA[indexZvezdice] = 1.0f;
                }
                else
                {
                    // Elapsed time is at most 2 in this branch, so alpha stays within 0..1; the
                    // clamp below only guards the boundary.
                    ZVEZDICA_POEN_ALPHA[indexZvezdice] = 1.0f - timeOfAnimationZvezdicaPoen[indexZvezdice]/2.0f;
                    if(ZVEZDICA_POEN_ALPHA[indexZvezdice]<0.0f)
                    {
                        ZVEZDICA_POEN_ALPHA[indexZvezdice] = 0.0f;
                    }

                    // The spawn position is never changed; the drop is recomputed from elapsed
                    // time each frame rather than accumulated, so frame-rate swings do not add
                    // drift.
                    float newPozX = aktuelnaPozicijaXZvezdicaPoen[indexZvezdice];
                    float newPozY = aktuelnaPozicijaYZvezdicaPoen[indexZvezdice] - 10.0f*timeOfAnimationZvezdicaPoen[indexZvezdice];

                    prikazZvezdicaPoen[indexZvezdice].transform.localPosition = new Vector3(newPozX,newPozY,1.0f);    
                    prikazZvezdicaPoen[indexZvezdice].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[indexZvezdice],vrednostZumiranja*scaleZvezdicaPoen[indexZvezdice],1.0f);
                    // Only the alpha varies; the tint stays white on both the sprite and its twin.
                    prikazZvezdicaPoen[indexZvezdice].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA[indexZvezdice]);

                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].transform.localPosition = new Vector3(newPozX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                            newPozY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,    1.0f);    
                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[indexZvezdice],
                                                                                                         vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[indexZvezdice],1.0f);

                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA[indexZvezdice]);  
                }
            }
        }

        for(int indexZvezdice=2250;indexZvezdice<3000;indexZvezdice++){
            if(animacijaUTokuZvezdicaPoen[indexZvezdice]==true)
            {
                timeOfAnimationZvezdicaPoen[indexZvezdice] += Time.deltaTime;

                if(timeOfAnimationZvezdicaPoen[indexZvezdice]>2.0f)
                {
                    timeOfAnimationZvezdicaPoen[indexZvezdice] = 0.0f;
                    animacijaUTokuZvezdicaPoen[indexZvezdice] = false;

                    prikazZvezdicaPoen[indexZvezdice].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].SetActive(false);

                    ZVEZDICA_POEN_ALPHA[indexZvezdice] = 1.0f;
                }
                else
                {
                    ZVEZDICA_POEN_ALPHA[indexZvezdice] = 1.0f - timeOfAnimationZvezdicaPoen[indexZvezdice]/2.0f;
                    if(ZVEZDICA_POEN_ALPHA[indexZvezdice]<0.0f)
                    {
                        ZVEZDICA_POEN_ALPHA[indexZvezdice] = 0.0f;
                    }

                    float newPozX = aktuelnaPozicijaXZvezdicaPoen[indexZvezdice];
                    float newPozY = aktuelnaPozicijaYZvezdicaPoen[indexZvezdice] - 10.0f*timeOfAnimationZvezdicaPoen[indexZvezdice];

                    prikazZvezdicaPoen[indexZvezdice].transform.localPosition = new Vector3(newPozX,newPozY,1.0f);    
                    prikazZvezdicaPoen[indexZvezdice].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[indexZvezdice],vrednostZumiranja*scaleZvezdicaPoen[indexZvezdice],1.0f);
                    prikazZvezdicaPoen[indexZvezdice].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA[indexZvezdice]);

                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].transform.localPosition = new Vector3(newPozX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                                                            newPozY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,    1.0f);    
                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[indexZvezdice],
                                                                                                         vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[indexZvezdice],1.0f);

                    prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,ZVEZDICA_POEN_ALPHA[indexZvezdice]);  
                }
            }
        }

        //ponovo ako nema animacije animiranje se prekida
        animiranjeZvezdicaPoen = false;

        // animiranjeZvezdicaPoen stays true while any of the 3000 slots is still alive.
        for(int indexZvezdice=0;indexZvezdice<3000;indexZvezdice++){
            if(animacijaUTokuZvezdicaPoen[indexZvezdice]==true){
                animiranjeZvezdicaPoen = true;
            }
        }
    }

    /// <summary>
    /// Forces every animation handled here back to rest in one call: both item-found animations and
    /// item scales, all point flights, all 3000 sparkle slots, the per-item sparkle emitters and
    /// the score pulse. Points still in flight are not credited, so DodeliNedodeljenePoene must run
    /// before this if they should count, since it reads the very flags cleared here.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    {
        //nasilno prekidanje prve animacije pronadjenog predmeta *************************
        animiranjeNadjenogPredmeta=false;

        // One shared scale vector returns every item to the base zoom size.
        Vector3 localPredmetScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
        for(int indexPredmet=0;indexPredmet<UKUPAN_BROJ_PREDMETA;indexPredmet++){
            animacija1UToku[indexPredmet] = false;
            animacija2UToku[indexPredmet] = false;
            timeOfAnimation1[indexPredmet]=0.0f;
            timeOfAnimation2[indexPredmet]=0.0f;
            predmeti[indexPredmet].transform.localScale = localPredmetScale;
        }
        //***********************************************************************************
        //nasilno prekidanje animacije poena svih 
        animiranjePoena = false;
            // Point sprites and their twins are left active at base scale rather than hidden, with
            // their clocks at zero.
            for(int indexPoena=0;indexPoena<UKUPAN_BROJ_PREDMETA;indexPoena++){
                animacijaUTokuPoeni[indexPoena] = false;
                timeOfAnimationPoeni[indexPoena] = 0.0f;
                prikazPoena[indexPoena].SetActive(true);
                prikazPoena[indexPoena].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
                prikazPoenaSkrivenaLokacija[indexPoena].SetActive(true);
                prikazPoenaSkrivenaLokacija[indexPoena].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f); 
            }    
        //************************************************************************
        //nasilno prekidane animacije zvezdica poena
        animiranjeZvezdicaPoen = false;
        // Sparkles are likewise left active at the plain zoom scale, without their random size
        // factor.
        for(int indexZvezdice=0;indexZvezdice<3000;indexZvezdice++){
            timeOfAnimationZvezdicaPoen[indexZvezdice] = 0.0f;
            animacijaUTokuZvezdicaPoen[indexZvezdice] = false;
            prikazZvezdicaPoen[indexZvezdice].SetActive(true);
            prikazZvezdicaPoen[indexZvezdice].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);

            prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].SetActive(true);
            prikazZvezdicaPoenSkrivenaLokacija[indexZvezdice].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);     
        }

        // Emitter clocks and ordinals return to zero; a new flight sets a fresh wait in
        // PostaviParametreZaPocetakAnimacijePoena anyway.
        for(int indexPoena=0;indexPoena<UKUPAN_BROJ_PREDMETA;indexPoena++){
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] = 0.0f;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPoena] = 0.0f;
            indexRednogBrojaZvezdice[indexPoena] = 0;
        }
        //************************************************************
        //nasilno prekidanje animacije score
        animiranjeScore = false;
        // The font returns to 40, the same resting size AnimirajScore ends on.
        timeOfAnimationScore = 0.0f;
        for(int indexPoena=0;indexPoena<UKUPAN_BROJ_PREDMETA;indexPoena++){
            animacijaUTokuPoeni[indexPoena] = false;
            timeOfAnimationPoeni[indexPoena] = 0.0f;
            textScore.fontSize = 40;
        }
    }

    /// <summary>
    /// Restarts the score pulse from time zero. AnimirajPoene calls it only while no pulse is
    /// running, so several points arriving close together give one pulse rather than restarting it.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }

    /// <summary>
    /// Plays a 0.5 s pulse on the score text: size = 40 * (1 + 0.5 * sin(3.14 * t / 0.5)), rising
    /// from 40 to a peak near 60 at t = 0.25 and falling back. At t = 0.1 the factor is about 1.29,
    /// which truncates to size 51. Once t passes 0.5 the size is set back to exactly 40 and the
    /// pulse ends.
    /// </summary>
    public void AnimirajScore()
    {
        if(animiranjeScore==true)
        {
            timeOfAnimationScore += Time.deltaTime;

            if(timeOfAnimationScore>0.5f)
            {
                timeOfAnimationScore = 0.0f;
                animiranjeScore = false;

                textScore.fontSize = 40;
            }
            else
            {
                float stepan = 1.0f + 0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f);
                textScore.fontSize = (int)(stepan*40);
            }
        }
    }

    /// <summary>
    /// Updates the level clock once per frame. When currentPlayerTimedRelaxedMode is 1 the label
    /// only shows stringRELAXED and no time is taken. Otherwise the clock freezes once
    /// LevelCompleted() returns true; until then the float remainder drops by the frame time and is
    /// shown as mm:ss after the stringTimeDveTacke prefix.
    /// </summary>
    public void SmanjujVreme()
    {
            if(currentPlayerTimedRelaxedMode==(int)(1))            {
                textTime.text = stringRELAXED;
            }
            else{
                if(LevelCompleted())
                {   
                }
                else
                {
                    currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - Time.deltaTime;
                    // Whole seconds come from truncating the float, so 125.7 s is shown as 125.
                    currentPlayerPreostaloVreme = (int)(currentPlayerFloatPreostaloVreme);

                    // Minutes and seconds are each split into tens and ones digits to keep two
                    // characters: 125 s gives min 2 and sec 5, shown as 02:05. From 100 minutes up
                    // the tens part itself has two digits, so 100 minutes shows as 100.
                    int min = currentPlayerPreostaloVreme/60;
                    int sec = currentPlayerPreostaloVreme%60;
                    
                    int secj = sec%10; int secd = sec/10;
                    int minj = min%10; int mind = min/10;

                    textTime.text = stringTimeDveTacke+Convert.ToString(mind)+Convert.ToString(minj)+":"+Convert.ToString(secd)+Convert.ToString(secj);
                }
            }
    }

    
    /// <summary>
    /// Starts one butterfly flyby and restarts the wait until the next one. A random integer from 0
    /// to 99 picks the colour with even odds: below 50 the green butterfly starts at x = 1300 with
    /// end x = -1300, otherwise the blue one starts at -1300 with end x = 1300, both at y = 0. The
    /// two conditions exclude each other, so exactly one sprite is switched on, and
    /// redniBrojZanimacijeLeptir records which one as 1 or 2.
    /// </summary>
    public void PostaviPocetneVrednostiZaZanimacijuLeptir(){
        int rnd = UnityEngine.Random.Range(0,100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        // The butterfly's size follows the same zoom value as the rest of the scene.
        scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;

        
        if(rnd < 50)
        {
            //greenLeptir
            redniBrojZanimacijeLeptir = 1;
            // The direction-change timer restarts with each flyby so it counts from this start.
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;

            pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;

            // Start and current positions match, so the sprite is first placed at its starting
            // edge.
            trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;

            krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
            krajnjaPozicijaYZanimacijeLeptir = 0.0f;

            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);             
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1.0f);
        }

        if(rnd>=50)
        {
            //blueLeptir
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0.0f;
            
            pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
            pocetnaPozicijaYZanimacijeLeptir = 0.0f;
            
            trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
            trenutnaPozicijaYZanimacijeLeptir = 0.0f;
            
            krajnjaPozicijaXZanimacijeLeptir = 1300.0f;

            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0.0f);                 
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1.0f);
        }        
    }

    /// <summary>
    /// Counts time since the last flyby and starts a new one once
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir is reached. The setup call zeroes the counter, so
    /// flybys repeat at that interval for as long as this keeps being called each frame.
    /// </summary>
    public void PuniZanimacijuLeptir(){
        protekloVremeOdPrethodneZanimacijeLeptir = protekloVremeOdPrethodneZanimacijeLeptir +  Time.deltaTime;

        if(protekloVremeOdPrethodneZanimacijeLeptir>=vremeNakonKogaSePojavljujeZanimacijaLeptir)
        {
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    }
}
