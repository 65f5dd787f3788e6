/*
 * Sets up and runs the item search for a level scene: which items are searched, their names, the
 * score and time display, pointer hover and click handling, and the animation of found items. Both
 * setup methods fill the same shared state. currentPlayerDaLiSeTraziDatiPredmet and
 * currentPlayerDaLiJeNadjenDatiPredmet hold 1 or 0 for each item index, and
 * nizIndexaDaLiSeTraziDatiPredmet maps each display slot to its item index. PritisnutoDugme turns
 * a clicked object into an item index or a code; PostaviParametreZaPocetakAnimacije then marks
 * that item found and starts phase one, which AnimirajNadjenePredmete advances by Time.deltaTime
 * on each call. Item indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and those
 * at or above it form two ranges, each with its own selection cap, zoom value and visibility rule.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level11: MonoBehaviour {

    /// <summary>
    /// Chooses the searched items in one of three ways: restore them from saved progress, draw them
    /// at random, or take a fixed contiguous block chosen by cheatOnSwitch. It then draws the time
    /// and score and resets every item's scale and rotation. uzetiSnimljenePodatke takes priority,
    /// so cheatOn is only checked when no saved data is requested.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch) {

        bool cheatOn1 = cheatOn;
        int cheatOnSwitch1 = cheatOnSwitch;

        // This call comes first because the time display at the end branches on
        // currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex); //ucitavamo iz fajla osobine "TimedMode" i "RelaxedMode"

        if (uzetiSnimljenePodatke == true) {

            // This branch picks no items and does not reset the score or time. It only renders
            // whatever nizKojiPamtiIndexe holds after the load call, so each of its first
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries must be a valid item index.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                // Slot i shows the name of item nizKojiPamtiIndexe[i]. The slot's position comes
                // from the per-slot coordinate tables, and its width scale comes from the per-item
                // scale table.
                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1, 1);
                // Mirrors the slot-to-item map, so PostaviParametreZaPocetakAnimacije can find the
                // slot whose text must change when that item is found.
                nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
            }
        }
        else if (cheatOn1 == false) {

            // A new random selection starts from zero points and stars with the full timed-mode
            // time. The int and float copies of the remaining time are kept equal.
            currentPlayerBrojPoena = 0; //poeni se vezuju za tekuceg igraca
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;

            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            //slucajan izbor predmeta koji se traze

            int brojOdabranihPredmeta = 0;

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                // -100 marks a slot as unfilled. Random.Range below never returns a negative
                // value, so the duplicate check at the next step never matches an empty slot.
                nizKojiPamtiIndexe[i] = -100;
            }

            // Each pass draws one candidate. A rejected candidate (a duplicate, or one whose range
            // is already at its cap) is simply dropped and redrawn, so the loop ends only after a
            // pass fills the last slot.
            while (brojOdabranihPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {

                // The integer overload of Random.Range excludes its upper bound, so candidates run
                // from 0 to UKUPAN_BROJ_PREDMETA - 1.
                int slucajniIndeks = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);

                bool daLiJeNovIndeks = true;
                // Scans every slot, not only the filled ones. This is correct because unfilled
                // slots still hold -100.
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                    if (nizKojiPamtiIndexe[i] == slucajniIndeks) {
                        daLiJeNovIndeks = false;
                    }
                }

                if (daLiJeNovIndeks == true) {

                    if (slucajniIndeks < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {

                        // Counts how many of the items picked so far come from the lower range.
                        // For example, with 10 such items already chosen, any further lower-range
                        // candidate is rejected and only upper-range items can fill the remaining
                        // slots.
                        int brojUGlavnojSlici = 0;
                        for (int i = 0; i < brojOdabranihPredmeta; i++) {
                            if (nizKojiPamtiIndexe[i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                                brojUGlavnojSlici++;
                            }
                        }

                        if (brojUGlavnojSlici < 10) { //najvise 10 predmeta iz glavne slike
                            nizKojiPamtiIndexe[brojOdabranihPredmeta] = slucajniIndeks;
                            brojOdabranihPredmeta++;
                        }
                    }
                    else {

                        // The upper range is capped at 2 picks in the same way. This limits both
                        // how many of the selected items can come from each range and the total
                        // that can be reached: 10 + 2.
                        int brojUSkrivenojPozadini = 0;
                        for (int i = 0; i < brojOdabranihPredmeta; i++) {
                            if (nizKojiPamtiIndexe[i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                                brojUSkrivenojPozadini++;
                            }
                        }

                        if (brojUSkrivenojPozadini < 2) { //najvise 2 predmeta iz skrivene pozadine
                            nizKojiPamtiIndexe[brojOdabranihPredmeta] = slucajniIndeks;
                            brojOdabranihPredmeta++;
                        }
                    }
                }
            }

            // Clears both flag arrays for every item before the new selection is marked, so no
            // flags from an earlier game carry over.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0; //true i false nije bilo pogodno pretvoriti iz Save file-a u kod, pa ide 1 i 0
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }

            // Sets the searched flag to 1 for exactly the item indices in the selection. The inner
            // loop only locates index nizKojiPamtiIndexe[i] within the flag array.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
                    if (j == nizKojiPamtiIndexe[i]) {
                        currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
                    }
                }
            }

            // Renders the fresh selection in the same way as the restore branch, so both paths
            // leave the slot texts and nizIndexaDaLiSeTraziDatiPredmet consistent.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
                ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
                ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1, 1);
                nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
            }
        }
        else {

            // In the fixed-block branch the score, stars and time are reset just as for a random
            // pick.
            currentPlayerBrojPoena = 0; //poeni se vezuju za tekuceg igraca
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;

            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
            }

            // Marks the contiguous block cheatOnSwitch*N to (cheatOnSwitch+1)*N - 1, where N is
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. With N = 4 and cheatOnSwitch = 2, items 8 to 11
            // are searched. The block's last index must stay below UKUPAN_BROJ_PREDMETA.
            for (int i = cheatOnSwitch1 * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch1 + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
            }

            int j = 0;
            // Fills the slots in ascending item index order. Here scaleIspisaPredmeta is read by
            // slot j, not by item index.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                    ispisPredmeta[j].text = imenaSvihPredmeta[i];
                    ispisPredmeta[j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j], TEXT_PREDMETA_KOORDINATA_Y[j], 0);
                    ispisPredmeta[j].transform.localScale = new Vector3(scaleIspisaPredmeta[j], 1, 1);
                    j++;
                }
            }
            j = 0;
            // A second pass in the same ascending order, so slot j in
            // nizIndexaDaLiSeTraziDatiPredmet names the same item whose text went into
            // ispisPredmeta[j].
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                    nizIndexaDaLiSeTraziDatiPredmet[j] = i;
                    j++;
                }
            }
        }

        //vreme

        if (currentPlayerTimedRelaxedMode == 1) { //Relaxed
            // In relaxed mode, a fixed string replaces the clock.
            textTime.text = stringRELAXED;
        }

        else {  //Timed

            // Splits the seconds into two digits of minutes and two digits of seconds. For
            // example, 125 gives 2 minutes and 5 seconds, shown after the prefix as 02:05. From
            // 6000 seconds upward, the tens value reaches 10 and the minutes print as three
            // digits, for example 100:00.
            int preostaloToMinG = currentPlayerPreostaloVreme / 60;
            int preostaloToSecG = currentPlayerPreostaloVreme % 60;

            int prvaCifraSekundiG = preostaloToSecG % 10;
            int drugaCifraSekundiG = preostaloToSecG / 10;

            int prvaCifraMinutaG = preostaloToMinG % 10;
            int drugaCifraMinutaG = preostaloToMinG / 10;

            textTime.text =
                stringTimeDveTacke +
                System.Convert.ToString(drugaCifraMinutaG) +
                System.Convert.ToString(prvaCifraMinutaG) +
                ":" +
                System.Convert.ToString(drugaCifraSekundiG) +
                System.Convert.ToString(prvaCifraSekundiG);
        }

        // The raw number is written first, and LokalizujPrikazTextScore then runs with the same
        // value.
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);

        //skaliranje predmeta

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Resets every item, including the upper range, to the base zoom with no rotation.
            // This clears any scale or spin left over from AnimirajNadjenePredmete.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
        }

    }//krajLevelOdaberiKojiPredmetiSeTraze
    //-------------------------------------------------------------------------------------------------

    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici) {
        
        // Rebuilds the level for a fixed block chosen by cheatOnSwitch, with no random pick and no
        // saved data. It also hides all point and star pop-ups, restores visibility and circles
        // for every item, and shows only what belongs to the current view, as chosen by
        // daLiSmoUOsnovnojSlici.
        int cheatOnSwitch1 = cheatOnSwitch;
        bool daLiSmoUOsnovnojSlici1 = daLiSmoUOsnovnojSlici;

        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex); //ucitavamo iz fajla osobine "TimedMode" i "RelaxedMode"

        // Fixes both HUD text sizes at 40 on every rebuild.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

        // Each item has one point pop-up per range. Both are rescaled to their range's zoom and
        // hidden, so no pop-up from a previous round stays visible.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].SetActive(false);

            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);


        }

        // Together with the next loop this covers star indices 0 to 2999, so both star arrays must
        // hold at least 3000 entries. Both loops do the same work.
        for (int i = 0; i < 2250; i++) {

            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen[i].SetActive(false);

            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }

        for (int i = 2250; i < 3000; i++) {

            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen[i].SetActive(false);
            
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }

        currentPlayerBrojPoena = 0; //poeni se vezuju za tekuceg igraca
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;

        // The time restarts at the full timed-mode value even in relaxed mode. In relaxed mode the
        // display below simply shows the fixed string instead.
        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        //predmeti koji se traze

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 0; //true i false nije bilo pogodno pretvoriti iz Save file-a u kod, pa ide 1 i 0
            currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
        }

        // The same block rule as in the first method: item indices cheatOnSwitch*N up to, but not
        // including, (cheatOnSwitch+1)*N.
        for (int i = cheatOnSwitch1 * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch1 + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }

        //predmeti koji se traze  Ispis: Lose shoe, Parking ticket, Furniture, Garbage
        int j = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                    ispisPredmeta[j].text = imenaSvihPredmeta[i]; // "Lose shoe", "Parking ticket", "Furniture", "Garbage"
                    ispisPredmeta[j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j], TEXT_PREDMETA_KOORDINATA_Y[j], 0);
                    ispisPredmeta[j].transform.localScale = new Vector3(scaleIspisaPredmeta[j], 1, 1);
                    // Resets the slot colour to opaque white, undoing the red or transparent
                    // colour that PostaviParametreZaPocetakAnimacije gives found items.
                    ispisPredmeta[j].color = new UnityEngine.Color(1f, 1f, 1f, 1f);
                    j++;
                }
         }
         // Rebuilt in the same ascending order as the text slots, so slot j refers to the same
         // item in both arrays.
         j = 0;
         for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
                    nizIndexaDaLiSeTraziDatiPredmet[j] = i; // "Lose shoe", "Parking ticket", "Furniture", "Garbage"
                    j++;
                }
         }

        //vreme   

        if (currentPlayerTimedRelaxedMode == 1) { //Relaxed
            textTime.text = stringRELAXED;
        }

        else {  //Timed

            // Same two-digit minute and second split as in LevelOdaberiKojiPredmetiSeTraze.
            int preostaloToMinG = currentPlayerPreostaloVreme / 60;
            int preostaloToSecG = currentPlayerPreostaloVreme % 60;

            int prvaCifraSekundiG = preostaloToSecG % 10;
            int drugaCifraSekundiG = preostaloToSecG / 10;

            int prvaCifraMinutaG = preostaloToMinG % 10;
            int drugaCifraMinutaG = preostaloToMinG / 10;

            textTime.text =
                stringTimeDveTacke +
                System.Convert.ToString(drugaCifraMinutaG) +
                System.Convert.ToString(prvaCifraMinutaG) +
                ":" +
                System.Convert.ToString(drugaCifraSekundiG) +
                System.Convert.ToString(prvaCifraSekundiG);
        }


        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);


        //skaliranje predmeta

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {

            // The found flags were all cleared above, so every item in the lower range ends up
            // active here, with base zoom and no rotation.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                predmeti[i].SetActive(true);
            }
            else  {
                predmeti[i].SetActive(false);
            }
        } 

        // Upper-range items take the base zoom value too, not the separate zoom used for them
        // elsewhere. They are visible only when daLiSmoUOsnovnojSlici is false.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {

            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

            if (daLiSmoUOsnovnojSlici1 == false) {
                if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                    predmeti[i].SetActive(true);
                }
                else  {
                    predmeti[i].SetActive(false);
                }
            }
            else  {
                predmeti[i].SetActive(false);
            }
        } 

        // A circle is shown exactly for the searched, unfound items in the lower range. After this
        // reset, that means every searched item in this range.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {   
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) { //customize se moze za svaki predmet posebno

                krugZaVaranje[i].SetActive(true);
            }
            else {
                krugZaVaranje[i].SetActive(false);
            }
        }

        // Upper-range circles follow the same rule, but only outside the main view. In the main
        // view they are always hidden.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {   
            if (daLiSmoUOsnovnojSlici1 == false) {
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) { //customize se moze za svaki predmet posebno
                    krugZaVaranje[i].SetActive(true);
                }
                else  {
                    krugZaVaranje[i].SetActive(false);
                }
            }
            else {
                krugZaVaranje[i].SetActive(false);
            }
        }
 
        // The port circle depends only on the block number: it is shown for block 3 and above,
        // whatever the items in that block are.
        if (cheatOnSwitch1 >= 3) {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }


    }//krajLevelOdaberiKojiPredmetiSeTrazeRightMouseButton
    //-------------------------------------------------------------------------------------------------


    public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn) {

        // Hides the port circle once no searched item in the upper range is still unfound. It
        // never turns the circle back on, and it does nothing unless cheatOn is true.
        bool cheatOn1 = cheatOn;

        if (cheatOn1 == true) {
            
            bool daLiPostojeNadjeniPredmetiUPozadini = false;

            // Despite the flag's name, the scan sets it to true when a searched item in the upper
            // range has not yet been found. The circle stays as it is in that case.
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {   
                if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) { 
                    daLiPostojeNadjeniPredmetiUPozadini = true;
                }
            }

            if (daLiPostojeNadjeniPredmetiUPozadini == false) {
                krugZaVaranjePortaSkrivenePozadine.SetActive(false);
            }

        }

    }//krajIskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj

    //-------------------------------------------------------------------------------------------------

    public bool MouseOver(GameObject pogodjeniObjekat) {

        // The zoom sprites come in pairs: base index 0 when zoom is off and 2 when it is on, with
        // the hovered variant at base + 1. So mustraZoomIn is read at indices 0 to 3.
        int cheatOnZoomInMustra;

        if (zumiranjeUkljuceno == true) {
            cheatOnZoomInMustra = 2;
        }
        else {
            cheatOnZoomInMustra = 0;
        }

        bool vratiTrueAkoJeMisNaDugmencetu = false;

        //predmeti
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {   

            // Only lower-range items that are searched and still unfound count as hover targets.
            // Found or unsearched items return false and change no sprite.
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) { //customize se moze za svaki predmet posebno
                vratiTrueAkoJeMisNaDugmencetu = true;
            }
        }

        //skrivena lokacija
        if (PostojiSkriveniPredmetUSkrivenojPozadini() == true && portDoSkrivenePozadine == pogodjeniObjekat) {

            // The star animation is started again on each call while the pointer rests on the port
            // and the condition holds. Every other button is switched to its idle sprite.
            AktivirajAnimiranjeZvezdicaSkrivenePozadine();
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra].GetComponent<SpriteRenderer>().sprite;

            vratiTrueAkoJeMisNaDugmencetu = true;

        }


        //ostala dugmad:

        //igrajtekuciNivo
        if (backToMainMenu == pogodjeniObjekat) {

            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra].GetComponent<SpriteRenderer>().sprite;

            vratiTrueAkoJeMisNaDugmencetu = true;
        }


        //zoomIn
        if (zoomIn == pogodjeniObjekat) {

            // The hovered variant is one index above the current zoom state's idle sprite.
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra + 1].GetComponent<SpriteRenderer>().sprite;
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            vratiTrueAkoJeMisNaDugmencetu = true;
        }

        //hint
        if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true) {

            // The hint shows its hovered sprite and counts as hovered only after
            // trenutnoVremePunjenjaHint has reached UKUPNO_VREME_PUNJENJA_HINT. Before that, the
            // hint sprite is left as it is and the method can still return false.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
                hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                vratiTrueAkoJeMisNaDugmencetu = true;
            }

            // The other buttons are reset whether or not the hint is charged.
            portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra].GetComponent<SpriteRenderer>().sprite;
        }
        
        return vratiTrueAkoJeMisNaDugmencetu;
    }//krajMouseOver
    //-------------------------------------------------------------------------------------------------

    public void MouseNotOver() {

        // Restores every button handled by MouseOver to its idle sprite, using the same 0 or 2
        // zoom base so the zoom icon keeps its current on or off look.
        int cheatOnZoomInMustra;

        if (zumiranjeUkljuceno == true) {
            cheatOnZoomInMustra = 2;
        }
        else {
            cheatOnZoomInMustra = 0;
        }

        //igrajtekuciNivo
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

        //zoomIn
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra].GetComponent<SpriteRenderer>().sprite;

        //hint
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

        //skrivena lokacija
        portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
      
    }//krajMouseNotOver
    //-------------------------------------------------------------------------------------------------

    public bool MouseOverZoomIn(GameObject pogodjeniObjekat) {

        // A narrower hover check for the zoom button alone. It does not touch the port sprite.
        int cheatOnZoomInMustra;

        if (zumiranjeUkljuceno == true) {
            cheatOnZoomInMustra = 2;
        }
        else {
            cheatOnZoomInMustra = 0;
        }

        bool vratiTrueAkoJeMisNaDugmencetu = false;
 
        //zoomIn
        if (zoomIn == pogodjeniObjekat) {

            zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            vratiTrueAkoJeMisNaDugmencetu = true;
        }

        return vratiTrueAkoJeMisNaDugmencetu;
    }//krajMouseOverZoomIn
    //-------------------------------------------------------------------------------------------------

    public void MouseNotOverZoomIn() {

        // Undoes MouseOverZoomIn. As there, the port sprite is left unchanged.
        int cheatOnZoomInMustra;

        if (zumiranjeUkljuceno == true) {
            cheatOnZoomInMustra = 2;
        }
        else {
            cheatOnZoomInMustra = 0;
        } 

        //igrajtekuciNivo
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

        //zoomIn
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra].GetComponent<SpriteRenderer>().sprite;

        //hint
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

    }//krajMouseNotOverZoomIn
    //-------------------------------------------------------------------------------------------------

    public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat) {

        // Works like MouseOverZoomIn but reads zumiranjeUkljucenoSkrivenaLokacija and changes
        // zoomInSkrivenaLokacija. It uses the same four-entry mustraZoomIn sprite set.
        int cheatOnZoomInMustra;

        if (zumiranjeUkljucenoSkrivenaLokacija == true) {
            cheatOnZoomInMustra = 2;
        }
        else {
            cheatOnZoomInMustra = 0;
        }

        bool vratiTrueAkoJeMisNaDugmencetu = false;
 
        //zoomIn
        if (zoomInSkrivenaLokacija == pogodjeniObjekat) {

            zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

            vratiTrueAkoJeMisNaDugmencetu = true;
        }

        return vratiTrueAkoJeMisNaDugmencetu;
    }//krajMouseOverZoomInSkrivenaLokacija
    //-------------------------------------------------------------------------------------------------

    public void MouseNotOverZoomInSkrivenaLokacija() {

        // Restores the idle look of zoomInSkrivenaLokacija for its own zoom state, plus the back
        // and hint buttons.
        int cheatOnZoomInMustra;

        if (zumiranjeUkljucenoSkrivenaLokacija == true) {
            cheatOnZoomInMustra = 2;
        }
        else {
            cheatOnZoomInMustra = 0;
        } 

        //igrajtekuciNivo
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

        //zoomIn
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[cheatOnZoomInMustra].GetComponent<SpriteRenderer>().sprite;

        //hint
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;


    }//krajMouseNotOverZoomInSkrivenaLokacija
    //-------------------------------------------------------------------------------------------------

    public int PritisnutoDugme(GameObject pogodjeniObjekat) {

        //vracamo i- indeks predmeta za onDisableMouse i PostaviParametreZaPocetakAnimacije, 102 za Zoom In, 101 za Hint, 109 za igrajTekuciNivo a -10 za else
        int dajIndeksZaDalji = -10;

        //hint
        if (pogodjeniObjekat == hintHint && DaLiPostojiHintUProstoriji() == true) {
            // The hint only gives its code when DaLiPostojiHintUProstoriji allows it. Otherwise a
            // hint click falls through to -10.
            dajIndeksZaDalji = 101;
        }


        //igrajtekuciNivo
        if (backToMainMenu == pogodjeniObjekat) {
            // The checks run in order and a later match overwrites an earlier one, so the port
            // check decides the result whenever the same object matches more than one test.
            dajIndeksZaDalji = 109;
        }

        //zoomIn
        if (zoomIn == pogodjeniObjekat) {
            dajIndeksZaDalji = 102;
        }


        //predmeti
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {   

            // A click on a lower-range item returns its index only while it is searched and
            // unfound. Clicking an item already found, or one not searched, returns -10.
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) { //customize se moze za svaki predmet posebno
                dajIndeksZaDalji = i;
            }
        }

        //portDoSkrivenePozadine
        if (portDoSkrivenePozadine == pogodjeniObjekat) {
            // The port returns UKUPAN_BROJ_NIVOA, not one of the fixed codes.
            dajIndeksZaDalji = UKUPAN_BROJ_NIVOA;
        }

        return dajIndeksZaDalji;
    }//krajPritisnutoDugme
    //-------------------------------------------------------------------------------------------------


    public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {

        // Marks item i as found at once, before any animation, and then starts phase one of its
        // animation. i must be listed in nizIndexaDaLiSeTraziDatiPredmet, because the slot lookup
        // otherwise stays at -1.
        bool cheatOn1 = cheatOn;

        int indeksZaTrazeneiNadjenePredmete = -1;

        //animacijaNadjenogPredmeta
        currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;

        // Finds the display slot that holds item i. If the item is listed more than once, the last
        // match wins.
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
            if (nizIndexaDaLiSeTraziDatiPredmet[j] == i) {
                indeksZaTrazeneiNadjenePredmete = j;
            }
        }

  
        if (cheatOn1 == true) {
            // With cheatOn the slot text turns opaque red and the item's circle is hidden. Without
            // it, the text becomes fully transparent, which removes it from view.
            ispisPredmeta[indeksZaTrazeneiNadjenePredmete].color = new UnityEngine.Color(1f,0,0,1f);
            krugZaVaranje[i].SetActive(false);
        }
        else {
            ispisPredmeta[indeksZaTrazeneiNadjenePredmete].color = new UnityEngine.Color(0,0,0,0);
        }
          
        // Starts phase one from zero and sets the shared busy flag straight away.
        // AnimirajNadjenePredmete later recomputes that flag from all items.
        animiranjeNadjenogPredmeta = true;
        animacija1UToku[i] = true;
        timeOfAnimation1[i] = 0;
        // The start scale uses the zoom value of the item's own range.
        if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        else {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }
    }//krajPostaviParametreZaPocetakAnimacije
    //-------------------------------------------------------------------------------------------------

    public void AnimirajNadjenePredmete() {

        // Moves every item through two timed phases. Phase one grows the item, and phase two
        // shrinks and spins it, then hides it and starts its point animation.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {  
        
            if (animacija1UToku[i] == true || animacija2UToku[i] == true) {
                // An item in either phase is drawn with sortingOrder 100 so it sits above the
                // others. When idle, each item falls back to its own index as its order.
                predmeti[i].GetComponent<Renderer>().sortingOrder = 100; //u animaciji predmet se krece ispred svega
            }
            else {
                predmeti[i].GetComponent<Renderer>().sortingOrder = i;
            }

            if (animacija1UToku[i] == true) {

                timeOfAnimation1[i] += Time.deltaTime;

                // Once phase one is over, the scale returns to the base size and phase two begins.
                // Because the next block runs in the same call, phase two also gets this frame's
                // deltaTime.
                if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
                    timeOfAnimation1[i] = 0;
                    animacija1UToku[i] = false;
                    animacija2UToku[i] = true;
                    timeOfAnimation2[i] = 0;

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        float dd = 1f*vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(dd, dd, 1);
                    }
                    else {
                        float dd = 1f*vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(dd, dd, 1);
                    }
                }
                else {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        // The scale grows linearly from 1x to (1 + PROCENAT_UVECANJA_ANIMACIJA_1)x
                        // of the range's zoom. For example, with a value of 0.5, half-way through
                        // phase one it is 1.25x.
                        float dd = (1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
                        predmeti[i].transform.localScale = new Vector3(dd, dd, 1);
                    }
                    else {
                        float dd = (1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranjaSkrivenaLokacija;
                        predmeti[i].transform.localScale = new Vector3(dd, dd, 1);
                    }
                }       

            }//if_animacija1UToku == true


            if (animacija2UToku[i] == true) {

                timeOfAnimation2[i] += Time.deltaTime;

                // At the end of phase two the item is hidden and its base scale is restored.
                // PostaviParametreZaPocetakAnimacijePoena(i) then takes over, and the item does
                // not animate again unless something restarts phase one.
                if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
                    timeOfAnimation2[i] = 0;
                    animacija2UToku[i] = false;
                    timeOfAnimation1[i] = 0;
                    predmeti[i].SetActive(false);

                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
                    }
                    else {
                        predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
                    }

                    PostaviParametreZaPocetakAnimacijePoena(i);
                }
                else {
                    if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                        float dd;
                        // The scale falls linearly from (1 + PROCENAT_UVECANJA_ANIMACIJA_1)x down
                        // to 0 over UKUPNO_VREME_ANIMIRANJA_2.
                        float gg = (1f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
                        dd = gg - gg*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[i].transform.localScale = new Vector3(dd, dd, 1);
                        // The rotation is the elapsed phase-two time times 1500, in degrees around
                        // z. So 0.1 s into the phase gives 150 degrees.
                        float hh = timeOfAnimation2[i]*1500;
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, hh);
                    }            
                    else {
                        float dd;
                        float gg = (1f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
                        dd = gg - gg*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
                        predmeti[i].transform.localScale = new Vector3(dd, dd, 1);
                        float hh = timeOfAnimation2[i]*1500;
                        predmeti[i].transform.localEulerAngles = new Vector3(0, 0, hh);
                    }
                        
                }
 
            }// if_animacija2UToku == true

        }//krajBrojaPredmeta

        // Recomputed after the loop: the flag stays true only while at least one item is still in
        // either phase.
        animiranjeNadjenogPredmeta = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { 
            if (animacija1UToku[i] == true) {
                animiranjeNadjenogPredmeta = true;
            }
            if (animacija2UToku[i] == true) {
                animiranjeNadjenogPredmeta = true;
            }
        }

                      
    }//animiranjePredmeta

}//krajklase
