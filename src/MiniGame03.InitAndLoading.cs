/*
 * Sets up and builds one level of a grid mini game made of wooden bases, coloured elements, frames
 * and particles. PostaviBrojLevelaIOstaleParametre maps a level number to an index, an element
 * image range, a timed-mode length and two- and three-star score thresholds. InitLevel then calls
 * GamePlayUcitaj, which instantiates every scene object from the mustra prefab fields, either at
 * fixed coordinates or at coordinates read from the per-element position arrays. Both entry points
 * call PreracunajPozicijeElemenata before anything is placed, so the krajnja, trenutna and okvir
 * position arrays must already hold the level's values. The fixed-size arrays declared here (84
 * per element, 420 particles, 300 and 1000 star sprites) are shared with the rest of the partial
 * class.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour
{
    // BROJ LEVELA (VRSTA MINI GAME-A)
    public int brojLevela = 6;

    // OPSEG SLIKE ELEMENATA
    public int VRSTA_ELEMENTA_MIN = 1;
    /// <summary>
    /// Paired with VRSTA_ELEMENTA_MIN as the element image range. The defaults 1 and 5 equal the
    /// values assigned for level 6 below.
    /// </summary>
    public int VRSTA_ELEMENTA_MAX = 5;

    // SORTING TEXT ELEMENTI (PRISTUP KAO INT)
    public Text[] textUMeniju = new Text[10];

    // POSTAVI BROJ LEVELA I OSTALIH PARAMETARA
    public void PostaviBrojLevelaIOstaleParametre(int brLevela)
    {
        // Assigned before any branch, so an unlisted level number is still stored. In that case
        // every other field keeps its previous value, either its field default or the value from
        // an earlier call.
        brojLevela = brLevela;
        // The listed levels are 6, 18, 30, ..., 114, each 12 apart, and they map to
        // redniBrojMiniGame 0 to 9. The values differ, so at most one branch can match. For
        // example, level 54 gives index 4, images 1 to 6, timed length 480 and thresholds 7800 and
        // 9600.
        if (brLevela == 6)
        {
            // Repeats the assignment made above with the same value; it has no further effect.
            brojLevela = 6;
            redniBrojMiniGame = 0;
            VRSTA_ELEMENTA_MIN = 1;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 5;   // OPSEG SLIKE ELEMENATA
            // The timed-mode length falls as levels rise: 600 for level 6, 540 for levels 18 to
            // 42, 480 for levels 54 to 90, and 420 for levels 102 and 114.
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
            // In every branch the three-star threshold is higher than the two-star one, e.g. 8700
            // and 11400 here.
            BROJ_POENA_DVE_ZVEZDICE  = 8700;
            BROJ_POENA_TRI_ZVEZDICE  = 11400;
        }
        if (brLevela == 18)
        {
            brojLevela = 18;
            redniBrojMiniGame = 1;
            // This range starts at 0, unlike level 6, so the image range can begin or end
            // differently from level to level.
            VRSTA_ELEMENTA_MIN = 0;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 4;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
            BROJ_POENA_DVE_ZVEZDICE  = 9100;
            BROJ_POENA_TRI_ZVEZDICE  = 10900;
        }
        if (brLevela == 30)
        {
            brojLevela = 30;
            redniBrojMiniGame = 2;
            VRSTA_ELEMENTA_MIN = 2;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 6;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
            BROJ_POENA_DVE_ZVEZDICE  = 8700;
            BROJ_POENA_TRI_ZVEZDICE  = 10500;
        }
        if (brLevela == 42)
        {
            brojLevela = 42;
            redniBrojMiniGame = 3;
            VRSTA_ELEMENTA_MIN = 0;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 5;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
            BROJ_POENA_DVE_ZVEZDICE  = 9100;
            BROJ_POENA_TRI_ZVEZDICE  = 10900;
        }
        if (brLevela == 54)
        {
            brojLevela = 54;
            redniBrojMiniGame = 4;
            VRSTA_ELEMENTA_MIN = 1;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 6;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
            BROJ_POENA_DVE_ZVEZDICE  = 7800;
            BROJ_POENA_TRI_ZVEZDICE  = 9600;
        }
        if (brLevela == 66)
        {
            brojLevela = 66;
            redniBrojMiniGame = 5;
            VRSTA_ELEMENTA_MIN = 0;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 5;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
            BROJ_POENA_DVE_ZVEZDICE  = 8000;
            BROJ_POENA_TRI_ZVEZDICE  = 9800;
        }
        if (brLevela == 78)
        {
            brojLevela = 78;
            redniBrojMiniGame = 6;
            VRSTA_ELEMENTA_MIN = 1;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 6;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
            BROJ_POENA_DVE_ZVEZDICE  = 8200;
            BROJ_POENA_TRI_ZVEZDICE  = 10000;
        }
        if (brLevela == 90)
        {
            brojLevela = 90;
            redniBrojMiniGame = 7;
            VRSTA_ELEMENTA_MIN = 0;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 5;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
            BROJ_POENA_DVE_ZVEZDICE  = 8800;
            BROJ_POENA_TRI_ZVEZDICE  = 10600;
        }
        if (brLevela == 102)
        {
            brojLevela = 102;
            redniBrojMiniGame = 8;
            VRSTA_ELEMENTA_MIN = 1;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 6;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
            BROJ_POENA_DVE_ZVEZDICE  = 8100;
            BROJ_POENA_TRI_ZVEZDICE  = 9900;
        }
        if (brLevela == 114)
        {
            brojLevela = 114;
            redniBrojMiniGame = 9;
            VRSTA_ELEMENTA_MIN = 0;   // OPSEG SLIKE ELEMENATA
            VRSTA_ELEMENTA_MAX = 5;   // OPSEG SLIKE ELEMENATA
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
            BROJ_POENA_DVE_ZVEZDICE  = 8500;
            BROJ_POENA_TRI_ZVEZDICE  = 10300;
        }
        // Runs on every call, even when no branch matched, so positions are always recomputed with
        // whatever parameters are current.
        PreracunajPozicijeElemenata();
    }

    // INIT LEVEL
    public void InitLevel()
    {
        // Positions are recomputed before loading because GamePlayUcitaj reads them. Each call to
        // InitLevel instantiates a full new set of objects and overwrites the fields with the new
        // instances.
        PreracunajPozicijeElemenata();
        GamePlayUcitaj();
    }

    // GAME PLAY UCITAJ
    public void GamePlayUcitaj()
    {
        // Every Instantiate here uses an identity rotation. Where a prefab field is an array,
        // element 0 is the one used.
        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        destinacija = Instantiate(mustraDestinacija[0], new Vector3(0, 0, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);
        // The score panel starts at the same X as the score stars in zvezdicaScore, so those stars
        // appear to leave from it. Score, time and skip all share y 544.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-1079, 491, 0);
        // The time panel at x 889 shares its X with the time stars and with the watch-out arrow
        // below.
        time = Instantiate(mustraTime, new Vector3(889, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(779, 491, 0);
        skip = Instantiate(mustraSkip[0], new Vector3(0, 544, 0), Quaternion.identity);
        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);

            // INIT VALUES ZA SCORE AND TIME
            textScore.text = "";   // INIT JE PRAZAN STRING
            // Time starts as stringTimeDveTacke and score as an empty string, so nothing shows a
            // number until other code writes one.
            textTime.text = stringTimeDveTacke;

        // UCITAVAMO INSTANCIRANE ELEMENTE
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // DRVENA PODLOGA
            miniGameDrvenaPodloga[i] = Instantiate(mustraDrvenaPodloga, new Vector3(krajnjaPozicijaXElementa[i], krajnjaPozicijaYElementa[i], 0), Quaternion.identity);
            // ELEMENTI
            miniGameElementi[i] = Instantiate(mustraMiniGameElementi[0], new Vector3(trenutnaPozicijaXElementa[i], trenutnaPozicijaYElementa[i], 0), Quaternion.identity);
            // OKVIRI LEVO
            miniGameOkvirLevo[i] = Instantiate(mustraMiniGameOkvirLevoDesno, new Vector3(pozicijaXOkviraLevo[i], pozicijaYOkviraLevo[i], 0), Quaternion.identity);
            // OKVIRI DESNO
            miniGameOkvirDesno[i] = Instantiate(mustraMiniGameOkvirLevoDesno, new Vector3(pozicijaXOkviraDesno[i], pozicijaYOkviraDesno[i], 0), Quaternion.identity);
            // OKVIRI GORE
            miniGameOkvirGore[i] = Instantiate(mustraMiniGameOkvirGoreDole, new Vector3(pozicijaXOkviraGore[i], pozicijaYOkviraGore[i], 0), Quaternion.identity);
            // OKVIRI DOLE
            miniGameOkvirDole[i] = Instantiate(mustraMiniGameOkvirGoreDole, new Vector3(pozicijaXOkviraDole[i], pozicijaYOkviraDole[i], 0), Quaternion.identity);
        }
        // DRVENE PODLOGE PARTICLES
        for (int i = 0; i < 420; i++)
        {
            // Selection is cyclic, not random, despite the variable name: particle 7 uses variant
            // 7 % 5 = 2. The loop bound of 420 matches the particle arrays, which is five times
            // the 84-slot element arrays.
            int randomVrsta = i % 5; // (0, 1, 2, 3, 4)
            // Spawn positions come from the pocetnaPozicija particle arrays. These are read here,
            // so they must be filled before loading.
            miniGameParticlesDrvenePodloge[i] = Instantiate(mustraMiniGameParticlesDrvenePodloge[randomVrsta], new Vector3(pocetnaPozicijaXParticleDrvenePodloge[i], pocetnaPozicijaYParticleDrvenePodloge[i], 0), Quaternion.identity);
        }

        // Four particle objects, one per slot of powerElementiParticle and of the two four-entry
        // position arrays.
        for (int i = 0; i < 4; i++)
        {
            powerElementiParticle[i] = Instantiate(mustraPowerElementiParticle, new Vector3(0, 0, 0), Quaternion.identity);
            // Turns copy i by 90·i degrees: copies 0 to 3 face 0, 90, 180 and 270.
            powerElementiParticle[i].transform.localEulerAngles = new Vector3(0, 0, 90 * i);    // (0, 90, 180, 270)
        }

        // LEAVE CURRENT LEVEL INSTANCIRAMO POSTAVKU
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // Yes and No share y -160. Only their X comes from the constants.
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);
        // TIMES UP MODAL POSTAVKA
        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // The try-again button sits below its centred background at y -170.
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -170, 0), Quaternion.identity);
        // LEVEL FINISHED MODAL POSTAVKA
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // Continue is centred horizontally. Its Y comes from LEVEL_FINISHED_CONTINUE_KOORDINATA_Y.
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0), Quaternion.identity);
        // WATCH OUT MODAL POSTAVKA
        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(657, 50, 0), Quaternion.identity);
        // The OK button shares x 657 with its background and sits 190 units below it.
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(657, -140, 0), Quaternion.identity);
        // The arrow shares x 889 with the time panel and is turned 180 degrees just below.
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(889, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // NAPUNI (ROTIRAJ) STRELICU ZA NAPUNI TIME
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);
        // RELAXED MODE MODAL POSTAVKA
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(587, 50, 0), Quaternion.identity);
        // Shares x 587 with the relaxed-mode background.
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(587, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);
        // SKIP MODAL POSTAVKA
        skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // Skip and Resume are both centred horizontally and differ only by their Y constants.
        skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(0, SKIP_SKIP_KOORDINATA_Y, 0), Quaternion.identity);
        // Resume is created after Skip at the same x 0.
        skipResume = Instantiate(mustraSkipResume[0], new Vector3(0, SKIP_RESUME_KOORDINATA_Y, 0), Quaternion.identity);
        // OBJASNJENJE PRVI NIVO POZADINA
        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        // POWER ELEMENT
        objasnjenjePrviNivoPozadinaPowerElement = Instantiate(mustraObjasnjenjePrviNivoPozadinaPowerElement, new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        // OBJASNJENJE WRONG CLICK
        objasnjenjePrviNivoPozadinaWrongClick = Instantiate(mustraObjasnjenjePrviNivoPozadinaWrongClick, new Vector3(0, 0, 0), Quaternion.identity);
        // OBJASNJENJE TAP ON THE HAND
        objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica, new Vector3(0, 170, 0), Quaternion.identity);
        // POWER ELEMENT SLICICA 1
        objasnjenjePrviNivoPowerElementSlicica1 = Instantiate(mustraObjasnjenjePrviNivoPowerElementSlicica1, new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_Y, 0), Quaternion.identity);
        // POWER ELEMENT SLICICA 2
        objasnjenjePrviNivoPowerElementSlicica2 = Instantiate(mustraObjasnjenjePrviNivoPowerElementSlicica2, new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_Y, 0), Quaternion.identity);
        // OBJASNJENJE PRVI NIVO OK
        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(0, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0), Quaternion.identity);
        // POWER ELEMENT
        objasnjenjePrviNivoOKPowerElement = Instantiate(mustraObjasnjenjePrviNivoOKPowerElement[0], new Vector3(OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        // WRONG CLICK
        objasnjenjePrviNivoOKWrongClick = Instantiate(mustraObjasnjenjePrviNivoOKWrongClick[0], new Vector3(0, -140, 0), Quaternion.identity);
        // POSTAVLJANJE RELAXED MODE TOGLE-A ZA TRENUTNO LEVEL
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // Mirrors the stored player setting: 0 turns the toggle off, and any other value turns it
        // on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        } else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

            // KONCEPT MULTIPLAYER PRIKAZA POENA
            for (int i = 0; i < BROJ_ELEMENATA; i++)
            {
                // One points popup per element, all created at the origin. Any other position has
                // to be set later.
                prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0, 0, 0), Quaternion.identity);
            }

            // instanciramo zvezdice na postaje iz pozadine - COLOR AND GHOST ZVEZDE - COLOR NA ZASTAJANJE,  A GHOST SNEZANA U KRETANJE
            zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(-170, -40, 0), Quaternion.identity);
            // The middle big star sits at the origin without rotation. The outer two sit at x -170
            // and 170, 40 units lower.
            zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
            // The right star mirrors the left one, and the two are rotated by -20 and 20 degrees
            // below.
            zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(170, -40, 0), Quaternion.identity);
            // INSTANCIRAMO GHOST IMAGE
            zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(-170, -40, 0), Quaternion.identity);
            // Each ghost star is placed exactly over its coloured counterpart, with the same
            // positions and rotations.
            zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
            zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(170, -40, 0), Quaternion.identity);

            // ROTIRAJ ZVEZDICE KOJU ODMAH VIDIMO
            zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
            // Star 2 keeps its identity rotation, so only the outer stars are tilted.
            zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);

            // ROTIRAJ ZVEZDICE GHOST KOJE CE SE POKRETATI
            zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
            // The -0 in X is the same as 0.
            zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

            // PRIPREMA ZA PREBACIVANJE ZVEZDICA IZ SCORE NA LEVEL COMPLETED
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
            {
                // All score stars start stacked on the score panel.
                // MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED must not exceed 300, the length of
                // zvezdicaScore, or this loop throws.
                zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
            }

            // PRIPREMA ZA PREBACIVANJE ZVEZDICA IZ TIME NA LEVEL COMPLETED
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            {
                // All time stars start stacked on the time panel at (889, 544).
                // MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must not exceed 1000.
                zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(889, 544, 0), Quaternion.identity);
            }

            // POSTAVI POZICIJU NA ZADNJEM LEVELU KOMPLETU
            textLevelCompleted.transform.localPosition = new Vector3(130, 115, 0);
    }

    // powerElement veze se smestaju ovde
    private int activePlayerIndex = -1; // player koji ima aktivan element -1 znaci neaktivan
    /// <summary>
    /// Defaults to the level-6 value. Each listed level overwrites it in
    /// PostaviBrojLevelaIOstaleParametre.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;

    // niz indeksa koji nam govori da li taj element ucestvuje u reakciji sa najblizim elementom
    private int[] indexiMogucihPoteza = new int[84];

    // niz sa indeksima elemenata koje treba animirati (zajedno sa powerElement-om)
    private int[] indexiVezanihElemenataKojeAnimiramo = new int[84];
    /// <summary>
    /// Per-element timers and sizes, indexed like the other 84-slot arrays.
    /// </summary>
    private float[] timeOfAnimationPowerElemenata = new float[84];
    private float[] sizePowerElemenata = new float[84];
    /// <summary>
    /// Starts true, so no power-element motion is pending before the first activation.
    /// </summary>
    private bool kretanjePowerElemenataZavrseno = true;

    /// <summary>
    /// Four entries, one per rotated copy in powerElementiParticle.
    /// </summary>
    private float[] trenutnaPozicijaXPowerElementaParticle = new float[4];
    private float[] trenutnaPozicijaYPowerElementaParticle = new float[4];

    /// <summary>
    /// Per-element state for particles started by the power particles. The arrays are kept separate
    /// from timeOfAnimationParticles and animacijaUTokuParticles.
    /// </summary>
    private float[] timeOfAnimationParticlesIzPowerParticles = new float[84];
    private bool[] animacijaUTokuParticlesDrvenePodlogeIzPowerParticles = new bool[84];

    /// <summary>
    /// Filled in GamePlayUcitaj with four copies of one prefab, each turned by a further 90
    /// degrees.
    /// </summary>
    private GameObject[] powerElementiParticle = new GameObject[4];   // 4 okvira (za sada) za power powerElement
    // </powerElement veze se smestaju ovde>

  // MINI GAME - SORTING SQUARES
  // ZA ANIMACIJU
  private float[] pocetnaPozicijaXElementa = new float[84];
  /// <summary>
  /// Each element has a start, current and end position. GamePlayUcitaj places elements at the
  /// current position and wooden bases at the end position.
  /// </summary>
  private float[] pocetnaPozicijaYElementa = new float[84];
  private float[] trenutnaPozicijaXElementa = new float[84];
  private float[] trenutnaPozicijaYElementa = new float[84];
  private float[] krajnjaPozicijaXElementa = new float[84];
  private float[] krajnjaPozicijaYElementa = new float[84];
  /// <summary>
  /// A separate end position for the wooden base, kept apart from the element's own end position.
  /// </summary>
  private float[] krajnjaPozicijaXPodlogeElementa = new float[84];    // KAD STANE NA SVOJE MESTO / POSTAVKE
  private float[] krajnjaPozicijaYPodlogeElementa = new float[84];    // KAD STANE NA SVOJE MESTO / POSTAVKE
  /// <summary>
  /// Frame coordinates for the four sides of each element. GamePlayUcitaj places one frame object
  /// per side at these.
  /// </summary>
  private float[] pozicijaXOkviraLevo = new float[84];                // POSTAVKE
  private float[] pozicijaYOkviraLevo = new float[84];
  private float[] pozicijaXOkviraDesno = new float[84];               // POSTAVKE
  private float[] pozicijaYOkviraDesno = new float[84];
  private float[] pozicijaXOkviraGore = new float[84];                // POSTAVKE
  private float[] pozicijaYOkviraGore = new float[84];
  private float[] pozicijaXOkviraDole = new float[84];                // POSTAVKE
  private float[] pozicijaYOkviraDole = new float[84];
  /// <summary>
  /// Flags for each side of each element's frame, parallel to the frame object arrays.
  /// </summary>
  private bool[] okvirLevoPostoji = new bool[84];
  private bool[] okvirDesnoPostoji = new bool[84];
  private bool[] okvirGorePostoji = new bool[84];
  private bool[] okvirDolePostoji = new bool[84];
  /// <summary>
  /// 420 particle slots: start and current positions plus an alpha each, parallel to
  /// miniGameParticlesDrvenePodloge.
  /// </summary>
  private float[] pocetnaPozicijaXParticleDrvenePodloge = new float[420];
  private float[] pocetnaPozicijaYParticleDrvenePodloge = new float[420];
  private float[] trenutnaPozicijaXParticleDrvenePodloge = new float[420];
  private float[] trenutnaPozicijaYParticleDrvenePodloge = new float[420];
  private float[] alphaParticleDrvenePodloge = new float[420];
  /// <summary>
  /// Per-element presence flags and image type, indexed like miniGameElementi.
  /// </summary>
  private bool[] podlogaPostoji = new bool[84];
  private bool[] elementPostoji = new bool[84];
  private int[] vrstaElementa = new int[84];
  /// <summary>
  /// Holds element indices, sized like the element arrays.
  /// </summary>
  private int[] indexiVezanihElemenata = new int[84];
  /// <summary>
  /// -1 is its starting value, like activePlayerIndex above, which uses -1 for no active player.
  /// </summary>
  private int aktivanPowerElement = -1;
  /// <summary>
  /// Per-element particle timer and running flag.
  /// </summary>
  private float[] timeOfAnimationParticles = new float[84];
  private bool[] animacijaUTokuParticles = new bool[84];

  /// <summary>
  /// No level branch uses these values. They stay in effect only until a listed level is
  /// configured.
  /// </summary>
  private int BROJ_POENA_DVE_ZVEZDICE = 8000;
  private int BROJ_POENA_TRI_ZVEZDICE = 11000;
  /// <summary>
  /// Big-star scales and alphas all start at 1.
  /// </summary>
  private float sizeZvezdice1 = 1;
  private float sizeZvezdice2 = 1;
  private float sizeZvezdice3 = 1;
  private float alphaZvezdice1 = 1;
  private float alphaZvezdice2 = 1;
  private float alphaZvezdice3 = 1;

  /// <summary>
  /// Per-element popup state: start X, start, current and end Y, a timer and a running flag,
  /// parallel to prikazPoena.
  /// </summary>
  private float[] pocetnaPozicijaXPoen = new float[84];
  private float[] pocetnaPozicijaYPoen = new float[84];
  private float[] krajnjaPozicijaYPoen = new float[84];
  private float[] trenutnaPozicijaYPoen = new float[84];
  private float[] timeOfAnimationPoeni = new float[84];
  private bool[] animacijaUTokuPoeni = new bool[84];
  /// <summary>
  /// Filled in GamePlayUcitaj with one popup per element.
  /// </summary>
  private GameObject[] prikazPoena = new GameObject[84];

  /// <summary>
  /// 300 slots, parallel to zvezdicaScore, holding each score star's target, current position,
  /// alpha and timer.
  /// </summary>
  private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
  private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
  private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
  private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
  private float[] alphaZvezdiceIzScore = new float[300];
  private float[] timeOfAnimationZvezdicaIzScore = new float[300];
  /// <summary>
  /// Marks which score stars are moving.
  /// </summary>
  private bool[] animacijaUTokuScoreLevelCompleted = new bool[300];
  private GameObject[] zvezdicaScore = new GameObject[300];

  /// <summary>
  /// 1000 slots, parallel to zvezdicaTime, holding the same kinds of per-star data as the
  /// score-star arrays.
  /// </summary>
  private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
  private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
  private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
  private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
  private float[] alphaZvezdiceIzTime = new float[1000];
  private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
  /// <summary>
  /// Marks which time stars are moving.
  /// </summary>
  private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];
  private GameObject[] zvezdicaTime = new GameObject[1000];

  // KONCEPT MULTIPLAYER-A PRIKAZ POENA
  private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
  private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
  private float[] vremeCekanjaZaPrikazPoena = new float[20000];

  // INSTANCIRANJE OBJEKTA PO BROJU ELEMENATA U MINI GAME-U
  private GameObject[] miniGameDrvenaPodloga = new GameObject[84];
  /// <summary>
  /// Element objects created from mustraMiniGameElementi[0], one per element slot.
  /// </summary>
  private GameObject[] miniGameElementi = new GameObject[84];
  /// <summary>
  /// Particle objects, one per slot of the 420-entry particle position arrays.
  /// </summary>
  private GameObject[] miniGameParticlesDrvenePodloge = new GameObject[420];

    // OKVIRI ZA ELEMENTE
    private GameObject[] miniGameOkvirLevo = new GameObject[84];
    /// <summary>
    /// Each element gets four frame objects. Left and right share one prefab, and top and bottom
    /// share another.
    /// </summary>
    private GameObject[] miniGameOkvirDesno = new GameObject[84];
    private GameObject[] miniGameOkvirGore = new GameObject[84];
    private GameObject[] miniGameOkvirDole = new GameObject[84];

  // </MINI GAME - SORTING SQUARES>

  // KONSTANTE SPECIFICNE ZA MINI GAME U ODNOSU NA PRVI NIVO
  // OBJASNJENJE PRVI NIVO POWER ELEMENT
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_X = -260;
  /// <summary>
  /// The two power-element pictures sit mirrored at x -260 and 260, both at y 140.
  /// </summary>
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA1_KOORDINATA_Y = 140;
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_X = 260;
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_SLICICA2_KOORDINATA_Y = 140;

  /// <summary>
  /// Y for the power-element OK button.
  /// </summary>
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_Y = -135;

  /// <summary>
  /// Title Y 140, then rows at 30 and -30, so the two rows are spaced 60 apart and centred on 0.
  /// </summary>
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_NASLOV_KOORDINATA_Y = 140;
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_PRVI_RED_KOORDINATA_Y = 30;
  private float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_DRUGI_RED_KOORDINATA_Y = -30;
}
