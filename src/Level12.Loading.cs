/*
 * Builds and places every object a level of this scene uses, sizes the item-name labels, stores
 * zoom positions, and sets which objects are visible when the level opens. GamePlayUcitaj runs
 * once to instantiate the prefabs; it needs PostaviSkaliranjeIspisaPredmeta to run first, because
 * the label loop reads the scales that method fills. Most objects are created twice: once for the
 * main picture and once for the hidden location, offset right by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The
 * zoom start/end pairs share timeOfAnimationZoomIn and a flag. LevelAktiviraj then shows or hides
 * the created objects based on player progress, cheat settings and the hint charge.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; 

public partial class Level12 : MonoBehaviour {
  /// <summary>
  /// Creates every scene object and fills the object arrays that LevelAktiviraj and the zoom
  /// methods read later, so it must run before them. Calling it a second time would create a second
  /// full set of objects.
  /// </summary>
  public void GamePlayUcitaj() {
    PreuzmiPocetnePozicijePredmeta();
    // Must come before the label loop below, which reads scaleIspisaPredmeta as filled here.
    PostaviSkaliranjeIspisaPredmeta();

      pozadina = Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);

      podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity);
      // The hint button starts from the first variant in mustraHint and sits at the same spot as
      // its backing panel.
      hintHint = Instantiate(mustraHint[0], new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity);


      podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0.0f, -480.0f, 0.0f), Quaternion.identity);

      zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928.0f, -480.0f, 0.0f), Quaternion.identity);

      // A second zoom button at the same spot; LevelAktiviraj shows only the main-picture one.
      zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928.0f, -480.0f, 0.0f), Quaternion.identity);


      backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0.0f), Quaternion.identity);

      score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
      // textScore is an existing object that is only moved here: 53 units below the score row at y
      // 544.
      textScore.transform.localPosition = new Vector3(-887.0f, 544.0f - 53.0f, 0.0f);

      time = Instantiate(mustraTime, new Vector3(697.0f, 544.0f, 0.0f), Quaternion.identity);
      // The time label sits 110 units left of and 53 units below the time object, so at (587,
      // 491).
      textTime.transform.localPosition = new Vector3(697.0f - 110.0f, 544.0f - 53.0f, 0.0f);


      portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0.0f), Quaternion.identity);

      krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0.0f), Quaternion.identity);

      skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, 0.0f), Quaternion.identity);

      okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, 0.0f), Quaternion.identity);


      // Every port star starts at the port's own position.
      for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
        zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0.0f), Quaternion.identity);
      }


      // Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI stay at their stored
      // coordinates; the rest are moved right into the hidden location by the camera's
      // hidden-background x.
      for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
        predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
      }
      for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
        predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
      }


      // Each index in this loop is below the main-picture count, so every circle made here gets
      // "New Layer 2".
      for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
        krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
        if (i>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
        } else {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
      }
      // Each index in this loop is at least the main-picture count, so every hidden-location
      // circle gets "New Layer 4" and the same x shift as its item.
      for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
        krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
        if (i>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
        } else {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
        }
      }


      // Only the sought items get a label; each is squeezed horizontally by its precomputed scale
      // while the height stays at 1.
      for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
        ispisPredmeta[i].text = imenaSvihPredmeta[i];
        ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0.0f);
        ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
      }
    
      // The score starts blank and the time shows the stringTimeDveTacke value until it is first
      // updated.
      textScore.text = "";
      textTime.text = stringTimeDveTacke;


      slikaZaHint.transform.localPosition = new Vector3(-927.0f, -512.0f, 0.0f);

      // Creates 8 hint stars for each location. Each star's scale is the zoom factor times its own
      // size entry, so a size of 0.5 at zoom 2 gives a scale of 1. Z scale is 0.
      for (int i=0; i<8; i++) {
        zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927.0f, -512.0f, 0.0f), Quaternion.identity);
        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);

        // Hidden-location hint stars use the hidden zoom factor and sit at x 9073, lowered by the
        // hidden background's end y.
        zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(9073.0f, -512.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);
        zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0.0f);
      }


      // Picks the pop-up prefab by point value: 100 selects 0, 250 selects 1 and 400 selects 2.
      // Any other value falls back to index 0, the same as 100.
      for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
        // The same index is used for both the main and the hidden-location pop-up below.
        int indikatorPoena = 0;

        if (brojPoenaPredmeta[i]==100) {
          indikatorPoena=0;
        }
        if (brojPoenaPredmeta[i]==250) {
          indikatorPoena=1;
        }
        if (brojPoenaPredmeta[i]==400) {
          indikatorPoena=2;
        }

        // Each pop-up sits at its item's point coordinates. Its hidden copy uses the same x shift
        // and y drop as the other hidden-location objects.
        prikazPoena[i] = Instantiate(mustraPrikazPoena[indikatorPoena], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0.0f), Quaternion.identity);
    
        prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[indikatorPoena], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);
      }


      // Creates 3000 point stars per location, 6000 objects in total, all at the origin with z 1.
      // The zoom end method copies positions for the same 3000 entries.
      for (int i=0; i<3000; i++) {
        prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0.0f, 0.0f, 1.0f), Quaternion.identity);

        prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0.0f, 0.0f, 1.0f), Quaternion.identity);
      }

      zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
      zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);

      // Both butterflies get the same uniform x/y scale, with z left at 1.
      zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
      zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);


      leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);

      // The leave-level dialog repeats for the hidden location, shifted right and lowered like the
      // other copies.
      leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);

      leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);

      // The hidden-location Yes and No buttons use fixed x values, 9865 and 10135, instead of the
      // constants used by the main-picture buttons.
      leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865.0f, -160.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);

      leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);

      leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(10135.0f, -160.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);


      timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
      timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);

      // The try-again button sits 190 units below the times-up panel's centre, both in the main
      // picture and in the hidden copy.
      timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity);
      timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);


      // The level-finished panel and its continue button exist only once, with no hidden-location
      // copy.
      levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
      levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0.0f, -190.0f, 0.0f), Quaternion.identity);


      watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687.0f, 50.0f, 0.0f), Quaternion.identity);
      watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(687.0f + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 50.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);

      watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687.0f, WATCH_OUT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
      watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(687.0f + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);

      watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity);
      // The warning arrow is turned 180 degrees about z, and so is its hidden copy below.
      watchOutStrelica.transform.localEulerAngles  = new Vector3(0, 0, 180.0f);
      watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(697.0f + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);
      watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0, 0, 180.0f);


      relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597.0f, 50.0f, 0.0f), Quaternion.identity);
      relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(597.0f + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 50.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);

      relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
      relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(597.0f + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f), Quaternion.identity);

      // The hidden-location toggle is a sprite object, not a UI toggle. It sits at x 10357, 42
      // units above the shifted toggle y.
      relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357.0f, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42.0f, 0.0f), Quaternion.identity);

      levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0.0f);

      // A stored mode of 0 means the toggle is off and the hidden toggle shows sprite variant 0.
      // Any other value turns it on and shows variant 1. The sprite is copied from the prefab
      // rather than made by swapping objects.
      if (currentPlayerTimedRelaxedMode==0) {
        levelTimedRelaxedModeToggle.isOn = false;
        relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
      } else {
        levelTimedRelaxedModeToggle.isOn = true;
        relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
      }


      // The middle star starts at the origin. The outer two stand at y -40 and are tilted +20 and
      // -20 degrees, and the ghost stars below repeat the same layout.
      zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);
      zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
      zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);

      zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);
      zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
      zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40.0f, 0.0f), Quaternion.identity);

      zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20.0f);
      zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20.0f);

      zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20.0f);
      zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20.0f);


      // Score stars start at the score object's position and time stars at the time object's
      // position (697, 544).
      for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
        zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
      }
      for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
        zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697.0f, 544.0f, 0.0f), Quaternion.identity);
      }


      textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115.0f, 0.0f);


      // One catch-all empty-click object is made for each location, at separately stored
      // coordinates.
      klikUPrazno = Instantiate (mustraKlikUPrazno, new Vector3 (klikUPraznoKoordinataX,klikUPraznoKoordinataY,0),Quaternion.identity);

      klikUPraznoSkriveneLokacije = Instantiate (mustraKlikUPrazno, new Vector3 (klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0),Quaternion.identity);

  }

  /// <summary>
  /// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA and turns that
  /// into a label width and a horizontal scale. It covers all items, though GamePlayUcitaj uses
  /// only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. An empty name gives width 0 and takes the
  /// standard branch.
  /// </summary>
  public void PostaviSkaliranjeIspisaPredmeta() {
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      float inputSirinaZadateStringaUPixelima = 0.0f;
      string inputString = imenaSvihPredmeta[i];

      foreach(char c in inputString)
      {
        inputSirinaZadateStringaUPixelima = inputSirinaZadateStringaUPixelima + PROSECNA_SIRINA_SLOVA;
      }

      // Names wider than 411.1111 are scaled to fit 333. Just past the limit the scale is about
      // 333/411.1111 ≈ 0.81, and a width of 666 gives 0.5. The stored width becomes the fixed
      // SIRINA_ZA_ISPIS_IMENA_PREDMETA.
      if (inputSirinaZadateStringaUPixelima>411.1111f) {
        sirinaIspisaPredmetaUPixelima[i]= SIRINA_ZA_ISPIS_IMENA_PREDMETA;
        scaleIspisaPredmeta[i]=333.0f/inputSirinaZadateStringaUPixelima;
      } else {
        // Shorter names keep their estimated width and get the standard scale.
        sirinaIspisaPredmetaUPixelima[i]=inputSirinaZadateStringaUPixelima;
        scaleIspisaPredmeta[i]=STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
      }
    }
  }


  /// <summary>
  /// Starts a main-picture zoom: restarts the shared animation timer and raises the flag. The end
  /// method below clears the flag.
  /// </summary>
  public void PostaviPocetnuPozicjiuElemenataZumiranja() {
    timeOfAnimationZoomIn=0.0f;
    zumiranjeUkljuceno=true;
  }
  /// <summary>
  /// Ends a main-picture zoom by saving the current positions of main-picture items, their points,
  /// the port, the port stars and all 3000 point stars into the enlarged-coordinate arrays. It also
  /// restarts the shared timer.
  /// </summary>
  public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
    timeOfAnimationZoomIn = 0.0f;

    for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      PREDMET_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPredmeta[i];
      PREDMET_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPredmeta[i];

      POEN_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPoen[i];
      POEN_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPoen[i];
    }

    PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
    PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

    for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]=trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]=trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
    }

    for (int i=0; i<3000; i++) {
      ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXZvezdicaPoen[i];
      ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYZvezdicaPoen[i];
    }

    // The background centre is saved as the enlarged centre first and only then reset to 0, so the
    // zoomed offset is kept.
    pozadinaCentarXOsaUvecan=pozadinaCentarXOsa;
    pozadinaCentarYOsaUvecan=pozadinaCentarYOsa;

    pozadinaCentarXOsa=0.0f;
    pozadinaCentarYOsa=0.0f;

    zumiranjeUkljuceno=false;
  }


  /// <summary>
  /// Same as the main-picture start but with its own flag; the timer is shared, so a start here
  /// also restarts a main-picture animation.
  /// </summary>
  public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
    timeOfAnimationZoomIn=0.0f;
    zumiranjeUkljucenoSkrivenaLokacija=true;
  }
  /// <summary>
  /// Covers only the items from the main-picture count up to the total, and the hidden background
  /// centre. Port and point-star positions are left unchanged.
  /// </summary>
  public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
    timeOfAnimationZoomIn = 0.0f;

    for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
      PREDMET_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPredmeta[i];
      PREDMET_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPredmeta[i];

      POEN_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPoen[i];
      POEN_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPoen[i];
    }

    skrivenaPozadinaCentarXOsaUvecan=skrivenaPozadinaCentarXOsa;
    skrivenaPozadinaCentarYOsaUvecan=skrivenaPozadinaCentarYOsa;

    skrivenaPozadinaCentarXOsa=0.0f;
    skrivenaPozadinaCentarYOsa=0.0f;

    zumiranjeUkljucenoSkrivenaLokacija=false;
  }

  /// <summary>
  /// Shows the level in the main picture. Found items and hint stars are hidden, and the hint
  /// button appears only when fully charged. The hidden-location zoom button stays off. Only
  /// main-picture items are handled here.
  /// </summary>
  public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch) {

    // Puts the score and time labels back at the same spots GamePlayUcitaj gives them.
    textScore.transform.localPosition = new Vector3(-887.0f, 544.0f - 53.0f, 0.0f);
    textTime.transform.localPosition = new Vector3(697.0f - 110.0f, 544.0f - 53.0f, 0.0f);


    bool cheatOnLevel = cheatOn;
    int cheatOnSwitchLevel = cheatOnSwitch;

    pozadina.SetActive(true);

    portDoSkrivenePozadine.SetActive(true);
    // The port's cheat circle needs both cheats on and a switch value of 4 or more; a switch of 3
    // keeps it hidden.
    if (cheatOn && cheatOnSwitchLevel>=4) {
      krugZaVaranjePortaSkrivenePozadine.SetActive(true);
    } else {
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


    for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      // A found flag of 1 hides the item. Any other value shows it.
      if (currentPlayerDaLiJeNadjenDatiPredmet[i]==1) {
        predmeti[i].SetActive(false);
      } else {
        predmeti[i].SetActive(true);
      }
      // A cheat circle appears only for an item that is sought (1) and not yet found (0); other
      // flag values keep it hidden.
      if (cheatOnLevel && currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
        krugZaVaranje[i].SetActive(true);
      } else {
        krugZaVaranje[i].SetActive(false);
      }
    }

    // The hint is ready once the charge time reaches the total. PostaviTrenutnoVremePunjenjaHint
    // sets this for a new game.
    if (trenutnoVremePunjenjaHint>=UKUPNO_VREME_PUNJENJA_HINT) {
      hintHint.SetActive(true);
    } else {
      hintHint.SetActive(false);
    }

    slikaZaIspisPredmeta.SetActive(true);
    slikaZaOstaleTextoveULevelu.SetActive(true);

    // All 8 hint stars for both locations start hidden.
    for (int i=0; i<8; i++) {
      zvezdicaZaHint[i].SetActive(false);

      zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
    }

    watchOutJeAktiviran = false;
  }


  /// <summary>
  /// For a new game the hint charge is set to full, so a later LevelAktiviraj shows the hint
  /// button. When a previous game continues, the stored charge is left as it is.
  /// </summary>
  public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
    if (nastavljaSePrethodnaIgra==false) {
      trenutnoVremePunjenjaHint=UKUPNO_VREME_PUNJENJA_HINT;
    }
  }
}
