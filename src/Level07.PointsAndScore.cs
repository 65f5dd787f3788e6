/*
 * Runs the points-and-score visuals for Level07 and keeps the player's score and countdown text
 * current. When an item's points are triggered, a points label flies in a straight line to a fixed
 * spot and drops fading stars behind it; on arrival the item's points go into
 * currentPlayerBrojPoena and the score text pulses. Every visible object has a twin in the hidden
 * location, placed at the same spot shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and by
 * -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y. PostaviParametreZaPocetakAnimacijePoena starts a
 * flight, and each call to AnimirajPoene, AnimirajZvezdicePoena and AnimirajScore advances its
 * part by Time.deltaTime and refreshes its busy flag. Interrupted runs are settled with
 * DodeliNedodeljenePoene and reset with the long reset method; the countdown and the butterfly run
 * also live here.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Level07 : MonoBehaviour {

    /// <summary>
    /// Starts the flight for item i and launches its first star. Item i owns a block of star slots
    /// that starts at MAX_BROJ_ZVEZDICA_PO_POENU * i, so item 2's first star sits at 2 *
    /// MAX_BROJ_ZVEZDICA_PO_POENU; this method fills offset 0 and AnimirajPoene fills the later
    /// offsets. Setting both global busy flags is what makes AnimirajPoene and
    /// AnimirajZvezdicePoena treat this item as live.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int i) {
        animiranjePoena = true;
        animiranjeZvezdicaPoen = true;
        animacijaUTokuPoeni[i] = true;
        timeOfAnimationPoeni[i] = 0;
        // The label and its hidden twin get the current zoom scale before they are shown.
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        prikazPoena[i].SetActive(true);
        prikazPoenaSkrivenaLokacija[i].SetActive(true);

        //aktivacija prve zvezdice od n po redu za svaki poen za svaki predmet
        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = true;
        timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 0;
        // The wait before the next star is random:
        // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus a draw from zero up to
        // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN. AnimirajPoene compares the elapsed time
        // against this value.
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        // The index is 0 because slot 0 holds this star. AnimirajPoene increments it before it
        // spawns, so the next star goes into offset 1.
        indexRednogBrojaZvezdice[i] = 0;
        // The size factor lies between 0.3 and 0.6. It is multiplied by the zoom value when the
        // scale is applied.
        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 0.3f + Random.Range(0, 0.3f);
        // The jitter is up to 20 units either side in x. In y it only goes from 0 to 20 lower, so
        // stars start at or below the label.
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaXPoen[i] + Random.Range(-20f, 20f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = aktuelnaPozicijaYPoen[i] + Random.Range(-20f, 0f);

        // Stars start fully opaque. AnimirajZvezdicePoena fades them from here.
        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] = 1;
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].SetActive(true);
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1f);
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].SetActive(true);
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localPosition = new Vector3((aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1f);
        // The scale is set only when i is a real item index. Otherwise the star keeps whatever
        // scale it had until AnimirajZvezdicePoena rescales it.
        if (i < UKUPAN_BROJ_PREDMETA) {
            prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1f);
            prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + 0], 1f);
        }
    }

    /// <summary>
    /// Adds the points of every item that is still in any of its three animations (found-item
    /// animation 1 or 2, or the points flight). This way an interrupted run does not lose points
    /// that would only have been added on arrival. An item with several flags set is still counted
    /// once. Items whose flight already ended were paid on arrival and have no flag, so they are
    /// not paid again. The flags are left as they are.
    /// </summary>
    public void DodeliNedodeljenePoene() {
        //---dodela svih poena igracu u slucaju prekidanja animacije dodeljivanja poena
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if ((animacijaUTokuPoeni[i] == true) || (animacija1UToku[i] == true) || (animacija2UToku[i] == true)) {//ako predmet poseduje ikoju animaciju od n animacija
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }

    /// <summary>
    /// Advances every points flight by one step. The two loops do the same work: the first covers
    /// items in the main picture and the second covers the rest. The only difference is the scale
    /// the second loop gives a newly spawned main star.
    /// </summary>
    public void AnimirajPoene() {
        //prve n pozadina dolaze ispod svih ostalih (predmeta i zameni pozadine) da bi poeni (+n 500, +n 1000) bili iznad svih ostalih elemenata na ekranu
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            if (animacijaUTokuPoeni[i]) {
                // While a label flies it sorts at 100, above the other elements. At rest it falls
                // back to its own index i.
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacijaUTokuPoeni[i]) {
                // The flight timer and the time since the last star advance together. They are
                // reset separately.
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                // Arrival happens once the timer is strictly past vremeAnimiranjaPoena[i]. The
                // label is hidden, the points are added, the score text is rewritten and
                // localized, and the pulse starts only if none is running, so a second arrival
                // during a pulse does not restart it.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i]) {
                    timeOfAnimationPoeni[i] = 0;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    if (!animiranjeScore) {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else {
                    // The target is fixed at x = -647, y = 534 in local coordinates for every
                    // item, whatever its start.
                    float x_to = 700 - 1347;
                    float x_from = aktuelnaPozicijaXPoen[i] /* x0 */;
                    float y_to = 800 - 266;
                    float y_from = aktuelnaPozicijaYPoen[i];
                    // This is linear interpolation with the fraction t / T. For example, with a
                    // start of (100, 0), T = 1 and t = 0.5, x = 100 + (-747) * 0.5 = -273.5 and y
                    // = 0 + 534 * 0.5 = 267. The arrival frame skips this, so the label never has
                    // to land exactly on the target.
                    float current_a2_x = x_from + (x_to - x_from) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float current_a2_y = y_from + (y_to - y_from) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(current_a2_x, current_a2_y, 1f);//800 - 266
                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3((current_a2_x + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (current_a2_y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1f);

                    // A star is dropped once the time since the last one reaches the drawn pause.
                    // Each star appears at the label's current position, which leaves a trail
                    // along the path.
                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]) {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
                        //velicine se stochki biraju od n po objektu animacije n
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        // The index is incremented before the cap test, so the test sees the slot
                        // about to be used.
                        indexRednogBrojaZvezdice[i]++;

                        // At most 50 stars per flight, in offsets 0 to 49. After that the index
                        // keeps rising with every pause but no star is spawned; continue only ends
                        // this item's pass. The cap of 49 is written out here and does not come
                        // from MAX_BROJ_ZVEZDICA_PO_POENU.
                        if (indexRednogBrojaZvezdice[i] > 49) {
                            continue; //preskoci izvrsavanje until petlje dolje ako je prekoracen max broj ispustenih zvezdica (npr max 50 svz)
                        }

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        // The same jitter as the first star, now applied around the interpolated
                        // position.
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = current_a2_x + Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = current_a2_y + Random.Range(-20f, 0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3((aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU),
                                                                                                                                                                (aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                    }
                }
            }
        }
        // Same steps as the first loop, for the items outside the main picture.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (animacijaUTokuPoeni[i]) {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
                prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacijaUTokuPoeni[i]) {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i]) {
                    timeOfAnimationPoeni[i] = 0;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    prikazPoenaSkrivenaLokacija[i].SetActive(false);
                    currentPlayerBrojPoena += brojPoenaPredmeta[i];
                    //ocisti i dodaj scor
                    textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
                    LokalizujPrikazTextScore(currentPlayerBrojPoena);
                    if (!animiranjeScore) {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else {
                    float x_to = 700 - 1347;
                    float x_from = aktuelnaPozicijaXPoen[i] /* x0 */;
                    float y_to = 800 - 266;
                    float y_from = aktuelnaPozicijaYPoen[i];
                    float current_a2_x = x_from + (x_to - x_from) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    float current_a2_y = y_from + (y_to - y_from) * (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    prikazPoena[i].transform.localPosition = new Vector3(current_a2_x, current_a2_y, 1f);//800 - 266
                    prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
                    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3((current_a2_x + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (current_a2_y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1f);

                    if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]) {
                        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
                        //velicine se stochki biraju od n po objektu animacije n
                        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
                        indexRednogBrojaZvezdice[i]++;

                        if (indexRednogBrojaZvezdice[i] > 49) {
                            continue; //preskoci izvrsavanje until petlje dolje ako je prekoracen max broj ispustenih zvezdica (npr max 50 svz)
                        }

                        scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0, 0.3f);
                        animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = current_a2_x + Random.Range(-20f, 20f);
                        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = current_a2_y + Random.Range(-20f, 0f);
                        ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1;
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        // On its spawn frame this star's main scale uses the raw size factor
                        // without vrednostZumiranja. AnimirajZvezdicePoena applies the zoom factor
                        // on each update while the star is alive.
                        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1 * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1 * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3((aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU),
                                                                                                                                                                (aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1f);
                        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                    }
                }
            }
        }
        // The busy flag is rebuilt from all items after both loops. It stays true while any flight
        // is unfinished.
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            if (animacijaUTokuPoeni[i] == true) {
                animiranjePoena = true;
            }
        }
    }

    /// <summary>
    /// Ages and fades every active star, then refreshes animiranjeZvezdicaPoen. The two loops have
    /// identical bodies and together cover slots 0 to 2999.
    /// </summary>
    public void AnimirajZvezdicePoena() {
        for (int i = 0; i < 2250; i++) {
            if (animacijaUTokuZvezdicaPoen[i]) {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                // A star lives just over 2 seconds. Then it is hidden with its twin, and its slot
                // is freed for reuse by clearing the flag.
                if (timeOfAnimationZvezdicaPoen[i] > 2.0f) {
                    timeOfAnimationZvezdicaPoen[i] = 0;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    //resetuj alpha parametre zvezdica poena
                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else {
                    // Alpha falls linearly from 1 to 0 over the 2 seconds. For example, at t = 0.5
                    // alpha is 0.75. The clamp keeps it from going negative.
                    ZVEZDICA_POEN_ALPHA[i] = 1 - (timeOfAnimationZvezdicaPoen[i]) / 2.0f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0) {
                        ZVEZDICA_POEN_ALPHA[i] = 0;
                    }
                    float x_to = aktuelnaPozicijaXZvezdicaPoen[i];
                    // A star keeps its x and sinks 10 units per second from its spawn point, so at
                    // t = 0.5 it is 5 units lower.
                    float y_to = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(x_to, y_to, 1f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                    // The alpha goes in through the material colour, which stays white, so only
                    // opacity changes. The twin gets the same alpha.
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3((x_to + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (y_to - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
                }
            }
        }
        for (int i = 2250; i < 3000; i++) {
            if (animacijaUTokuZvezdicaPoen[i]) {
                timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
                if (timeOfAnimationZvezdicaPoen[i] > 2.0f) {
                    timeOfAnimationZvezdicaPoen[i] = 0;
                    animacijaUTokuZvezdicaPoen[i] = false;
                    prikazZvezdicaPoen[i].SetActive(false);
                    prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
                    //resetuj alpha parametre zvezdica poena
                    ZVEZDICA_POEN_ALPHA[i] = 1f;
                }
                else {
                    ZVEZDICA_POEN_ALPHA[i] = 1 - (timeOfAnimationZvezdicaPoen[i]) / 2.0f;
                    if (ZVEZDICA_POEN_ALPHA[i] < 0) {
                        ZVEZDICA_POEN_ALPHA[i] = 0;
                    }
                    float x_to = aktuelnaPozicijaXZvezdicaPoen[i];
                    float y_to = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
                    prikazZvezdicaPoen[i].transform.localPosition = new Vector3(x_to, y_to, 1f);
                    prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                    prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3((x_to + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (y_to - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1f);
                    prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                }
            }
        }
        // Rebuilt from all 3000 slots. It stays true while any star is alive.
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++) {
            if (animacijaUTokuZvezdicaPoen[i] == true) {
                animiranjeZvezdicaPoen = true;
            }
        }
    }

    /// <summary>
    /// Stops every found-item, points, star and score animation at once and zeroes their timers.
    /// Zoom scales are restored on items, labels and stars.
    /// </summary>
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {
        //zaustaviti sve animacije predmeta, poena, zvezdica poena i score-a, vremena animacija postaviti na 0 i vratiti vrednosti zumiranja
        animiranjeNadjenogPredmeta = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;
            // Items return to the plain zoom scale.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        animiranjePoena = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
            // Labels and their twins are left active at the zoom scale, not hidden.
            prikazPoena[i].SetActive(true);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoenaSkrivenaLokacija[i].SetActive(true);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < 3000; i++) {
            timeOfAnimationZvezdicaPoen[i] = 0;
            animacijaUTokuZvezdicaPoen[i] = false;
            // Every star slot is left active at the plain zoom scale, without its random size
            // factor. Alpha is not touched here.
            prikazZvezdicaPoen[i].SetActive(true);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Star emission state for each item is cleared. A new flight draws a fresh pause in
            // PostaviParametreZaPocetakAnimacijePoena anyway.
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
            indexRednogBrojaZvezdice[i] = 0;
        }
        animiranjeScore = false;
        timeOfAnimationScore = 0;
        // This loop clears the points flags and timers once more and puts the score font back to
        // its base size of 40.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
            textScore.fontSize = 40/* vracamo fontSize scora u startnu vrednost za svaki slucaj ako se nije animacija zavrsila sa tim*/;
        }
    }

    /// <summary>
    /// Starts the score pulse from the beginning. In this file it is called only when no pulse is
    /// running.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore() {
        animiranjeScore = true;
        timeOfAnimationScore = 0;

    }

    public void AnimirajScore() {
        if (animiranjeScore) {
            //score fontSize(time)
            timeOfAnimationScore += Time.deltaTime;
            // The pulse lasts 0.5 s. After that the font goes back to 40 and the flag is cleared.
            if (timeOfAnimationScore > 0.5f) {
                timeOfAnimationScore = 0;
                animiranjeScore = false;
                textScore.fontSize = 40/*posle kraja animacije, vracamo fontSize scora u startnu vrednost*/;
            }
            else {
                // The factor follows half a sine wave over 0.5 s. It starts at 1, peaks at 1.5 at
                // 0.25 s and returns to about 1, and it scales the base size 40.
                float current_font_size = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / (0.5f));
                // The cast truncates. For example, at t = 0.125 the sine of about 0.785 is about
                // 0.707, the factor is about 1.354, and the font is (int)54.1 = 54.
                textScore.fontSize = (int)(current_font_size * 40);
            }
        }
    }

    /// <summary>
    /// Updates the time text. In relaxed mode it only shows a label; otherwise it counts down until
    /// the level is completed.
    /// </summary>
    public void SmanjujVreme() {
        // A value of 1 means relaxed mode. The remaining time is not decreased in that mode.
        if (currentPlayerTimedRelaxedMode == 1) {
            textTime.text = stringRELAXED;
        }
        else if (!LevelCompleted()) {
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            // The whole-second value comes from truncating the float timer, so 125.7 becomes 125.
            currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

            // Minutes and seconds are split into single digits so each part always shows two
            // digits. For example, 125 gives 2 minutes and 5 seconds, shown as 02:05 after the
            // stringTimeDveTacke prefix.
            int minutes = currentPlayerPreostaloVreme / 60; //vrednost minuta
            int seconds = currentPlayerPreostaloVreme % 60; //vrednost sekundi
            int a_seconds = seconds % 10;
            int d_seconds = seconds / 10;
            int a_minutes = minutes % 10;
            int d_minutes = minutes / 10;
            textTime.text = stringTimeDveTacke + System.Convert.ToString(d_minutes) + System.Convert.ToString(a_minutes) + ":" + System.Convert.ToString(d_seconds) + System.Convert.ToString(a_seconds);

        }
    }
    public void PostaviPocetneVrednostiZaZanimacijuLeptir() {
        // The integer overload excludes 100, so the draw is 0 to 99 and each run has 50 of the 100
        // values.
        int redni_broj_zanimacije = Random.Range(0, 100);
        zanimacijaUTokuLeptir = true;
        timeOfAnimationZanimacijeLeptir = 0;
        // Resetting this counter makes PuniZanimacijuLeptir wait a full interval before the next
        // run.
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        // The butterfly scale follows the current zoom.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        // A draw below 50 picks run 1, which goes from right to left. Any
        // other draw picks run 2 with the blue butterfly, which goes from left to right.
        if (redni_broj_zanimacije < 50) {
            redniBrojZanimacijeLeptir = 1;
            protekloVremeNakonPromeneSmeraLeptira = 0;
            // Run 1 starts at x = 1300 and ends at x = -1300, both at y = 0. It uses
            // zanimacijaLeptir.
            pocetnaPozicijaXZanimacijeLeptir = 1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = 1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = -1300f;
            krajnjaPozicijaYZanimacijeLeptir = 0;
            zanimacijaLeptir.SetActive(true);
            zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }
        if (redni_broj_zanimacije >= 50) {
            redniBrojZanimacijeLeptir = 2;
            protekloVremeNakonPromeneSmeraLeptira = 0;
            // Run 2 mirrors run 1: it starts at x = -1300, ends at x = 1300, and moves
            // zanimacijaLeptirBlue.
            pocetnaPozicijaXZanimacijeLeptir = -1300f;
            pocetnaPozicijaYZanimacijeLeptir = 0;
            trenutnaPozicijaXZanimacijeLeptir = -1300f;
            trenutnaPozicijaYZanimacijeLeptir = 0;
            krajnjaPozicijaXZanimacijeLeptir = 1300f;
            zanimacijaLeptirBlue.SetActive(true);
            zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
            zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        }
    }

    /// <summary>
    /// Counts time since the last butterfly run and starts a new one when it reaches
    /// vremeNakonKogaSePojavljujeZanimacijaLeptir. It decides only on elapsed time and does not
    /// look at whether a run is in progress.
    /// </summary>
    public void PuniZanimacijuLeptir() {
        protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
        if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
            // Starting a run zeroes the counter, so runs are spaced by at least the full interval.
            PostaviPocetneVrednostiZaZanimacijuLeptir();
            zanimacijaUTokuLeptir = true;
        }
    }
}
