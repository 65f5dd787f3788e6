/*
 * Builds and shows the objects of one hidden-object level, with a main image and a hidden
 * background placed further along X. GamePlayUcitaj first works out how wide each item name is
 * drawn. It then instantiates the level's objects once: the main-image copies at their stored
 * coordinates, and hidden-location twins shifted by the hidden camera's X (dialogs are also
 * lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE). LevelAktiviraj later shows or hides those
 * instances from the player's found and searched flags, the cheat switch and the hint charge, so
 * it must run after loading. Two pairs of zoom methods share one animation timer: the start method
 * sets a flag, and the end method saves current positions into the UVECAN arrays and resets the
 * background center. PostaviTrenutnoVremePunjenjaHint fills the hint charge for a new game.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level17: MonoBehaviour {
  // --------------- SETOVANJE KOORDINATA LEVELA I SE MENJAJU SA POMERANJEM KAMERE ------
  public void GamePlayUcitaj () {
    //SETUJE PRODBILJU ZA ISPIS PREDMETA PRIKAZANIH U LEVELU
    PreuzmiPocetnePozicijePredmeta ();
    // Must run before the name loop further down, which reads the scaleIspisaPredmeta values this
    // call writes.
    PostaviSkaliranjeIspisaPredmeta ();

    //NA OVOJ OSNOVI SE UCITAVA POZADINA LEVELA PRVO, I OSTALI OBJEKTI LEVELA 
    pozadina = Instantiate (mustraPozadina, new Vector3 (0, 0, 0), Quaternion.identity);

    //UCITAVAJU SE SVI OBJEKI KOJI CE BITI U GAME-PLAYU
    podlogaZaHint = Instantiate (mustraPodlogaZaHint, new Vector3 (-927f, -512f, 0), Quaternion.identity);
    //SLIKA KOJA SE ISPITUJE ZA HINT
    hintHint = Instantiate (mustraHint [0], new Vector3 (-927f, -512f, 0), Quaternion.identity);
    podlogaZaImenaPredmeta = Instantiate (mustraPodlogaZaImenaPredmeta, new Vector3 (0, -480f, 0), Quaternion.identity);
    // The zoom button is created twice from the same prefab at the same spot; LevelAktiviraj shows
    // the first copy and hides the hidden-location one.
    zoomIn = Instantiate (mustraZoomIn [0], new Vector3 (928f, -480f, 0), Quaternion.identity);
    zoomInSkrivenaLokacija = Instantiate (mustraZoomIn [0], new Vector3 (928f, -480f, 0), Quaternion.identity);
    backToMainMenu = Instantiate (mustraBackToMainMenu [0], new Vector3 (928f, -544f, 0), Quaternion.identity);
    // The score panel and the score stars created near the end share
    // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, so the stars start on top of the panel.
    score = Instantiate (mustraScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0), Quaternion.identity);
    // The score and time texts are existing UI objects that are only moved here, not instantiated;
    // LevelAktiviraj puts them back at these same positions.
    textScore.transform.localPosition = new Vector3 (-887f, 491f, 0);
    time = Instantiate (mustraTime, new Vector3 (697f, 544f, 0), Quaternion.identity);
    textTime.transform.localPosition = new Vector3 (587f, 491f, 0);
    // The port, its cheat circle and every port star below are created on the same point, so they
    // overlap until other code moves the stars.
    portDoSkrivenePozadine = Instantiate (mustraPortDoSkrivenePozadine [0], new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
    
    //KRUG ZA VARANJE ZA PORT DO SKRIVENE POZADINE
    krugZaVaranjePortaSkrivenePozadine = Instantiate (mustraKrugZaVaranje, new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);

    //OBJEKTI SKRIVENE POZADINE
    skrivenaPozadina = Instantiate (mustraSkrivenaPozadina, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
    okvirSkrivenePozadine = Instantiate (mustraOkvirSkrivenePozadine, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, 0), Quaternion.identity);
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate (mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0), Quaternion.identity);
    }

    // Main-image items sit at their coordinates as given; predmeti, mustraPredmeti and both
    // coordinate arrays need at least UKUPAN_BROJ_PREDMETA entries for the two loops.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      predmeti[i] = Instantiate (mustraPredmeti[i], new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
    }  
    // SETOVANJE PREDMETA SKRIVENE POZADINE POMERENIH PO X OSI ZA POZICIJU KAMERE SKRIVENE POZADINE
    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
      // Hidden-background items keep their Y and only gain the camera X offset, e.g. an item
      // stored at X 100 with an offset D lands at 100 + D.
      predmeti[i] = Instantiate (mustraPredmeti[i], new Vector3 (PREDMET_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
    }
   
    // The index here stays below the main-image count, so the inner condition is false on each
    // pass and every circle from this loop goes to New Layer 2.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      krugZaVaranje[i] = Instantiate (mustraKrugZaVaranje, new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
      if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
        // KRUG ZA VARANJE PREDMETA SKRIVENE POZADINE SE NALAZI NA "NEW LAYER 4" 
        krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 4";
      } else {
        // U SUPROTNOM SE NALAZI NA "NEW LAYER 2"
        krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 2";
      }
    }  
    // Here the index starts at the main-image count, so each hidden-background circle goes to New
    // Layer 4 and gets the same X shift as its item.
    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
      krugZaVaranje[i] = Instantiate (mustraKrugZaVaranje, new Vector3 (PREDMET_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y [i], 0), Quaternion.identity);
      if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
        krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 4";
      } else {
        krugZaVaranje [i].GetComponent<Renderer> ().sortingLayerName = "New Layer 2";
      }    
    }
    // ISPIS PREDMETA U KOJEM SE PRIKAZUJU USPUTNA IMENA PREDMETA KOJE PRONADJEMO
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names are placed, although scaling was
      // computed for all items; only X is scaled, so long names are squeezed sideways while the
      // height stays 1.
      ispisPredmeta[i].text = imenaSvihPredmeta[i];
      ispisPredmeta[i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
      ispisPredmeta[i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i], 1f, 1f);
    }
    // The score starts blank and the timer shows the stringTimeDveTacke text until game code
    // writes real values.
    textScore.text = string.Empty;
    textTime.text = stringTimeDveTacke;

    //POZICIONIRANJE SLIKE ZA HINT I ZVEZDICA OKO NJE
    slikaZaHint.transform.localPosition = new Vector3 (-927f, -512f, 0);
    // There are eight stars per location, each scaled by its own size times that location's zoom
    // value, e.g. a zoom of 2 and a size of 0.5 give a scale of 1; the Z scale is 0.
    for (int i = 0; i < 8; i++) {
      //MAX BROJ ZVEZDICA OKO KRUGA ZA HINT JE 8
      zvezdicaZaHint [i] = Instantiate (mustraZvezdicaZaHint, new Vector3 (-927f, -512f, 0), Quaternion.identity);
      zvezdicaZaHint[i].transform.localScale = new Vector3 (vrednostZumiranja * sizeZvezdiceZaHint [i], vrednostZumiranja * sizeZvezdiceZaHint [i], 0);
      // The hidden-location hint stars use a fixed X and are lowered by
      // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, as the other hidden-location popups are.
      zvezdicaZaHintSkriveneLokacije[i] = Instantiate (mustraZvezdicaZaHint, new Vector3 (9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
      zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [i], 0);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      int indeks = 0;
      // The points sprite is picked by value: 100 selects sprite 0, 250 selects sprite 1, and
      // 400 selects sprite 2. Any other value falls back to sprite
      // 0. The checks run in order, so a later match wins.
      if (brojPoenaPredmeta [i] == 100) {
        indeks = 0;
      }
      if (brojPoenaPredmeta [i] == 250) {
        indeks = 1;
      }
      if (brojPoenaPredmeta [i] == 400) {
        indeks = 2;
      }
      // Every item, including main-image ones, gets two points labels from the same prefab: one at
      // its own points coordinates, and one shifted by the hidden camera X and lowered by
      // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
      prikazPoena [i] = Instantiate (mustraPrikazPoena [indeks], new Vector3 (POEN_KOORDINATA_X [i], POEN_KOORDINATA_Y [i], 0), Quaternion.identity);
      prikazPoenaSkrivenaLokacija[i] = Instantiate (mustraPrikazPoena [indeks], new Vector3 (POEN_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    }   
    // 3000 effect objects per location are pooled at (0, 0, 1) up front;
    // PostaviKrajnjuPozicjiuElemenataZumiranja also walks 3000 positions, so the array sizes must
    // stay in step with this count.
    for (int i = 0; i < 3000; i++) {
      // GRAFIKA KOJA SE AKTIVIRA KADA SE POKUPI POEN SE SVE DRZI NA NULI
      prikazZvezdicaPoen [i] = Instantiate (mustraZvezdicaPoen, new Vector3 (0, 0, 1), Quaternion.identity);
      prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate (mustraZvezdicaPoen, new Vector3 (0, 0, 1), Quaternion.identity);
    }       
    // ANIMACIJA LEPTIRA KOJI SE AKTIVIRA U SLUCAJU POKUPLJENOG POENA
    zanimacijaLeptir = Instantiate (mustraZanimacijaLeptir, new Vector3 (0, 0, 0), Quaternion.identity);
    zanimacijaLeptirBlue = Instantiate (mustraZanimacijaLeptirBlue, new Vector3 (0, 0, 0), Quaternion.identity);
    // Both butterfly animations use the same scaleLeptir value, with the Z scale kept at 1.
    zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1);
    zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1);
    // UCITAVANJE LEAVE CURRENT LEVEL ELEMENATA
    leaveCurrentLevelPozadina = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3 (0, 0, 0), Quaternion.identity);
    // ELEMENTI ZA SKRIVENU LOKACIJU SE POMERAJU ZA POZICIJU KAMERE SKRIVENE POZADINE
    leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    // Dialog buttons come in pairs: the main copy at the level's coordinates and a hidden-location
    // copy at a fixed X, lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
    leaveCurrentLevelYes = Instantiate (mustraLeaveCurrentLevelYes [0], new Vector3 (LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0), Quaternion.identity);
    leaveCurrentLevelYesSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelYes [0], new Vector3 (9865f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    leaveCurrentLevelNo = Instantiate (mustraLeaveCurrentLevelNo [0], new Vector3 (LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0), Quaternion.identity);
    leaveCurrentLevelNoSkrivenaLokacija = Instantiate (mustraLeaveCurrentLevelNo [0], new Vector3 (10135f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    // UCITAVANJE TIMES UP ELEMENATA
    timesUpPozadina = Instantiate (mustraTimesUpPozadina, new Vector3 (0, 0, 0), Quaternion.identity);
    timesUpPozadinaSkrivenaLokacija = Instantiate (mustraTimesUpPozadina, new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    timesUpTryAgain = Instantiate (mustraTimesUpTryAgain [0], new Vector3 (0, -190f, 0), Quaternion.identity);
    timesUpTryAgainSkrivenaLokacija = Instantiate (mustraTimesUpTryAgain [0], new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    // UCITAVANJE LEVEL FINISHED ELEMENATA
    levelFinishedPozadina = Instantiate (mustraLevelFinishedPozadina, new Vector3 (0, 0, 0), Quaternion.identity);
    // The level-finished panel gets only a main copy, unlike the other dialogs.
    levelFinishedContinue = Instantiate (mustraLevelFinishedContinue [0], new Vector3 (0, -190f, 0), Quaternion.identity);
    // UCITAVANJE WATCH OUT ELEMENATA
    watchOutPozadina = Instantiate (mustraWatchOutPozadina, new Vector3 (687f, 50f, 0), Quaternion.identity);
    watchOutPozadinaSkrivenaLokacija = Instantiate (mustraWatchOutPozadina, new Vector3 (10687f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    watchOutOK = Instantiate (mustraWatchOutOK [0], new Vector3 (687f, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
    watchOutOKSkrivenaLokacija = Instantiate (mustraWatchOutOK [0], new Vector3 (10687f, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    watchOutStrelica = Instantiate (mustraWatchOutStrelica, new Vector3 (697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
    // The arrow is turned 180 degrees around Z for both copies.
    watchOutStrelica.transform.localEulerAngles = new Vector3 (0, 0, 180);
    watchOutStrelicaSkrivenaLokacija = Instantiate (mustraWatchOutStrelica, new Vector3 (10697f, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3 (0, 0, 180);
    // UCITAVANJE RELAXED MODE ELEMENATA
    relaxedModePozadina = Instantiate (mustraRelaxedModePozadina, new Vector3 (597f, 50f, 0), Quaternion.identity);
    relaxedModePozadinaSkrivenaLokacija = Instantiate (mustraRelaxedModePozadina, new Vector3 (10597f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    relaxedModeOK = Instantiate (mustraRelaxedModeOK [0], new Vector3 (597f, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
    relaxedModeOKSkrivenaLokacija = Instantiate (mustraRelaxedModeOK [0], new Vector3 (10597f, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
    // The hidden-location toggle is a sprite that mirrors the UI toggle; it sits 42 units above
    // the lowered toggle Y.
    relaxedModeToggleSkrivenaLokacija = Instantiate (mustraRelaxedModeToggleSkrivenaLokacija [0], new Vector3 (10357f, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f, 0), Quaternion.identity);
    levelTimedRelaxedModeToggle.transform.localPosition = new Vector3 (RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
    // A value of 0 switches relaxed mode off and shows sprite 0; any other value switches it on
    // and shows sprite 1.
    if (currentPlayerTimedRelaxedMode == 0) {
      levelTimedRelaxedModeToggle.isOn = false;
      relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [0].GetComponent<SpriteRenderer> ().sprite;
    } else {
      levelTimedRelaxedModeToggle.isOn = true;
      relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [1].GetComponent<SpriteRenderer> ().sprite;
    }
    // UCITAVANJE LEVEL-COMPLETED OBJEKTA 
    zvezdica1Velika = Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
    // The middle star sits at the origin without rotation, while the outer two sit at Y -40 and
    // are tilted by +20 and -20 degrees; the ghost copies get the same layout.
    zvezdica2Velika = Instantiate (mustraZvezdicaVelika, new Vector3 (0, 0, 0), Quaternion.identity);
    zvezdica3Velika = Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
    zvezdica1VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
    zvezdica2VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (0, 0, 0), Quaternion.identity);
    zvezdica3VelikaGhost = Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0), Quaternion.identity);
    zvezdica1Velika.transform.localEulerAngles = new Vector3 (0, 0, 20);
    zvezdica3Velika.transform.localEulerAngles = new Vector3 (0, 0, -20);
    zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0, 0, 20);
    zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (0, 0, -20);
    // UCITAVANJE ZVEZDICA U LEVEL-COMPLETED TEKSTU
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
      // The score and time stars all start stacked at their panel positions.
      zvezdicaScore[i] = Instantiate (mustraZvezdicaScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0), Quaternion.identity);
    }
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
      zvezdicaTime[i] = Instantiate (mustraZvezdicaTime, new Vector3 (697f, 544f, 0), Quaternion.identity);
    }
    textLevelCompleted.transform.localPosition = new Vector3 (TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0);
    // UCITAVANJE KLIK-U-PRAZNO INDIKATORA
    klikUPrazno = Instantiate (mustraKlikUPrazno, new Vector3 (klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
    klikUPraznoSkriveneLokacije = Instantiate (mustraKlikUPrazno, new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);
  }
  public void PostaviSkaliranjeIspisaPredmeta () {
    //RACUNANJE SKALIRANJA ISPISA PREDMETA NA OSNOVU PROSECNE SIRINE SLOVA
    float sirinaZaProveru;
    // Width is estimated as the character count times PROSECNA_SIRINA_SLOVA, so an empty name
    // gives 0 and takes the else branch.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      sirinaZaProveru = 0;
      string ispis = imenaSvihPredmeta [i];
      foreach (char c in ispis) {
        sirinaZaProveru = sirinaZaProveru + PROSECNA_SIRINA_SLOVA;
      }
      // Names estimated wider than 411.1111 get the width SIRINA_ZA_ISPIS_IMENA_PREDMETA and an X
      // scale of 333 divided by the estimate. An estimate of 500 gives 0.666, and just past the
      // threshold the scale is about 0.81. Shorter names keep their estimated width and the
      // standard scale.
      if (sirinaZaProveru > 411.1111f) {
        sirinaIspisaPredmetaUPixelima [i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
        scaleIspisaPredmeta [i] = 333f / sirinaZaProveru;
      } else {
        sirinaIspisaPredmetaUPixelima [i] = sirinaZaProveru;
        scaleIspisaPredmeta [i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
      }
    }
  }
  public void PostaviPocetnuPozicjiuElemenataZumiranja () {
    //KADA SE UKLJUCI ZOOM IN ANIMACIJA KRECE OD POCETKA
    timeOfAnimationZoomIn = 0f;
    zumiranjeUkljuceno = true;
  }
  public void PostaviKrajnjuPozicjiuElemenataZumiranja () {
    //PAMCENJE TRENUTNIH POZICIJA OBJEKATA PRE ZOOM OUT-A
    timeOfAnimationZoomIn = 0f;
    // Saves where the main-image items, their points, the port, its stars and the point effects
    // are now into the UVECAN arrays; hidden-background indices are left to the hidden-location
    // variant.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      PREDMET_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPredmeta [i];
      PREDMET_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPredmeta [i];
      POEN_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPoen [i];
      POEN_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPoen [i];
    }
    PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
    PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;  
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X [i] = trenutnaPozicijaXZvezdiceSkrivenePozadine [i];
      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y [i] = trenutnaPozicijaYZvezdiceSkrivenePozadine [i];
    }  
    for (int i = 0; i < 3000; i++) {
      ZVEZDICA_POEN_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXZvezdicaPoen [i];
      ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYZvezdicaPoen [i];
    }  
    // CENTAR POZADINE SE VRACA NA NULU
    pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
    pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;
    pozadinaCentarXOsa = 0f;
    pozadinaCentarYOsa = 0f;
    zumiranjeUkljuceno = false;
  }
  /// <summary>
  /// Works like the main-image start but sets the hidden-location flag; the two flags are separate
  /// while the timer is shared.
  /// </summary>
  public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija () {
    timeOfAnimationZoomIn = 0f;
    zumiranjeUkljucenoSkrivenaLokacija = true;
  }
  public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija () {
    timeOfAnimationZoomIn = 0f;
    // SETOVANJE KOORDINATA SAMO ZA PREDMESTE SKRIVENE POZADINE
    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
      PREDMET_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPredmeta [i];
      PREDMET_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPredmeta [i];
      POEN_UVECAN_KOORDINATA_X [i] = aktuelnaPozicijaXPoen [i];
      POEN_UVECAN_KOORDINATA_Y [i] = aktuelnaPozicijaYPoen [i];
    }
    skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
    skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;
    skrivenaPozadinaCentarXOsa = 0f;
    skrivenaPozadinaCentarYOsa = 0f;
    zumiranjeUkljucenoSkrivenaLokacija = false;
  }
  public void LevelAktiviraj (bool cheatOn, int cheatOnSwitch) {
    //VRACANJE POZICIJA TEXT SCORE I TIMERA NA POZICIJE IZ LEVELA
    textScore.transform.localPosition = new Vector3 (-887f, 491f, 0);
    textTime.transform.localPosition = new Vector3 (587f, 491f, 0);

    bool provera1 = cheatOn;
    int provera2 = cheatOnSwitch;

    pozadina.SetActive(true);
    portDoSkrivenePozadine.SetActive(true);
    // The port's cheat circle needs both cheatOn and a switch value of at least 4, e.g. cheatOn
    // with switch 3 keeps it hidden.
    if (cheatOn && cheatOnSwitch >= 4) {
      krugZaVaranjePortaSkrivenePozadine.SetActive (true);
    } else {
      krugZaVaranjePortaSkrivenePozadine.SetActive (false);
    }
    podlogaZaHint.SetActive(true);
    slikaZaHint.SetActive(true);
    podlogaZaImenaPredmeta.SetActive(true);
    zoomIn.SetActive(true);
    zoomInSkrivenaLokacija.SetActive(false);
    backToMainMenu.SetActive(true);
    score.SetActive(true);
    time.SetActive(true);
    // Only main-image items are handled here; a found flag of 1 hides an item and any other value
    // shows it.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {  
      // UKOLIKO PREDMET NIJE NADJEN, PREDMET SE AKTIVIRA
      if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 1) {
        predmeti [i].SetActive (false);
      } else {
        predmeti [i].SetActive (true);
      }
      // UKOLIKO JE CHEAT ON, TRAZI SE PREDMET, I PREDMET NIJE NADJEN, KRUG ZA VARANJE SE AKTIVIRA
      if (provera1 && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
        krugZaVaranje [i].SetActive (true);
      } else {
        krugZaVaranje [i].SetActive (false);
      }
    }
    // UKOLIKO JE HINT NAPUNJEN AKTIVIRA SE HINT
    if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
      hintHint.SetActive(true);
    } else {
      hintHint.SetActive(false);
    }
    slikaZaIspisPredmeta.SetActive(true);
    slikaZaOstaleTextoveULevelu.SetActive(true);
    // The hint stars for both locations are hidden again on each activation.
    for (int i = 0; i < 8; i++) {
      zvezdicaZaHint [i].SetActive (false);
      zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
    }
    watchOutJeAktiviran = false;
  }
  
  
  public void PostaviTrenutnoVremePunjenjaHint (bool nastavljaSePrethodnaIgra) {
    // A new game starts with a full hint charge; a continued game keeps the charge it already had.
    if (!nastavljaSePrethodnaIgra) {
      trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;  
    }
  }
}
