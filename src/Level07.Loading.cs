/*
 * Builds and resets this level's scene. GamePlayUcitaj clones every prefab once, and most overlays
 * get a second copy for the hidden area, shifted right by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU
 * and often down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Label scales are worked out first,
 * because the label layout reads them. Two pairs of zoom methods, one pair for the main picture
 * and one for the hidden picture, share one animation timer: the start method raises a flag, and
 * the end method copies current positions into the enlarged-coordinate arrays and clears it.
 * LevelAktiviraj then sets visibility from the player's found and sought flags, the cheat inputs
 * and the hint timer, which PostaviTrenutnoVremePunjenjaHint fills for a new game.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour {
    /// <summary>
    /// Creates every scene object for the level once, then fills in item labels, hint stars, point
    /// displays and dialogs. All objects are instantiated at fixed world coordinates with no
    /// rotation. Many dialogs get a twin placed at the hidden area so that either camera position
    /// shows one copy.
    /// </summary>
    public void GamePlayUcitaj() {
        // Runs before any instantiation, so whatever it prepares is in place before the item
        // coordinate arrays are read below.
        PreuzmiPocetnePozicijePredmeta();      
        // Must come before the label loop further down, which copies scaleIspisaPredmeta into each
        // label's X scale.
        PostaviSkaliranjeIspisaPredmeta();         

        pozadina = Instantiate(mustraPozadina, new Vector3(0,0,0), Quaternion.identity);
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927,-512,0), Quaternion.identity);
        // The hint icon starts from prefab 0 and sits at the same spot as its backing panel,
        // (-927,-512).
        hintHint = Instantiate(mustraHint[0], new Vector3(-927,-512,0), Quaternion.identity);        
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0,-480,0), Quaternion.identity);
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928,-480,0), Quaternion.identity);
        // A second zoom button at the same spot as the first; LevelAktiviraj shows the first and
        // hides this one.
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928,-480,0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928,-544,0), Quaternion.identity);
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544,0), Quaternion.identity);
        // The score and time texts are existing scene objects, so they are only moved, not cloned;
        // LevelAktiviraj sets the same positions again.
        textScore.transform.localPosition = new Vector3(-887,491,0);
        time = Instantiate(mustraTime, new Vector3(697,544,0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587,491,0);    
        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0), Quaternion.identity);
        // The cheat circle for the port is stacked on the port itself, so showing it marks the
        // port's position.
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0), Quaternion.identity);

        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0,0), Quaternion.identity);
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0,0), Quaternion.identity);

        for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            // Every port star starts at the port's own coordinates; later movement is held in the
            // trenutnaPozicija arrays.
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0), Quaternion.identity);   
        }   
        // Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main
        // picture and use their coordinates unchanged.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {        
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);        
        }     
        // The remaining items belong to the hidden picture, so their X is shifted by the hidden
        // camera offset while Y stays the same. For example, an item stored at X 100 is placed at
        // 100 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);       
        }
        // One cheat circle is placed per main-picture item, on the item's position. Inside this
        // loop the index stays below the main-picture count, so each of these circles gets "New
        // Layer 2".
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            if(i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }
        // Cheat circles for hidden-picture items are shifted by the same X offset as their items.
        // Inside this loop the index is always at or above the main-picture count, so each of
        // these circles gets "New Layer 4".
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            if(i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }
        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE items get on-screen labels. Each label
        // takes its name, its fixed slot and the X scale from PostaviSkaliranjeIspisaPredmeta, so
        // long names shrink horizontally and keep their height.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);                
        }
        textScore.text = String.Empty;
        // The time text starts as stringTimeDveTacke and the score text starts empty.
        textTime.text = stringTimeDveTacke;
        slikaZaHint.transform.localPosition = new Vector3(-927,-512,0);
        // Eight hint stars are made for each picture; zvezdicaZaHint,
        // zvezdicaZaHintSkriveneLokacije and sizeZvezdiceZaHint must all hold at least 8 entries,
        // as LevelAktiviraj also loops to 8.
        for(int i = 0; i < 8; i++) {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927,-512,0), Quaternion.identity);
            // Each star's size is its own base size times the main picture's zoom value; the
            // hidden-picture copy below uses the hidden zoom value instead.
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i],0);
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073,-512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i],0);
        }
        // Picks the point-display prefab from the item's point value: 100 gives prefab 0, 250
        // gives prefab 1 and 400 gives prefab 2. For example, an item worth 400 is drawn with
        // mustraPrikazPoena[2].
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            int indexZaPrikazPoena = 0;
            // A value that matches none of the three keeps prefab 0.
            if(brojPoenaPredmeta[i] == 100) {
                indexZaPrikazPoena = 0;     
            } 
            if(brojPoenaPredmeta[i] == 250) {
                indexZaPrikazPoena = 1;     
            }  
            if(brojPoenaPredmeta[i] == 400) {
                indexZaPrikazPoena = 2;     
            }                                                            
            prikazPoena[i] = Instantiate(mustraPrikazPoena[indexZaPrikazPoena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);      
            // The hidden-area copy of each point display is shifted on both axes, unlike the
            // hidden items, which are shifted on X only.
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[indexZaPrikazPoena], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);                                       
        }
        // Both star pools are filled to 3000 entries at z = 1.
        // PostaviKrajnjuPozicjiuElemenataZumiranja copies the same 3000 positions, so every array
        // sized by this count must hold at least 3000 entries.
        for(int i = 0; i < 3000; i++) {                        
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity); 
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity); 
        }
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0,0,0), Quaternion.identity);
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0,0,0), Quaternion.identity);
        // Both butterfly animations share one uniform scale; Z is left at 1.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1); 
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1); 
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0,0,0), Quaternion.identity);
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X,-160,0), Quaternion.identity);
        // Unlike the main-picture Yes and No buttons, which use named X constants, the hidden-area
        // copies use literal X positions and are dropped by the hidden Y offset.
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865,-160-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X,-160,0), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(10135,-160-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity); 
        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0,0,0), Quaternion.identity);
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0,-190,0), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,-190-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0,0,0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0,-190,0), Quaternion.identity);
        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687,50,0), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(10687,50-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687,WATCH_OUT_OK_KOORDINATA_Y,0), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(10687,WATCH_OUT_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697,WATCH_OUT_STRELICA_KOORDINATA_Y,0), Quaternion.identity);
        // Both warning arrows are turned 180 degrees about Z, so they are drawn upside down
        // relative to the prefab.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0,0,180);
        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(10697,WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0,0,180);
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597,50,0), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(10597,50-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597,RELAXED_MODE_OK_KOORDINATA_Y,0), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(10597,RELAXED_MODE_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0), Quaternion.identity);
        // The hidden-area toggle is a sprite, not a UI toggle, and sits 42 units above the shifted
        // toggle Y.
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357,RELAXED_MODE_TOGLE_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42,0), Quaternion.identity);
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X,RELAXED_MODE_TOGLE_KOORDINATA_Y,0);                          
        // A stored mode of 0 turns the UI toggle off and shows sprite 0 on the hidden copy. Any
        // other value turns it on and shows sprite 1, so both copies always show the same state.
        if(currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false; 
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true; 
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }                
        // The middle large star and its ghost are created at the origin. The side stars sit at Y
        // -40 and are tilted 20 degrees left and right below, and each ghost gets the same tilt as
        // its star.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0,0,0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0,0,0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40,0), Quaternion.identity);
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0,0,20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0,0,-20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0,0,20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0,0,-20);
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            // Score stars start at the same point as the score panel, and time stars at the time
            // panel.
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544,0), Quaternion.identity);
        }
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697,544,0), Quaternion.identity);
        }    
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X,115,0);  
        // The empty-click objects use positions held in fields rather than constants, one for each
        // picture.
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0), Quaternion.identity); 
    }    
    /// <summary>
    /// Estimates each item name's width as its character count times PROSECNA_SIRINA_SLOVA. An
    /// empty name gives width 0 and takes the else branch.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta() {
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            float duzinaTextaZaIspisPredmeta = 0f;
            string stringImenaSvihPredmeta = imenaSvihPredmeta[i];
            foreach (char c in stringImenaSvihPredmeta) {
                duzinaTextaZaIspisPredmeta += PROSECNA_SIRINA_SLOVA;
            }  
            // Past 411.1111 the label is squeezed so that 333 / width becomes its X scale. For a
            // width of 666 the scale is 0.5, and just at the threshold it is about 0.81. The
            // stored pixel width is then capped to SIRINA_ZA_ISPIS_IMENA_PREDMETA.
            if(duzinaTextaZaIspisPredmeta > 411.1111f) {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / duzinaTextaZaIspisPredmeta;    
            }
            else {
                // Short names keep their estimated width and the standard scale.
                sirinaIspisaPredmetaUPixelima[i] = duzinaTextaZaIspisPredmeta;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }
    /// <summary>
    /// Starts a main-picture zoom: it clears the shared timer, which the hidden-picture methods
    /// also reset, and raises the flag that the end method clears.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja() {
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljuceno = true;
    }
    /// <summary>
    /// Ends a main-picture zoom. The current positions of main-picture items, point displays, the
    /// port, port stars and point stars become the new enlarged coordinates, so the next zoom
    /// starts from where this one stopped.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
        timeOfAnimationZoomIn = 0;
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        } 
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }
        // Uses the same 3000 count as the star pools built in GamePlayUcitaj.
        for(int i = 0; i < 3000; i++) {                        
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];            
        }        
        // The background centre is kept as the enlarged centre and then reset to 0. The order
        // matters: swapping these lines would store 0.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa; 
        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;        
        zumiranjeUkljuceno = false;        
    }
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }
    /// <summary>
    /// The hidden-picture counterpart covers only item indices from the main-picture count up to
    /// UKUPAN_BROJ_PREDMETA, so main-picture snapshots are left untouched.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn = 0;
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];
            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        } 
        // As in the main-picture version, the centre is saved before it is reset to 0.
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa; 
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;        
        zumiranjeUkljucenoSkrivenaLokacija = false;        
    }
    /// <summary>
    /// Shows the main-picture view and hides the hidden-picture zoom button and all hint stars. It
    /// also resets the warning flag, so the warning logic starts clear each time the level is
    /// activated.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch) {
        textScore.transform.localPosition = new Vector3(-887,491,0);
        textTime.transform.localPosition = new Vector3(587,491,0);
        bool cheatOnAktiviraj = cheatOn;
        int cheatOnSwitchAktiviraj = cheatOnSwitch;
        pozadina.SetActive(true);
        portDoSkrivenePozadine.SetActive(true);
        // The port's cheat circle needs both cheatOn and a switch value of at least 4. For
        // example, cheatOn true with a switch of 3 keeps it hidden.
        if(cheatOn == true && cheatOnSwitchAktiviraj >= 4) {
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);         
        }
        podlogaZaHint.SetActive(true);
        slikaZaHint.SetActive(true);
        podlogaZaImenaPredmeta.SetActive(true);
        zoomIn.SetActive(true);
        zoomInSkrivenaLokacija.SetActive(false);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);        
        // Found items, marked by flag 1, are hidden. A cheat circle shows only when cheats are on
        // and the item is both sought (1) and not yet found (0).
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {         
            if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) {
                predmeti[i].SetActive(false);
            }
            else {
                predmeti[i].SetActive(true);   
            }   
            if(cheatOnAktiviraj == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
                krugZaVaranje[i].SetActive(true);
            }
            else {
                krugZaVaranje[i].SetActive(false);                   
            }      
        }
        // The hint icon appears once the charge time reaches the full value. If
        // PostaviTrenutnoVremePunjenjaHint(false) ran first, the timer is already full and the
        // icon shows at once.
        if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
            hintHint.SetActive(true);
        }
        else {
            hintHint.SetActive(false);   
        } 
        slikaZaIspisPredmeta.SetActive(true);  	
        slikaZaOstaleTextoveULevelu.SetActive(true);
        for(int i = 0; i < 8; i++) {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }
        watchOutJeAktiviran = false;           
    }    
    /// <summary>
    /// For a new game the hint timer is set to full; when a previous game continues, the stored
    /// value is left as it is.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
        if(nastavljaSePrethodnaIgra == false) {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }     
}
