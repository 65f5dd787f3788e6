/*
 * Sets up and drives the hunt for listed objects in a hidden-object scene, split into items in the
 * main picture (indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) and items
 * behind a port in a hidden background. A level-start method fills the per-item flag arrays
 * currentPlayerDaLiSeTraziDatiPredmet and currentPlayerDaLiJeNadjenDatiPredmet, writes the
 * on-screen list, and records in nizIndexaDaLiSeTraziDatiPredmet which item sits in each list
 * slot. The hover and click methods read those flags to decide which objects respond. A found item
 * goes through PostaviParametreZaPocetakAnimacije and is then advanced each frame by
 * AnimirajNadjenePredmete until it is hidden and its points animation begins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level07 : MonoBehaviour
{
    /// <summary>
    /// Builds the search list in one of three ways: restore the saved selection, draw a random one,
    /// or, when cheatOn is set, take a fixed block of indices chosen by cheatOnSwitch. All three
    /// paths then refresh the time and score text and reset every item's scale and rotation.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {

        bool cheatONNot = cheatOn; 

        int cheatOnSwitchNot = cheatOnSwitch;

        // Runs before the branches because currentPlayerTimedRelaxedMode, which the time display
        // below depends on, is read from its result.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        // Restore path. Score, time and found flags are left untouched here; the list is rebuilt
        // from nizKojiPamtiIndexe as it stands after the progress load.
        if (uzetiSnimljenePodatke)
        {
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];

                ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);

                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1.0f, 1.0f);
                // Slot i of the list shows item nizKojiPamtiIndexe[i];
                // PostaviParametreZaPocetakAnimacije later searches this array to find which label
                // to recolour.
                nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];      
            }            
        }
        else if (!cheatONNot)
        {
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            int nekiBrojacNeko = 0;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                // Marks every slot empty with a value no item index can equal, so the duplicate
                // check below never matches a slot that has not been filled yet.
                nizKojiPamtiIndexe[i] = -100;
            }
            // Rejection sampling: keeps drawing until every slot is filled. A draw is dropped if
            // it is already chosen or if its group is full, and the loop simply draws again.
            while (nekiBrojacNeko < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
            {
                // The upper bound is exclusive, so the draw covers every item index from 0 to
                // UKUPAN_BROJ_PREDMETA - 1.
                int novioBroj = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);

                // Stays true only if the drawn index is not in any slot yet, which keeps the list
                // free of duplicates.
                bool dazeStavljaViewValueFalse = true;
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    if (nizKojiPamtiIndexe[i] == novioBroj)
                    {
                        dazeStavljaViewValueFalse = false;
                    }
                }
                if(dazeStavljaViewValueFalse)
                {
                    // Main-picture items are capped at 10 and hidden-background items at 2. For
                    // example, once 10 main-picture indices are in the list, any further
                    // main-picture draw is discarded.
                    if(novioBroj < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        int brojacZaBrojacaUkupnoZaGlavnuSliku = 0;

                        for (int i = 0; i < nekiBrojacNeko; i++)
                        {
                            if( nizKojiPamtiIndexe[i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                            {
                                brojacZaBrojacaUkupnoZaGlavnuSliku++;
                            }
                        }
                        // Counts only the slots filled so far (0 to nekiBrojacNeko - 1) that hold
                        // main-picture items.
                        if(brojacZaBrojacaUkupnoZaGlavnuSliku < 10)
                        {
                            nizKojiPamtiIndexe[nekiBrojacNeko] = novioBroj;
                            nekiBrojacNeko++;
                        }
                    }
                    else
                    {
                        int brojacZaBrojacaUkupnoZaSkrivenuPozadinu = 0;

                        for (int i = 0; i < nekiBrojacNeko; i++)
                        {
                            if (nizKojiPamtiIndexe[i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                            {
                                brojacZaBrojacaUkupnoZaSkrivenuPozadinu++;
                            }
                        }
                        // Same counting for the hidden background, with a cap of 2.
                        if (brojacZaBrojacaUkupnoZaSkrivenuPozadinu < 2) 
                        {
                            nizKojiPamtiIndexe[nekiBrojacNeko] = novioBroj;
                            nekiBrojacNeko++;
                        }
                    }


                }
            }


            // Clears both flag arrays for every item before the chosen ones are marked, so nothing
            // from an earlier game remains searched or found.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }

            // Turns the slot list into per-item flags: an item is marked as searched exactly when
            // its index appears in some slot.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
               
                for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
                {
                    if (j == nizKojiPamtiIndexe[i])
                    {
                        currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
                    }
                }
            }

            // Labels follow draw order, so slot i's text, position and scale all come from item
            // nizKojiPamtiIndexe[i].
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];

                ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);

                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1.0f, 1.0f);
                nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
            }    
        }
        else 
        {
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }

            // Marks one contiguous block of searched items: for cheatOnSwitch = k and N =
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, indices kN through kN + N - 1 are set.
            for (int i = cheatOnSwitchNot * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchNot + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
            }

            int indexSprajtaZaIspis = 0;
            // Fills the list slots in ascending item index, so the first marked item goes to slot
            // 0, the next to slot 1, and so on.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    ispisPredmeta[indexSprajtaZaIspis].text = imenaSvihPredmeta[i];

                    ispisPredmeta[indexSprajtaZaIspis].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[indexSprajtaZaIspis], TEXT_PREDMETA_KOORDINATA_Y[indexSprajtaZaIspis], 0);
                    ispisPredmeta[indexSprajtaZaIspis].transform.localScale = new Vector3(scaleIspisaPredmeta[indexSprajtaZaIspis], 1.0f, 1.0f);
                    indexSprajtaZaIspis++;
                }
            }      
            indexSprajtaZaIspis = 0;
            // A second pass with the same ordering, so the slot-to-item map agrees with the labels
            // just written.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
                {
                    nizIndexaDaLiSeTraziDatiPredmet[indexSprajtaZaIspis] = i;
                    indexSprajtaZaIspis++;
                }
            }      
        }


        // In relaxed mode the clock is replaced by fixed text; otherwise the remaining seconds are
        // shown as two-digit minutes and seconds.
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            // Integer split into minutes and seconds. For example, 125 seconds gives 2 minutes and
            // 5 seconds.
            int numberMinutaZaIspis = currentPlayerPreostaloVreme / 60;
            int numberSekundiZaIspis = currentPlayerPreostaloVreme % 60;

            int numberSekundiZaIspisPrvaCifraZaIspis = numberSekundiZaIspis % 10;
            int numberSekundiZaIspisDrugaCifraZaIspis = numberSekundiZaIspis / 10;
            int numberMinutaZaIspisPrvaCifraZaIspis = numberMinutaZaIspis % 10;
            int numberMinutaZaIspisDrugaCifraZaIspis = numberMinutaZaIspis / 10;

            // Tens digit comes before units digit, so 125 seconds renders as the prefix followed
            // by "02:05". Minutes above 99 would produce more than two digits.
            textTime.text = stringTimeDveTacke + Convert.ToString(numberMinutaZaIspisDrugaCifraZaIspis) + Convert.ToString(numberMinutaZaIspisPrvaCifraZaIspis) + ":" + Convert.ToString(numberSekundiZaIspisDrugaCifraZaIspis) + Convert.ToString(numberSekundiZaIspisPrvaCifraZaIspis);
        }


        // The raw number is written first, then the localisation call is given the same value to
        // format the display.
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);

        // Clears any scale or rotation left over from a found-item animation for every item,
        // including hidden-background ones.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);            
        }
    }

    /// <summary>
    /// Starts a cheat game with a fixed block of items (same block rule as the cheat path above),
    /// hides all points and star popups, and sets which items and cheat circles are visible.
    /// daLiSmoUOsnovnojSlici decides whether hidden-background items may be shown.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch , bool daLiSmoUOsnovnojSlici)
    {
        
        int cheatOnSwitchNot = cheatOnSwitch;

        bool daLiSmoUOsnovnojSliciNot = daLiSmoUOsnovnojSlici;

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex); // jedini parametar je activePlayerIndex

        // Both score and time texts are set to the same font size here.
        textScore.fontSize = 40;
        textTime.fontSize = 40;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
        {
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoena[i].SetActive(false); 
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
        }

        // Star popups are handled in two ranges, 0 to 2249 and 2250 to 2999. Both arrays must hold
        // at least 3000 entries.
        for(int i = 0; i < 2250; i ++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }
        for(int i = 2250; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }


        // Score, stars and time are always reset here; there is no restore path in this method.
        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
        }
        
        // For cheatOnSwitch = k, marks items kN to kN + N - 1 as searched, where N is
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
        for (int i = cheatOnSwitchNot * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchNot + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }

        int indexSprajtaZaIspis = 0;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
        {
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                ispisPredmeta[indexSprajtaZaIspis].text = imenaSvihPredmeta[i];

                ispisPredmeta[indexSprajtaZaIspis].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[indexSprajtaZaIspis], TEXT_PREDMETA_KOORDINATA_Y[indexSprajtaZaIspis], 0);
                ispisPredmeta[indexSprajtaZaIspis].transform.localScale = new Vector3(scaleIspisaPredmeta[indexSprajtaZaIspis], 1.0f, 1.0f);
                // Sets the label back to opaque white. Found items have their label turned red or
                // fully transparent by PostaviParametreZaPocetakAnimacije.
                ispisPredmeta[indexSprajtaZaIspis].color = new Color(1,1,1,1);
                indexSprajtaZaIspis++;
            }
        }
        // Rebuilds the slot-to-item map in ascending index order to match the labels just written.
        indexSprajtaZaIspis = 0;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
        {
            if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[indexSprajtaZaIspis] = i;
                indexSprajtaZaIspis ++;
            }
        }


        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            int numberMinutaZaIspis = currentPlayerPreostaloVreme / 60;
            int numberSekundiZaIspis = currentPlayerPreostaloVreme % 60;

            int numberSekundiZaIspisPrvaCifraZaIspis = numberSekundiZaIspis % 10;  
            int numberSekundiZaIspisDrugaCifraZaIspis = numberSekundiZaIspis / 10;
            int numberMinutaZaIspisPrvaCifraZaIspis = numberMinutaZaIspis % 10;
            int numberMinutaZaIspisDrugaCifraZaIspis = numberMinutaZaIspis / 10;

            textTime.text = stringTimeDveTacke     + Convert.ToString(numberMinutaZaIspisDrugaCifraZaIspis) + Convert.ToString(numberMinutaZaIspisPrvaCifraZaIspis) 
                                                   + ":" 
                                                   + Convert.ToString(numberSekundiZaIspisDrugaCifraZaIspis) + Convert.ToString(numberSekundiZaIspisPrvaCifraZaIspis);
        }


        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);


        // Main-picture items stay visible until found. Because the found flags were cleared above,
        // all of them are activated on this call.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {              
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                predmeti[i].SetActive(true);  
            }
            else
            {
                predmeti[i].SetActive(false);     
            }
        }


        // Hidden-background items are shown only when daLiSmoUOsnovnojSlici is false; otherwise
        // every one of them is deactivated.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

            if(!daLiSmoUOsnovnojSliciNot)            
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    predmeti[i].SetActive(true);
                }
                else
                {
                    predmeti[i].SetActive(false);
                }
            }
            else
            {
                predmeti[i].SetActive(false);     
            }
        }


        // A cheat circle is shown only on an item that is both searched and not yet found. In the
        // hidden range it is also shown only when the hidden view is active.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (!daLiSmoUOsnovnojSliciNot)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    krugZaVaranje[i].SetActive(true);
                }
                else
                {
                    krugZaVaranje[i].SetActive(false);
                }
            }
            else
            {
                krugZaVaranje[i].SetActive(false);     
            }
        }

        // The circle on the hidden-background port depends only on the switch value: it is on for
        // 3 and above and off below.
        if (cheatOnSwitchNot >= 3)
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }





    }

    /// <summary>
    /// When cheatOn is set, removes the port's cheat circle once no searched-but-unfound item is
    /// left in the hidden range. If any remain, the circle keeps its current state.
    /// </summary>
    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
    {
        bool cheatONNot = cheatOn;
        if(cheatONNot)
        {
        bool pomTrueFalseVar = false;
        // Sets the flag when any hidden-background item is still searched and unfound.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                pomTrueFalseVar = true;
            }
        }
        if (!pomTrueFalseVar)
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }
        }
    }

    /// <summary>
    /// Hover handling for the main view. It returns true when the pointer is over a searched,
    /// unfound main-picture item or over a button that reacts, and gives the hovered button its
    /// highlight sprite while resetting the others.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat)
    {
        // Sprite offset for the zoom button: 0 or 1 when zoom is off, 2 or 3 when it is on. The
        // hover variant adds 1, so zoom on and hovered uses mustraZoomIn[3].
        int zoomSwitchAndMouseOverZoomInDirection = 0;
        if(zumiranjeUkljuceno)
        {
            zoomSwitchAndMouseOverZoomInDirection = 2;
        }

        bool vracam = false;


        // Only main-picture items are checked; hidden-background items never make this method
        // return true.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) 
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    vracam = true;
                }
            }
        }


        // The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini holds. Hovering it
        // also starts the star animation for the hidden background.
        if( (PostojiSkriveniPredmetUSkrivenojPozadini()) && (portDoSkrivenePozadine == pogodjeniObjekat)           )
        {
            AktivirajAnimiranjeZvezdicaSkrivenePozadine();
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection].GetComponent<SpriteRenderer>().sprite;
            vracam = true;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection].GetComponent<SpriteRenderer>().sprite;
            vracam = true;
        }   
        if ((zoomIn == pogodjeniObjekat))
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection + 1].GetComponent<SpriteRenderer>().sprite;
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            vracam = true;
        }
        // If there is no hint in the room, the hint button is ignored. If the hint is not fully
        // charged, the other buttons are still reset but the highlight is not shown and the result
        // is not set to true.
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
        {
            if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
            {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                vracam = true;
            }
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection].GetComponent<SpriteRenderer>().sprite;
        }
        return vracam;
    }

    /// <summary>
    /// Puts all four buttons back to their normal sprites, keeping the zoom button in the state
    /// that matches zumiranjeUkljuceno.
    /// </summary>
    public void MouseNotOver()
    {
        int zoomSwitchAndMouseOverZoomInDirection = 0;
        if(zumiranjeUkljuceno)
        {
            zoomSwitchAndMouseOverZoomInDirection = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
        portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;

    }

    /// <summary>
    /// Smaller hover check that looks only at the main zoom button, using the same 0/1 or 2/3
    /// sprite offset as MouseOver.
    /// </summary>
    public bool MouseOverZoomIn(GameObject pogodjeniObjekat)
    {
        int zoomSwitchAndMouseOverZoomInDirection = 0;
        if(zumiranjeUkljuceno)
        {
            zoomSwitchAndMouseOverZoomInDirection = 2;

        }

        bool vracam = false;

        if (zoomIn == pogodjeniObjekat)
        {

            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            vracam = true;
        }


        return vracam;
    }

    public void MouseNotOverZoomIn()
    {
        int zoomSwitchAndMouseOverZoomInDirection = 0;
        if(zumiranjeUkljuceno)
        {
            zoomSwitchAndMouseOverZoomInDirection = 2;
        }

        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

    }
    /// <summary>
    /// The same as MouseOverZoomIn but for the hidden location's zoom button, whose sprite offset
    /// follows zumiranjeUkljucenoSkrivenaLokacija. It uses the same mustraZoomIn sprite set.
    /// </summary>
    public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat)
    {
        int zoomSwitchAndMouseOverZoomInDirection = 0;
        if(zumiranjeUkljucenoSkrivenaLokacija)
        {
            zoomSwitchAndMouseOverZoomInDirection = 2;
        }

        bool vracam = false;


        if (zoomInSkrivenaLokacija == pogodjeniObjekat)
        {
            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            vracam = true;
        }
        return vracam;
    }

    /// <summary>
    /// Restores the hidden location's zoom button and the back and hint buttons to their normal
    /// sprites.
    /// </summary>
    public void MouseNotOverZoomInSkrivenaLokacija()
    {
        int zoomSwitchAndMouseOverZoomInDirection = 0;
        if(zumiranjeUkljucenoSkrivenaLokacija)
        {
            zoomSwitchAndMouseOverZoomInDirection = 2;
        }
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite; 
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zoomSwitchAndMouseOverZoomInDirection].GetComponent<SpriteRenderer>().sprite;
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Turns a clicked object into a code: -10 for no match, 101, 109 and 102 for the hint, back
    /// and zoom buttons, the item index for a searched unfound main-picture item, and
    /// UKUPAN_BROJ_NIVOA for the port. The checks run in order, so if one object matched more than
    /// one, the last match wins.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat)
    {
        int vrednostPritisnutogDugmeta = -10;

        // The hint button produces its code only when DaLiPostojiHintUProstoriji is true. Unlike
        // hovering, clicking does not check the charge time.
        if ((hintHint == pogodjeniObjekat) && DaLiPostojiHintUProstoriji())
        {
            vrednostPritisnutogDugmeta = 101;
        }
        if (backToMainMenu == pogodjeniObjekat)
        {
            vrednostPritisnutogDugmeta = 109;
        }
        if (zoomIn == pogodjeniObjekat)
        {
            vrednostPritisnutogDugmeta = 102;
        }  
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (predmeti[i] == pogodjeniObjekat)
            {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                {
                    vrednostPritisnutogDugmeta = i;
                }
            }
        }
        // Unlike hovering, a click on the port returns its code even when
        // PostojiSkriveniPredmetUSkrivenojPozadini is false.
        if (portDoSkrivenePozadine == pogodjeniObjekat)
        {
            vrednostPritisnutogDugmeta = UKUPAN_BROJ_NIVOA;
        }

        return vrednostPritisnutogDugmeta;
    }

    /// <summary>
    /// Marks item i as found, updates its label in the list, and starts the first animation phase.
    /// AnimirajNadjenePredmete then carries on from the state set here.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
    {
        bool cheatONNot = cheatOn;

        int varPomIndex = -1;

        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // Finds the list slot that shows item i through the map built at level start. If several
        // slots held i, the last one would be used.
        for(int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j ++)
        {
            if(nizIndexaDaLiSeTraziDatiPredmet[j] == i)
            {
                // pozicija predmeta na spisku predmeta koji se traze
                varPomIndex = j;
            }
        }

        // With cheatOn the label turns red and the item's cheat circle is removed; otherwise the
        // label becomes fully transparent and drops out of view.
        if (cheatONNot)
        {
            ispisPredmeta[varPomIndex].color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
            krugZaVaranje[i].SetActive(false);
        }
        else
        {
            ispisPredmeta[varPomIndex].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        // The global flag is raised here and recomputed each frame at the end of
        // AnimirajNadjenePredmete.
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0.0f;

        // Starts phase 1 from the base scale of the item's own region, so the grow animation does
        // not begin from a leftover size.
        if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);       
        }
        else
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
    }

    /// <summary>
    /// Per-frame update of the two-phase found-item animation. Phase 1 grows the item, phase 2
    /// shrinks and spins it to zero, and then the item is hidden and its points animation begins.
    /// </summary>
    public void AnimirajNadjenePredmete()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++)
        {
            // Animating items are drawn at sorting order 100 so they appear above the rest; the
            // others go back to order i.
            if (animacija1UToku[i] || animacija2UToku[i])
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
            }
            else
            {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }
            if (animacija1UToku[i])
            {
                timeOfAnimation1[i] = timeOfAnimation1[i] + Time.deltaTime;
                // Once phase 1 has run longer than UKUPNO_VREME_ANIMIRANJA_1, phase 2 starts and
                // the scale snaps back to the region's base value.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
                {
            
                    timeOfAnimation1[i] = 0.0f;          
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;  
                    timeOfAnimation2[i] = 0.0f;

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        //POVRATKA NA NORMALNU VREDNOST
                        float tmpAyAyAy1 = 1.0f * vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(tmpAyAyAy1, tmpAyAyAy1, 1.0f);
                    }
                    else
                    {
                        float tmpAyAyAy1 = 1.0f * vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(tmpAyAyAy1, tmpAyAyAy1, 1.0f);
                    }
                }
                else
                {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        // Linear growth from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 times the
                        // zoom. For example, with the percentage at 0.5, halfway through phase 1
                        // the scale is 1.25 times the zoom.
                        float tmpAyAyAy = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(tmpAyAyAy, tmpAyAyAy, 1.0f);
                    }
                    else
                    {
                        float tmpAyAyAy = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija; 
                        predmeti[i].transform.localScale = new Vector3(tmpAyAyAy, tmpAyAyAy, 1.0f);
                    }
                }
            }
            if (animacija2UToku[i])
            {
                timeOfAnimation2[i] = timeOfAnimation2[i] + Time.deltaTime;
                // When phase 2 ends, the item is deactivated and its scale reset, so a later
                // reactivation shows it at its normal size.
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
                {
                    timeOfAnimation2[i] = 0.0f;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0.0f;

                    predmeti[i].SetActive(false);

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                    }
                    else
                    {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                    }

                    // Points animation starts only after the item has fully disappeared.
                    PostaviParametreZaPocetakAnimacijePoena(i); 
                }
                else
                {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                    {
                        float tmpAyAyAy;
                        float tmpAyAyAy1 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
                        // Linear shrink from (1 + PROCENAT_UVECANJA_ANIMACIJA_1) times the zoom
                        // down to 0 over phase 2. At the halfway point the item is half of its
                        // peak size.
                        tmpAyAyAy = tmpAyAyAy1 - tmpAyAyAy1 * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[i].transform.localScale = new Vector3(tmpAyAyAy, tmpAyAyAy, 1.0f);
                        // Spin of 1500 degrees per second of phase 2. For example, after 0.2 s the
                        // angle is 300 degrees.
                        float RotateThisotngoe = timeOfAnimation2[i] * 1500;
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, RotateThisotngoe);
                    }
                    else
                    {
                        float tmpAyAyAy;
                        float tmpAyAyAy1 = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
                        tmpAyAyAy = tmpAyAyAy1 - tmpAyAyAy1 * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[i].transform.localScale = new Vector3(tmpAyAyAy, tmpAyAyAy, 1.0f);
                        float RotateThisotngoe = timeOfAnimation2[i] * 1500;
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, RotateThisotngoe);
                    }
                }
            }
        }

        // Recomputed every frame: the flag stays true while any item is in either phase and drops
        // to false once all have finished.
        animiranjeNadjenogPredmeta = false;
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                if (animacija1UToku[i])
                {
                    animiranjeNadjenogPredmeta = true;
                }
                if (animacija2UToku[i])
                {
                    animiranjeNadjenogPredmeta = true;
                }
            }
        }
}
