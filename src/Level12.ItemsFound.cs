/*
 * Chooses which items the player must find in this level, writes their names into label slots,
 * resets score, stars and the clock display, and animates an item once it is found. The selection
 * lives in shared per-item flag arrays for sought and found items, plus
 * nizIndexaDaLiSeTraziDatiPredmet, which maps each label slot to its item index. The setup methods
 * write these arrays, and the hover, click and animation methods read them. Hover and click
 * handlers compare the object under the pointer with the buttons and items, swap button sprites
 * between normal and highlighted patterns, and turn a click into an integer code. A found item
 * first goes through PostaviParametreZaPocetakAnimacije, which marks it found and arms the first
 * phase. AnimirajNadjenePredmete, called repeatedly, then grows, spins and shrinks the item before
 * hiding it and starting the score animation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour
{
    /// <summary>
    /// Builds the list of items to find from one of three sources, chosen first by
    /// uzetiSnimljenePodatke and then by cheatOn: the saved index list, a fresh random draw, or a
    /// fixed consecutive block picked by cheatOnSwitch. Every path fills the same label slots,
    /// redraws the time and score texts, and resets every item's scale and rotation. When
    /// uzetiSnimljenePodatke is true, cheatOn and cheatOnSwitch have no effect.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {


        // daLiVraticaZavrsenu igru da se prikazuje normalno
        bool daLiVraticaZavrsenuIgru = cheatOn;

        // cheatOn switch koji otkljucava specificne predmete koji se traze
        int cheatOnSwitch2 = cheatOnSwitch;




        // This runs on every path, before the timed/relaxed check at the end of the method reads
        // currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


        // The saved path writes no sought or found flags and does not reset score or time, so the
        // end of the method displays whatever values those fields hold at that point.
        if (uzetiSnimljenePodatke == true)
        {
            // The loop below reads nizKojiPamtiIndexe right after this call, so it relies on the
            // array holding the saved selection by then.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
            // U nizKojiPamtiIndexe pamte se indexi odabranih predmeta.
            for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
            {
                // Slot k shows the name of item nizKojiPamtiIndexe[k] at that slot's fixed
                // coordinates. The horizontal scale comes from the item, not the slot, so each
                // name keeps its own width factor in whichever slot it lands.
                ispisPredmeta[k].text = imenaSvihPredmeta[nizKojiPamtiIndexe[k]];
                ispisPredmeta[k].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[k], TEXT_PREDMETA_KOORDINATA_Y[k], 0);
                ispisPredmeta[k].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[k]], 1f, 1f);
                // Koriste se za mouse over komandu
                nizIndexaDaLiSeTraziDatiPredmet[k] = nizKojiPamtiIndexe[k];
            }
        }
        else
        {

            // Fresh start: score, stars and clock are reset, and then a new random selection is
            // drawn.
            if (daLiVraticaZavrsenuIgru == false)
            {
                // Bodovi se postavljaju na 0
                currentPlayerBrojPoena = 0;

                // Osvojene zvezdice se postavljaju na 0
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;

                // Posto igra pocinje iz pocetka 
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                // Both remaining-time fields start from the same full timed-mode total.
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


                int brojackk = 0;


                // Inicijalizuje se niz sa -100 kao nepostojecim elementima
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
                {
                    // -100 marks an empty slot. Random.Range never returns a negative index, so
                    // the uniqueness check below cannot match an unfilled slot. A default of 0
                    // would falsely match item 0.
                    nizKojiPamtiIndexe[k] = -100;
                }

                // Draws until every slot is filled. A candidate is kept only if it is not already
                // chosen and its group still has room: at most 10 items from the main picture
                // (indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) and at most
                // 2 from the hidden background. A rejected draw just repeats the loop without
                // advancing brojackk.
                while (brojackk < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {
                    // Unity's integer Random.Range excludes its upper bound, so the result is a
                    // valid item index from 0 to UKUPAN_BROJ_PREDMETA - 1.
                    int randomIndex = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
                    bool daLiJeJedinstven = true;

                    // Proverava se dal je jedinstven u nizu brojeva
                    for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
                    {
                        // The scan also covers unfilled slots, but those still hold -100 and never
                        // match.
                        if (nizKojiPamtiIndexe[k] == randomIndex)
                        {
                            daLiJeJedinstven = false;
                        }
                    }

                    // Ako jeste, 
                    if (daLiJeJedinstven == true)
                    {
                        // Prvo se proverava dal je predmet iz vidljive slike, a dal smo u skrivenoj pozadini
                        if (randomIndex < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                        {
                            // Prvo se prebroji dal ima dovoljno predmeta u spisku da se nalaze u vidljivoj slici
                            int daLiImaDovoljanBrojPredmetaIzVidljiveSlike = 0;
                            // Only the filled slots 0 to brojackk - 1 are counted.
                            for (int k = 0; k < brojackk; k++)
                            {
                                if (nizKojiPamtiIndexe[k] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                                {
                                    daLiImaDovoljanBrojPredmetaIzVidljiveSlike++;
                                }
                            }

                            // Once 10 main-picture items are chosen, every further main-picture
                            // draw is discarded, and only a hidden-background index can fill the
                            // next slot.
                            if (daLiImaDovoljanBrojPredmetaIzVidljiveSlike < 10)
                            {
                                nizKojiPamtiIndexe[brojackk] = randomIndex;

                                // brojackk advances only when a draw is accepted, so it is both
                                // the count of chosen items and the next free slot.
                                brojackk++;
                            }
                        }
                        else
                        {
                            // Prvo se prebroji dal ima dovoljno predmeta u spisku da se nalaze u skrivenoj pozadini
                            int daLiImaDovoljanBrojPredmetaIzSkriveneSlike = 0;
                            for (int k = 0; k < brojackk; k++)
                            {
                                if (nizKojiPamtiIndexe[k] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                                {
                                    daLiImaDovoljanBrojPredmetaIzSkriveneSlike++;
                                }
                            }

                            // The hidden background is capped at 2. With 12 slots, a random list
                            // is therefore exactly 10 visible items plus 2 hidden ones.
                            if (daLiImaDovoljanBrojPredmetaIzSkriveneSlike < 2)
                            {
                                nizKojiPamtiIndexe[brojackk] = randomIndex;

                                brojackk++;
                            }

                        }

                    }


                }


                // Svi traze predmeti se setuju na 0
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
                {
                    // Clearing every flag first ensures no item from an earlier selection stays
                    // marked as sought or found.
                    currentPlayerDaLiSeTraziDatiPredmet[k] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[k] = 0;

                }

                // Izabrani traze predmeti (koji se nalaze u nizu niza) se setuju na 1
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
                {
                    // Sets the sought flag for each chosen index. The inner scan has the same
                    // effect as writing currentPlayerDaLiSeTraziDatiPredmet[nizKojiPamtiIndexe[k]]
                    // = 1 directly.
                    for (int k2 = 0; k2 < UKUPAN_BROJ_PREDMETA; k2++)
                    {
                        if (k2 == nizKojiPamtiIndexe[k])
                        {
                            currentPlayerDaLiSeTraziDatiPredmet[k2] = 1;
                        }
                    }


                }

                // This is used for mouse over commands
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
                {
                    {
                        // Unlike the cheat path, slots here follow draw order, not ascending item
                        // order. Slot k and nizIndexaDaLiSeTraziDatiPredmet[k] both refer to the
                        // k-th drawn item.
                        ispisPredmeta[k].text = imenaSvihPredmeta[nizKojiPamtiIndexe[k]];
                        ispisPredmeta[k].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[k], TEXT_PREDMETA_KOORDINATA_Y[k], 0);
                        ispisPredmeta[k].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[k]], 1f, 1f);
                        nizIndexaDaLiSeTraziDatiPredmet[k] = nizKojiPamtiIndexe[k];
                    }
                }



            }

            else
            {


                // Bodovi se postavljaju na 0
                currentPlayerBrojPoena = 0;

                // Osvojene zvezdice se postavljaju na 0
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;

                // Posto igra pocinje iz pocetka 
                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


                // Svi traze predmeti se setuju na 0
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
                {
                    // Cheat path: a fixed block replaces the random draw, and nizKojiPamtiIndexe
                    // is left untouched.
                    currentPlayerDaLiSeTraziDatiPredmet[k] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[k] = 0;

                }

                // Izabrani traze predmeti (na proj cheatOnSwitch2, npr 5 i 6) se setuju na 1
                for (int k = cheatOnSwitch2 * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k < (cheatOnSwitch2 + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
                {
                    // The block is as wide as the slot count and starts at cheatOnSwitch2 times
                    // that count. For example, with 12 slots, switch 2 flags items 24 to 35. The
                    // switch must keep the block within 0 to UKUPAN_BROJ_PREDMETA - 1, or the
                    // indexing throws.
                    currentPlayerDaLiSeTraziDatiPredmet[k] = 1;
                }


                int brojac123 = 0;
                // Walks items in ascending order and gives each flagged item the next label slot,
                // so slot 0 gets the lowest flagged index.
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1)
                    {
                        ispisPredmeta[brojac123].text = imenaSvihPredmeta[k];
                        ispisPredmeta[brojac123].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac123], TEXT_PREDMETA_KOORDINATA_Y[brojac123], 0);
                        ispisPredmeta[brojac123].transform.localScale = new Vector3(scaleIspisaPredmeta[k], 1f, 1f);
                        brojac123++;
                    }
                }

                // This is used for mouse over commands
                brojac123 = 0;

                // A second pass in the same ascending order makes
                // nizIndexaDaLiSeTraziDatiPredmet[slot] name the same item that the label in that
                // slot shows. PostaviParametreZaPocetakAnimacije relies on this pairing to find
                // which label to recolor.
                for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
                {
                    if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1)
                    {
                        nizIndexaDaLiSeTraziDatiPredmet[brojac123] = k;
                        brojac123++;
                    }
                }


            }


        }

        // U slucaju da je RELAXED mode ukljucen
        if (currentPlayerTimedRelaxedMode == 1)
        {
            // Relaxed mode shows a fixed string instead of a countdown.
            textTime.text = stringRELAXED;
        }
        else            // U slucaju da je Timed mode ukljucen
        {
            // Time is split into minutes and seconds by dividing by 60. For example, 754 shows as
            // 12:34. Each part is then split into tens and units digits.
            int sekunde2CifreInteger = (int)(currentPlayerPreostaloVreme / 60);

            // The (int) casts drop any fraction, so only whole minutes and whole seconds are
            // shown.
            int milisekunde2CifreInteger = (int)(currentPlayerPreostaloVreme % 60);

            // Names ending in 10 hold the units digit and names ending in 1 hold the tens digit.
            // For 34 seconds, the tens part is 3 and the units part is 4.
            int milisekunde2CifreInteger10 = milisekunde2CifreInteger % 10;
            int milisekunde2CifreInteger1 = milisekunde2CifreInteger / 10;

            int sekunde2CifreInteger10 = sekunde2CifreInteger % 10;
            int sekunde2CifreInteger1 = sekunde2CifreInteger / 10;

            // Tens are written before units for both minutes and seconds, so single digits get a
            // leading zero. For example, 65 remaining shows as 01:05 after the stringTimeDveTacke
            // prefix.
            textTime.text = stringTimeDveTacke + Convert.ToString(sekunde2CifreInteger1) +
                                                Convert.ToString(sekunde2CifreInteger10) + ":" +
                                                Convert.ToString(milisekunde2CifreInteger1) +
                                                Convert.ToString(milisekunde2CifreInteger10);
        }




        // Ovde se uzima snimljeni broj poena i ispisuje
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        // The score text is first set to the plain number, and then LokalizujPrikazTextScore
        // receives the same value.
        LokalizujPrikazTextScore(currentPlayerBrojPoena);



        // Samo radi reset
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
        {
            // Every item, hidden-background ones included, gets the main-picture zoom and zero
            // rotation, which clears any pose left over from an animation.
            predmeti[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[k].transform.localEulerAngles = new Vector3(0, 0, 0);

        }

    }





    /// <summary>
    /// Restarts the level from scratch with the cheat block chosen by cheatOnSwitch. It clears
    /// score pop-ups, score, stars, clock and flags, selects the consecutive block, and redraws
    /// labels and texts. It then shows or hides items and cheat circles according to which picture
    /// is open, as given by daLiSmoUOsnovnojSlici.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
    {

        // cheatOn switch koji otkljucava specificne predmete koji se traze
        int cheatOnSwitch1 = cheatOnSwitch;


        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // Only this restart path sets both texts to size 40; LevelOdaberiKojiPredmetiSeTraze
        // leaves font sizes as they are.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

        // Hides every score pop-up for both pictures and gives each the zoom of its own picture.
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
        {
            prikazPoena[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[k].SetActive(false);

            prikazPoenaSkrivenaLokacija[k].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazPoenaSkrivenaLokacija[k].SetActive(false);
        }

        // Together with the next loop, this covers star pop-up indices 0 to 2999 in both arrays
        // with identical work, so both arrays need at least 3000 entries.
        for (int k = 0; k < 2250; k++)
        {
            prikazZvezdicaPoen[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoen[k].SetActive(false);


            prikazZvezdicaPoenSkrivenaLokacija[k].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[k].SetActive(false);
        }

        for (int k = 2250; k < 750 + 2250; k++)
        {
            prikazZvezdicaPoen[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoen[k].SetActive(false);


            prikazZvezdicaPoenSkrivenaLokacija[k].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[k].SetActive(false);
        }


        // Bodovi se postavljaju na 0
        currentPlayerBrojPoena = 0;

        // Osvojene zvezdice se postavljaju na 0
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;

        // Posto igra pocinje iz pocetka 
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


        // Svi traze predmeti se setuju na 0
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[k] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[k] = 0;

        }

        // Izabrani traze predmeti (na proj cheatOnSwitch1, npr 5 i 6) se setuju na 1
        for (int k = cheatOnSwitch1 * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k < (cheatOnSwitch1 + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
        {
            // Same block rule as in LevelOdaberiKojiPredmetiSeTraze: the block starts at
            // cheatOnSwitch1 times the slot count and must stay inside the item arrays.
            currentPlayerDaLiSeTraziDatiPredmet[k] = 1;
        }


        int brojac123 = 0;
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1)
            {
                ispisPredmeta[brojac123].text = imenaSvihPredmeta[k];
                ispisPredmeta[brojac123].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac123], TEXT_PREDMETA_KOORDINATA_Y[brojac123], 0);
                ispisPredmeta[brojac123].transform.localScale = new Vector3(scaleIspisaPredmeta[k], 1f, 1f);
                // Opaque white undoes the red or fully transparent label color that
                // PostaviParametreZaPocetakAnimacije gives to found items.
                ispisPredmeta[brojac123].color = new Color(1, 1, 1, 1);
                brojac123++;
            }
        }

        // This is used for mouse over commands
        brojac123 = 0;

        // Uses the same ascending order as the label loop, so slot numbers and item indices stay
        // paired.
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojac123] = k;
                brojac123++;
            }
        }


        // U slucaju da je RELAXED mode ukljucen
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else            // U slucaju da je Timed mode ukljucen
        {


            // For example, 125 remaining gives 2 minutes and 5 seconds, displayed as 02:05 after
            // the prefix.
            int sekunde2CifreInteger = (int)(currentPlayerPreostaloVreme / 60);

            int milisekunde2CifreInteger = (int)(currentPlayerPreostaloVreme % 60);

            int milisekunde2CifreInteger10 = milisekunde2CifreInteger % 10;
            int milisekunde2CifreInteger1 = milisekunde2CifreInteger / 10;

            int sekunde2CifreInteger10 = sekunde2CifreInteger % 10;
            int sekunde2CifreInteger1 = sekunde2CifreInteger / 10;

            textTime.text = stringTimeDveTacke + Convert.ToString(sekunde2CifreInteger1) +
                                                Convert.ToString(sekunde2CifreInteger10) + ":" +
                                                Convert.ToString(milisekunde2CifreInteger1) +
                                                Convert.ToString(milisekunde2CifreInteger10);

        }


        // Ovde se uzima snimljeni broj poena i ispisuje
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);


        // Predmeti koji se nalaze u glavnoj slici
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k++)
        {
            // All found flags were cleared above, so every main-picture item is made active here.
            predmeti[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[k].transform.localEulerAngles = new Vector3(0, 0, 0);

            if (currentPlayerDaLiJeNadjenDatiPredmet[k] == 0)
            {
                predmeti[k].SetActive(true);
            }
            else
            {
                predmeti[k].SetActive(false);
            }
        }

        // Predmeti koji se nalaze u skrivenoj pozadini
        for (int k = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k < UKUPAN_BROJ_PREDMETA; k++)
        {
            // Hidden-background items are active only while that background is open
            // (daLiSmoUOsnovnojSlici false) and the item is not found. While the main picture is
            // shown, they are all hidden.
            predmeti[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            predmeti[k].transform.localEulerAngles = new Vector3(0, 0, 0);

            if (daLiSmoUOsnovnojSlici == false)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[k] == 0)
                {
                    predmeti[k].SetActive(true);
                }
                else
                {
                    predmeti[k].SetActive(false);
                }
            }
            else
            {
                predmeti[k].SetActive(false);
            }
        }

        for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k++)
        {

            // A cheat circle marks each sought, unfound main-picture item. With the flags just
            // reset, that means every item of the chosen block that lies in the main picture.
            if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[k] == 0)
            {
                krugZaVaranje[k].SetActive(true);

            }
            else
            {
                krugZaVaranje[k].SetActive(false);
            }
        }

        for (int k = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k < UKUPAN_BROJ_PREDMETA; k++)
        {
            if (daLiSmoUOsnovnojSlici == false)
            {
                // Hidden-background circles follow the same rule, but only while that background
                // is open.
                if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[k] == 0)
                {
                    krugZaVaranje[k].SetActive(true);

                }
                else
                {
                    krugZaVaranje[k].SetActive(false);
                }
            }
            else
            {
                krugZaVaranje[k].SetActive(false);
            }
        }


        // Krug za varanje porta skrivene pozadine ukljucuje se samo za cheatOnSwitch1 od 3 navise
        if (cheatOnSwitch1 >= 3)
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }
    }



    /// <summary>
    /// Acts only when cheatOn is true, and can only turn the port circle off, never on. It scans
    /// the hidden-background range for any sought item not yet found. If none remains, including
    /// when no hidden item is sought at all, the circle is hidden.
    /// </summary>
    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
    {
        // daLiOtvaramoNanovoLevel12
        bool daLiOtvaramoNanovoLevel12 = cheatOn;

        // U slucaju da smo nanovo otvorili level12, provera dal su ostali predmeti sa skrivenoj pozadini pronadjeni
        // Ako jesu, krug za varanje porta skrivene pozadine iskljucuje se.
        
        if (daLiOtvaramoNanovoLevel12 == true)
        {
            bool daLiJeBarem1PredmetUSkrivenojPozadiniNeNadjen = false;

            for (int k = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k < UKUPAN_BROJ_PREDMETA; k++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[k] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[k] == 0)
                {
                    daLiJeBarem1PredmetUSkrivenojPozadiniNeNadjen = true;

                }
            }

            // U slucaju da nema nenadjenih predmeta u skrivenoj pozadini
            if (daLiJeBarem1PredmetUSkrivenojPozadiniNeNadjen == false)
            {
                krugZaVaranjePortaSkrivenePozadine.SetActive(false);
            }
        }
    }





    /// <summary>
    /// Returns whether pogodjeniObjekat reacts to the pointer: a sought, unfound main-picture item,
    /// the port, the back button, the zoom button, or a charged hint. For buttons it also swaps
    /// sprites, giving the hovered one its highlighted pattern and the others their normal one.
    /// Hovering an item changes no sprite.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat)
    {

        // Pomeraj indeksa mustre kad je zumiranje ukljuceno
        int zumiranjeUkljucenoBrojevi = 0;
        if (zumiranjeUkljuceno == true)
        {
            // Zoom patterns are used in pairs: indices 0 and 1 (normal, hovered) when zoom is off,
            // and 2 and 3 when it is on. mustraZoomIn therefore needs at least four entries.
            zumiranjeUkljucenoBrojevi = 2;
        }

        bool mouseOllver = false;




        // Prvo se ispituje dal je mouse over vidljiv predmet
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k++)
        {
            // Items that are found or not sought do not count as hover targets.
            if (predmeti[k] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[k] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[k] == 0)
            {
                mouseOllver = true;
            }
        }

        // Ispituje se dal je mouse over na portu do skrivene pozadine, ali samo ako neki nepronadjeni skriveni
        // predmet postoji u skrivenoj pozadini.
        if (PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat)
        {
            // The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true.
            // Otherwise hovering it returns false and changes no sprite.
            AktivirajAnimiranjeZvezdicaSkrivenePozadine();
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;

            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi].GetComponent<SpriteRenderer>().sprite;

            mouseOllver = true;
        }




        if (backToMainMenu == pogodjeniObjekat)
        {
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi].GetComponent<SpriteRenderer>().sprite;

            mouseOllver = true;
        }

        if (zoomIn == pogodjeniObjekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi + 1].GetComponent<SpriteRenderer>().sprite;
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOllver = true;
        }

        
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
        {
            // While trenutnoVremePunjenjaHint is below UKUPNO_VREME_PUNJENJA_HINT, the hint is not
            // highlighted and this branch leaves the return value unchanged. The other buttons are
            // still reset below.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                mouseOllver = true;
            }
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi].GetComponent<SpriteRenderer>().sprite;

        }


        return mouseOllver;

    }

    /// <summary>
    /// Resets all four buttons to their normal patterns, keeping the zoom button on the pair that
    /// matches the current zoom state.
    /// </summary>
    public void MouseNotOver()
    {
        // Pomeraj indeksa mustre kad je zumiranje ukljuceno
        int zumiranjeUkljucenoBrojevi = 0;
        if (zumiranjeUkljuceno == true)
        {
            zumiranjeUkljucenoBrojevi = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Variant that handles only the zoom button, back button and hint; the port sprite is never
    /// touched.
    /// </summary>
    public bool MouseOverZoomIn(GameObject pogodjeniObjekat)
    {
        int zumiranjeUkljucenoBrojevi = 0;
        if (zumiranjeUkljuceno == true)
        {
            zumiranjeUkljucenoBrojevi = 2;
        }

        bool mouseOllver = false;


        if (zoomIn == pogodjeniObjekat)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOllver = true;
        }


        return mouseOllver;

    }

    public void MouseNotOverZoomIn()
    {
        // Pomeraj indeksa mustre kad je zumiranje ukljuceno
        int zumiranjeUkljucenoBrojevi = 0;
        if (zumiranjeUkljuceno == true)
        {
            zumiranjeUkljucenoBrojevi = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }



    /// <summary>
    /// Same as MouseOverZoomIn, but for zoomInSkrivenaLokacija, with the zoom pair chosen by
    /// zumiranjeUkljucenoSkrivenaLokacija. It reuses the mustraZoomIn patterns.
    /// </summary>
    public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat)
    {
        int zumiranjeUkljucenoBrojevi = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            zumiranjeUkljucenoBrojevi = 2;
        }

        bool mouseOllver = false;


        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOllver = true;
        }


        return mouseOllver;

    }

    /// <summary>
    /// Restores the normal patterns of the hidden-location zoom button, the back button and the
    /// hint.
    /// </summary>
    public void MouseNotOverZoomInSkrivenaLokacija()
    {
        // Pomeraj indeksa mustre kad je zumiranje ukljuceno
        int zumiranjeUkljucenoBrojevi = 0;
        if (zumiranjeUkljucenoSkrivenaLokacija == true)
        {
            zumiranjeUkljucenoBrojevi = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeUkljucenoBrojevi].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

    }






    /// <summary>
    /// Maps a click to a code: -10 for nothing, 101 for the hint (only when
    /// DaLiPostojiHintUProstoriji is true), 109 for back, 102 for zoom, the item index for a
    /// sought, unfound main-picture item, and UKUPAN_BROJ_NIVOA for the port. Checks run in
    /// sequence and a later match overwrites an earlier one. Unlike MouseOver, neither hint charge
    /// nor remaining hidden items affect the result.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat)
    {
        // Ova funkcija vraca int koji se koristi za startovanje animacije.


        int bbb = -10;

        // Indikacija da je artikal 101. 
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
        {
            bbb = 101;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            bbb = 109;
        }

        if (zoomIn == pogodjeniObjekat)
        {
            bbb = 102;
        }

        for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k++)
        {
            if (predmeti[k] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[k] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[k] == 0)
            {
                bbb = k;
            }
        }


        // Dugme koje je pritisnuto je portDoSkrivenePozadine
        if (portDoSkrivenePozadine == pogodjeniObjekat)
        {
            bbb = UKUPAN_BROJ_NIVOA;
        }


        return bbb;
    }




    /// <summary>
    /// Starts the found animation for item i: marks it found, recolors its label, and arms phase 1
    /// so later AnimirajNadjenePredmete calls advance it. With cheatOn, the label turns red and the
    /// item's cheat circle is hidden; otherwise the label becomes fully transparent.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool daLiUkljucujemCheatOnOpciju = cheatOn;


        // Predmet animira jer je pogodjen
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;


        // Parameteri animacije
        // Find the index in 10 indexes where the objects is to animirate
        int pozicijaPredmetaKojiSeAnimira = -1;

        // Precondition: i must appear in nizIndexaDaLiSeTraziDatiPredmet. Otherwise the position
        // stays -1 and indexing ispisPredmeta with it throws, after the found flag has already
        // been set.
        for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++)
        {
            if (nizIndexaDaLiSeTraziDatiPredmet[k] == i)
            {
                pozicijaPredmetaKojiSeAnimira = k;
            }
        }

        // Boja ispisa predmeta koji je selektovan
        if (daLiUkljucujemCheatOnOpciju == true)
        {
            ispisPredmeta[pozicijaPredmetaKojiSeAnimira].color = new Color(1, 0, 0, 1);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            // Alpha 0 makes the label invisible without removing it.
            // LevelOdaberiKojiPredmetiSeTrazeRightMouseButton later restores it to white.
            ispisPredmeta[pozicijaPredmetaKojiSeAnimira].color = new Color(0, 0, 0, 0);
        }




        // Animacija pocinje
        animiranjeNadjenogPredmeta = true;
        // Setting the shared flag and zeroing the timer is all AnimirajNadjenePredmete needs to
        // pick this item up on its next call.
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0;

        // Each picture uses its own zoom factor as the base scale; indices from
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward are hidden-background items.
        if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        else
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }

    }


    /// <summary>
    /// Each call advances every found-item animation by Time.deltaTime, so calling it once per
    /// frame runs them in real time. Phase 1 grows the item and phase 2 spins and shrinks it to
    /// nothing. The item is then hidden, and PostaviParametreZaPocetakAnimacijePoena starts the
    /// score animation.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // U slucaju da je slika animirana, setuj sorting order na 100
            if (animacija1UToku[i] == true || animacija2UToku[i] == true)
            {
                // Sorting order 100 draws an animating item above any resting item whose index,
                // used as its order, is below 100.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else // U slucaju da slika nije animirana, setuj sorting order na i
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }

            // U slucaju da je slika u toku animacije 1
            if (animacija1UToku[i] == true)
            {
                timeOfAnimation1[i] = timeOfAnimation1[i] + Time.deltaTime;

                // U slucaju da je istekao limit animacije 1
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
                    // At the end of phase 1, the item moves to phase 2 with a fresh timer. The 1x
                    // scale set here does not last: the phase-2 block below runs in the same
                    // iteration and overwrites it in this frame.
                    timeOfAnimation1[i] = 0;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0;


                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        float triLPoveckanjeRun = 1 * vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(triLPoveckanjeRun, triLPoveckanjeRun, 1f);
                    }
                    else
                    {
                        float triLPoveckanjeRun = 1 * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(triLPoveckanjeRun, triLPoveckanjeRun, 1f);
                    }


                }
                else // U slucaju da nije istekao animaciski limit 1
                {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        // Scale grows linearly from the base to (1 +
                        // PROCENAT_UVECANJA_ANIMACIJA_1) times the base. For example, with a
                        // factor of 0.5, halfway through phase 1 gives 1.25 times the base zoom.
                        float petLPoveckanjeRun = (1 + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(petLPoveckanjeRun, petLPoveckanjeRun, 1f);
                    }
                    else
                    {
                        float petLPoveckanjeRun = (1 + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(petLPoveckanjeRun, petLPoveckanjeRun, 1f);
                    }

                }
            }

            // U slucaju da je slika u toku animacije 2
            if (animacija2UToku[i] == true)
            {
                timeOfAnimation2[i] = timeOfAnimation2[i] + Time.deltaTime;

                // U slucaju da je istekao limit animacije 2
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    // Phase 2 is done: the item is hidden and its scale restored to base. Rotation
                    // stays at its last angle until the level setup methods zero it. Then the
                    // score animation for i begins.
                    timeOfAnimation2[i] = 0;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0;
                    predmeti[i].SetActive(false);
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
                    }
                    else
                    {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
                    }

                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else // U slucaju da nije istekao animaciski limit 2
                {

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        float tiMenjanje1 = 0;
                        float tiMenjanje2 = (1 + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                        // Scale falls linearly from the phase-1 peak to zero over
                        // UKUPNO_VREME_ANIMIRANJA_2, so phase 2 starts at the size where phase 1
                        // ended.
                        tiMenjanje1 = tiMenjanje2 - ((tiMenjanje2) * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
                        predmeti[i].transform.localScale = new Vector3(tiMenjanje1, tiMenjanje1, 1f);

                        // Rotation runs at 1500 degrees per second of phase 2. Half a second gives
                        // 750 degrees, a little over two turns.
                        float sestLRotacija = timeOfAnimation2[i] * 1500; // 1500 odredjuju broj obrtaja!
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, sestLRotacija);

                    }
                    else
                    {
                        float tiMenjanje1 = 0;
                        float tiMenjanje2 = (1 + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        tiMenjanje1 = tiMenjanje2 - ((tiMenjanje2) * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
                        predmeti[i].transform.localScale = new Vector3(tiMenjanje1, tiMenjanje1, 1f);

                        float sestLRotacija = timeOfAnimation2[i] * 1500; // 1500 odredjuju broj obrtaja!
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, sestLRotacija);
                    }


                }
            }
        }

        // Check to see if there is ongoing animation
        animiranjeNadjenogPredmeta = false;
        // Recomputed after this frame's updates, so the flag stays true only while at least one
        // item is in either phase.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (animacija1UToku[i] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }
            if (animacija2UToku[i] == true)
            {
                animiranjeNadjenogPredmeta = true;
            }
        }
    }


}
