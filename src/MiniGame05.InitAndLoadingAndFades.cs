/*
 * Holds the per-level state of the mini game and sets a level up, shows it, hides it and blanks it
 * for a fade. PostaviBrojLevelaIOstaleParametre picks the time limit, the count of different
 * elements and the two star thresholds from the level number. InitLevel first fills the position
 * arrays and then makes every scene object once through GamePlayUcitaj. LevelAktiviraj resets the
 * per-run arrays, then either reloads saved progress or starts from zero, places and shows the
 * objects and writes the score and time text. LevelDeaktiviraj only hides objects, so state
 * survives, and LevelZatamni makes the main objects fully transparent; all of these need
 * GamePlayUcitaj to have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public partial class MiniGame05 : MonoBehaviour
{
    public Text[] textUMeniju = new Text[10];
    /// <summary>
    /// Starts at 10 and is replaced by PostaviBrojLevelaIOstaleParametre with whatever number it
    /// receives, even one without a matching case.
    /// </summary>
    public int brojLevela = 10;
    /// <summary>
    /// Starts at -1, and LevelAktiviraj passes it unchanged to both loaders, so whatever index it
    /// holds at that call selects the data that is read.
    /// </summary>
    private int activePlayerIndex = -1;



    /// <summary>
    /// In seconds; 10 * 60 = 600 until the level table overrides it, and a fresh run in
    /// LevelAktiviraj copies it into the remaining time.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 10 * 60;  //U SEKUNDAMA
    /// <summary>
    /// Default of 6; the level table sets 4, 5 or 6 depending on the level.
    /// </summary>
    private int TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;

    /// <summary>
    /// These four-slot arrays come in start, current and end sets for X and Y, each indexed the
    /// same way as the four slots of the active attempt.
    /// </summary>
    private float[] pocetnaPozicijaXElemenataKojiSeVracaju = new float[4];
    private float[] pocetnaPozicijaYElemenataKojiSeVracaju = new float[4];
    private float[] trenutnaPozicijaXElemenataKojiSeVracaju = new float[4];
    private float[] trenutnaPozicijaYElemenataKojiSeVracaju = new float[4];
    private float[] krajnjaPozicijaXElemenataKojiSeVracaju = new float[4];
    private float[] krajnjaPozicijaYElemenataKojiSeVracaju = new float[4];


    /// <summary>
    /// GamePlayUcitaj places each of the four active-attempt objects at these end coordinates, so
    /// they must be filled first; unfilled float entries are 0 and every object would land at the
    /// origin.
    /// </summary>
    private float[] krajnjaPozicijaXElemenataAktivnogPokusaja = new float[4];
    private float[] krajnjaPozicijaYElemenataAktivnogPokusaja = new float[4];

    /// <summary>
    /// Thirty-two slots, one per earlier-attempt object; GamePlayUcitaj reads the end X and Y
    /// arrays when it creates them.
    /// </summary>
    private float[] pocetnaPozicijaXElemenataRanijihPokusaja = new float[32];
    private float[] pocetnaPozicijaYElemenataRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaXElemenataRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaYElemenataRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaXElemenataRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaYElemenataRanijihPokusaja = new float[32];

    /// <summary>
    /// A parallel 32-slot set for the objects in miniGameUspesnostRanijiPokusaji.
    /// </summary>
    private float[] pocetnaPozicijaXElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] pocetnaPozicijaYElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaXElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] trenutnaPozicijaYElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaXElemenataUspesnostRanijihPokusaja = new float[32];
    private float[] krajnjaPozicijaYElemenataUspesnostRanijihPokusaja = new float[32];

    /// <summary>
    /// Six entries, one for each of the six pickable objects made in GamePlayUcitaj.
    /// </summary>
    private float[] krajnjaPozicijaXElemenataKojiSeUzima = new float[6];
    private float[] krajnjaPozicijaYElemenataKojiSeUzima = new float[6];

    /// <summary>
    /// LevelAktiviraj resets these three arrays on every activation: both flags to false and the
    /// element kind to -1.
    /// </summary>
    private bool[] elementJeResen = new bool[4];
    private bool[] elementJePostavljen = new bool[4];
    private int[] vrstaElementaKojiJePostavljen = new int[4];

    /// <summary>
    /// Starts at -1 and is not changed in this file.
    /// </summary>
    private int indexOdakleUzimamoElementIzAktivnihElemenata = -1;

    /// <summary>
    /// LevelAktiviraj fills every slot of the two 32-entry arrays below with -1 before each run,
    /// whether the run is new or continued.
    /// </summary>
    private int[] trazeniNiz = new int[4];
    private int[] ranijiPokusaji = new int[32];
    private int[] uspesnostRanijiPokusaji = new int[32];



    /// <summary>
    /// Four parallel slots for the score pop-ups, one per object in prikazPoena, with their
    /// positions, timers and running flags.
    /// </summary>
    private float[] pocetnaPozicijaXPoen = new float[4];
    private float[] pocetnaPozicijaYPoen = new float[4];
    private float[] krajnjaPozicijaYPoen = new float[4];
    private float[] trenutnaPozicijaYPoen = new float[4];
    private float[] timeOfAnimationPoeni = new float[4];
    private bool[] animacijaUTokuPoeni = new bool[4];
    private GameObject[] prikazPoena = new GameObject[4];

    /// <summary>
    /// Defaults of 4500 and 7000 points, replaced by the level table for each level it knows.
    /// </summary>
    private int BROJ_POENA_DVE_ZVEZDICE = 4500;
    private int BROJ_POENA_TRI_ZVEZDICE = 7000;
    /// <summary>
    /// Sizes and alphas of the three big stars start at 1.0, meaning full scale and full opacity.
    /// </summary>
    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;
    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;
    /// <summary>
    /// Sized 300 to match zvezdicaScore; the loops in GamePlayUcitaj and LevelDeaktiviraj run up to
    /// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED, so that constant above 300 would throw
    /// IndexOutOfRangeException.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    private float[] alphaZvezdiceIzScore = new float[300];
    private float[] timeOfAnimationZvezdicaIzScore = new float[300];
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[300];   //300 maximum brojac da se bude pojavile maximalno 300 prozirnih zvezdica u timeScore-u
    /// <summary>
    /// Sized 1000 to match zvezdicaTime; MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED must not go
    /// above 1000 for the same reason.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    private float[] alphaZvezdiceIzTime = new float[1000];
    private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];   //1000 maximum brojac da se bude pojavile maximalno 1000 prozirnih zvezdica u timeScore-u

    /// <summary>
    /// 1000 * 20 = 20000 parallel entries holding a point count, a waiting flag and a waiting time.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[1000 * 20];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[1000 * 20];
    private float[] vremeCekanjaZaPrikazPoena = new float[1000 * 20];


    /// <summary>
    /// Object pools filled by GamePlayUcitaj; their sizes of 4, 32, 32, 6, 300 and 1000 must match
    /// the loop bounds there.
    /// </summary>
    private GameObject[] miniGameAktivniPokusaj = new GameObject[4];
    private GameObject[] miniGameRanijiPokusaji = new GameObject[32];
    private GameObject[] miniGameUspesnostRanijiPokusaji = new GameObject[32];
    private GameObject[] miniGameElementiKojiSeUzimaju = new GameObject[6];
    private GameObject[] zvezdicaScore = new GameObject[300];
    private GameObject[] zvezdicaTime = new GameObject[1000];



    /// <summary>
    /// Independent if blocks rather than else-if, so a number outside 10, 22, 34 and so on up to
    /// 118 (steps of 12) still sets brojLevela but leaves the other four values as they were,
    /// either the defaults or those of the last matched level.
    /// </summary>
    public void PostaviBrojLevelaIOstaleParametre(int brLevela)
    {
        brojLevela = brLevela;

        // Each block sets the same number again, then the element count, the time limit in seconds
        // and the two star thresholds.
        if (brLevela == 10)
        {
            brojLevela = 10;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 4;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60;

            BROJ_POENA_DVE_ZVEZDICE = 3400;     //Originalne vrednosti su 3400 i 4300
            BROJ_POENA_TRI_ZVEZDICE = 4300;

        }
        if (brLevela == 22)
        {
            brojLevela = 22;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 4;
            // 3 * 60 + 30 = 210 seconds, which LevelAktiviraj shows as 03:30.
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 3 * 60 + 30;

            BROJ_POENA_DVE_ZVEZDICE = 2950;     //Originalne vrednosti su 2950 i 3850
            BROJ_POENA_TRI_ZVEZDICE = 3850;

        }
        if (brLevela == 34)
        {
            brojLevela = 34;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 5;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 3 * 60 + 30;

            BROJ_POENA_DVE_ZVEZDICE = 2950;     //Originalne vrednosti su 2950 i 3850
            BROJ_POENA_TRI_ZVEZDICE = 3850;

        }
        if (brLevela == 46)
        {
            brojLevela = 46;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 5;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 3 * 60;

            BROJ_POENA_DVE_ZVEZDICE = 2500;     //Originalne vrednosti su 2500 i 3400
            BROJ_POENA_TRI_ZVEZDICE = 3400;

        }
        if (brLevela == 58)
        {
            brojLevela = 58;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 3 * 60;

            BROJ_POENA_DVE_ZVEZDICE = 2500;     //Originalne vrednosti su 2500 i 3400
            BROJ_POENA_TRI_ZVEZDICE = 3400;

        }
        if (brLevela == 70)
        {
            brojLevela = 70;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 3 * 60;

            BROJ_POENA_DVE_ZVEZDICE = 2500;     //Originalne vrednosti su 2500 i 3400
            BROJ_POENA_TRI_ZVEZDICE = 3400;

        }
        // For example, level 82 gets 6 elements, 2 * 60 + 30 = 150 seconds and thresholds of 2350
        // and 3100 points.
        if (brLevela == 82)
        {
            brojLevela = 82;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 2 * 60 + 30;

            BROJ_POENA_DVE_ZVEZDICE = 2350;     //Originalne vrednosti su 2350 i 3100
            BROJ_POENA_TRI_ZVEZDICE = 3100;

        }
        if (brLevela == 94)
        {
            brojLevela = 94;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 2 * 60 + 30;

            BROJ_POENA_DVE_ZVEZDICE = 2350;     //Originalne vrednosti su 2350 i 3100
            BROJ_POENA_TRI_ZVEZDICE = 3100;

        }
        if (brLevela == 106)
        {
            brojLevela = 106;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 2 * 60;

            BROJ_POENA_DVE_ZVEZDICE = 2200;     //Originalne vrednosti su 2200 i 2800
            BROJ_POENA_TRI_ZVEZDICE = 2800;

        }
        if (brLevela == 118)
        {
            brojLevela = 118;
            TRENUTNI_BROJ_RAZLICITIH_ELEMENATA = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 2 * 60;

            BROJ_POENA_DVE_ZVEZDICE = 2200;     //Originalne vrednosti su 2200 i 2800
            BROJ_POENA_TRI_ZVEZDICE = 2800;

        }
    }

    /// <summary>
    /// The order matters, because GamePlayUcitaj reads the end-position arrays when it instantiates
    /// objects and they must already hold computed values.
    /// </summary>
    public void InitLevel()
    {
        PreracunajPozicijeElemenata();
        GamePlayUcitaj();

    }

    /// <summary>
    /// Metod za ceo GamePlay, uzima i ucitava sve elemente koji su mu na raspolaganju za Gameplay
    /// </summary>
    public void GamePlayUcitaj()
    {
        // Every call makes a new instance of each object and overwrites the field that points to
        // it.
        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);

        // The Y coordinate works out to -32 - 512 = -544; the score, time and skip objects below
        // use +544 on the other side.
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(960F - 32F, 0-32 - 512, 0), Quaternion.identity);

        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 0+512+32, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-1079, 491, 0);


        time = Instantiate(mustraTime, new Vector3(889, 0+512+32, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(779, 491, 0);

        skip = Instantiate(mustraSkip[0], new Vector3(0, 0+512+32, 0), Quaternion.identity);

        // The score starts empty and the time shows only the stringTimeDveTacke prefix until
        // LevelAktiviraj writes real values.
        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;


        for (int i = 0; i < 4; i++)
        {
            miniGameAktivniPokusaj[i] = Instantiate(mustraMiniGameAktivniPokusaj[0], new Vector3(krajnjaPozicijaXElemenataAktivnogPokusaja[i], krajnjaPozicijaYElemenataAktivnogPokusaja[i], 0), Quaternion.identity);

        }

        for (int i = 0; i < 6; i++)
        {
            // Unlike the other loops this one takes prefab [i], so each of the six pickable
            // objects has its own prefab and mustraMiniGameElementiKojiSeUzimaju needs at least
            // six entries.
            miniGameElementiKojiSeUzimaju[i] = Instantiate(mustraMiniGameElementiKojiSeUzimaju[i], new Vector3(krajnjaPozicijaXElemenataKojiSeUzima[i], krajnjaPozicijaYElemenataKojiSeUzima[i], 0), Quaternion.identity);

        }

        for (int i = 0; i < 32; i++)
        {
            miniGameRanijiPokusaji[i] = Instantiate(mustraMiniGameRanijiPokusaji[0], new Vector3(krajnjaPozicijaXElemenataRanijihPokusaja[i], krajnjaPozicijaYElemenataRanijihPokusaja[i], 0), Quaternion.identity);

            miniGameUspesnostRanijiPokusaji[i] = Instantiate(mustraMiniGameUspesnostRanijiPokusaji[0], new Vector3(krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i], krajnjaPozicijaYElemenataRanijihPokusaja[i], 0), Quaternion.identity);
        }



        // Both start at the origin; LevelAktiviraj hides them right away.
        aktivniElement = Instantiate(mustraMiniGameAktivniElement[0], new Vector3(0, 0, 0), Quaternion.identity);
        senkaAktivnogElementa = Instantiate(mustraMiniGameSenkaAktivnogElementa[0], new Vector3(0, 0, 0), Quaternion.identity);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160F, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(135F, -160F, 0), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, 0 - 170, 0), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0), Quaternion.identity);



        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(657, 0+ 50, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(657, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);

        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(889, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // A Z rotation of 180 degrees turns the arrow around.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0,0,180);


        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(587, 0+ 50, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(587, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);



        skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(0, 0), Quaternion.identity);
        skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(0, SKIP_SKIP_KOORDINATA_Y), Quaternion.identity);
        skipResume = Instantiate(mustraSkipResume[0], new Vector3(0, SKIP_RESUME_KOORDINATA_Y), Quaternion.identity);





        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(390, 0), Quaternion.identity);
        objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica, new Vector3(390, 240), Quaternion.identity);
        objasnjenjePrviNivoElementTacno = Instantiate(mustraObjasnjenjePrviNivoElementTacno, new Vector3(10, -110), Quaternion.identity);
        objasnjenjePrviNivoZnakPitanja = Instantiate(mustraObjasnjenjePrviNivoElementZnakPitanja, new Vector3(10, -170), Quaternion.identity);
        objasnjenjePrviNivoElementNijePrisutan = Instantiate(mustraObjasnjenjePrviNivoElementNijePrisutan, new Vector3(10, -230), Quaternion.identity);
        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(390, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y), Quaternion.identity);



        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // The toggle mirrors the stored mode: 0 turns it off and any other value turns it on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }




        for (int i = 0; i < 4; i++)
        {
            // Four pop-ups all made at the origin, matching the four slots of the prikazPoena
            // arrays.
            prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0, 0, 0), Quaternion.identity);
        }



        // The outer stars sit 170 units to each side and 40 lower than the middle star.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0-170, 0-40, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0+170, 0-40, 0), Quaternion.identity);


        // The ghost stars take the same positions as the solid ones so each pair overlaps exactly.
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0-170, 0-40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0+170, 0-40, 0), Quaternion.identity);


        // 51 - 31 = 20 degrees, so the left stars tilt +20 and the right ones -20, and each ghost
        // keeps its partner's tilt.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 51-31);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 51-31 );
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, -20);





        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // All score stars start at the position of the score object and all time stars at the
            // time object, (889, 544).
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 0 + 512 + 32, 0), Quaternion.identity);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(889, 0 + 512 + 32, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(0 + 128 + 2, 115, 0);
    }


    /// <summary>
    /// Prilikom aktivacije levela omugucujem da lako aktiviram ponenut level ili da pocnem nov level.
    /// Pre gameplaya, aktiviramo vratimo opet uskladistene parametre u nizove, i onda pustimo gameplay.
    /// </summary>
    /// <param name="nastavljamPostojecuIgru">Ukoliko je true nastavljamo zapoceto igranje levela, u suprotnom pocinjemo nov level</param>
    public void LevelAktiviraj(bool nastavljamPostojecuIgru)
    {
        // Positions are set again on every activation, matching those set in GamePlayUcitaj.
        textScore.transform.localPosition = new Vector3(-1079, 491, 0);
        textTime.transform.localPosition = new Vector3(779, 491, 0);


        bool nastavljamPostojecuIgru1 = nastavljamPostojecuIgru;


        // The resets below run before either branch, so a continued game still starts with clean
        // attempt arrays until the loader fills them.
        ukupanBrojPokusaja = 0;


        for (int i = 0; i < 4; i++)
        {
            elementJeResen[i] = false;
            elementJePostavljen[i] = false;
            vrstaElementaKojiJePostavljen[i] = -1;

        }
        for (int i = 0; i < 32; i++)
        {
            ranijiPokusaji[i] = -1;
            uspesnostRanijiPokusaji[i] = -1;
        }


        // The mode is read before the branch so that both a new and a continued run know whether
        // the time limit applies.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


        if (nastavljamPostojecuIgru1 == true)
        {
            // The continue path does not call PreracunajPozicijeElemenata, so it keeps the
            // positions already computed.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else
        {
            // A fresh run starts with the full level time, kept both as whole seconds and as a
            // float copy, and with zero points and stars.
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;

            PreracunajPozicijeElemenata();
        }




        // Placing must come before showing, so objects turn visible only once they are already at
        // their positions.
        PostaviElementeNaPreracunatimPozicijama();

        UpaliOneElementeKojeTrebaNaOsnovuRaspolozivihPodataka();

        // -1 with the false flag means no element is being held at the start.
        indexAktivnogElementa = -1;
        aktivniElementPostoji = false;

        aktivniElement.SetActive(false);
        senkaAktivnogElementa.SetActive(false);


        pozadina.SetActive(true);

        backToMainMenu.SetActive(true);

        score.SetActive(true);
        time.SetActive(true);

        slikaZaOstaleTextoveULevelu.SetActive(true);

        skip.SetActive(true);

        watchOutJeAktiviran = false;

        // Mode 0 shows a countdown and any other value shows stringRELAXED.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            // For example 210 seconds gives minuta 3 and sekunda 30, so the digits 0, 3, 3 and 0
            // build "03:30" after the prefix; 600 seconds gives "10:00".
            int minuta = currentPlayerPreostaloVreme / 60;

            int sekunda = currentPlayerPreostaloVreme % 60;
            int sekunda_uniti = sekunda % 10;
            int sekunda_desetine = sekunda / 10;

            int minut_uniti = minuta % 10;
            int minut_desetine = minuta / 10;

            textTime.text = stringTimeDveTacke+Convert.ToString(minut_desetine) + Convert.ToString(minut_uniti) + ":" + Convert.ToString(sekunda_desetine) + Convert.ToString(sekunda_uniti);
        }
        else
        {
            textTime.text = stringRELAXED;
        }
        // The raw number is written first, then LokalizujPrikazTextScore gets the same score.
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);






    }



    /// <summary>
    /// Deaktiviranje ne znaci brisanje podataka, nego su objekti samo deaktivirani, tako da ce mi podaci o njima
    /// i dallje biti dostupni.
    /// </summary>
    public void LevelDeaktiviraj()
    {
        // Every object hidden here must already exist, so this needs GamePlayUcitaj to have run;
        // SetActive(false) keeps each object and its values for the next LevelAktiviraj.
        pozadina.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        skip.SetActive(false);




        slikaZaOstaleTextoveULevelu.SetActive(false);

        for (int i = 0; i < 4; i++)
        {
            miniGameAktivniPokusaj[i].SetActive(false);

        }

        for (int i = 0; i < 6; i++)
        {
            miniGameElementiKojiSeUzimaju[i].SetActive(false);
        }

        for (int i = 0; i < 32; i++)
        {
            miniGameRanijiPokusaji[i].SetActive(false);

            miniGameUspesnostRanijiPokusaji[i].SetActive(false);
        }


        aktivniElement.SetActive(false);
        senkaAktivnogElementa.SetActive(false);

        // The four score pop-ups are hidden here, while LevelAktiviraj does not turn them back on.
        for (int i = 0; i < 4; i++)
        {
            prikazPoena[i].SetActive(false);
        }


        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);


        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        skipPozadina.SetActive(false);
        skipSkip.SetActive(false);
        skipResume.SetActive(false);
        // This image and slikaZaTextLevelCompleted below are hidden here but not shown by
        // LevelAktiviraj.
        slikaZaLevelTimedRelaxedMode.SetActive(false);
        objasnjenjePrviNivoPozadina.SetActive(false);
        objasnjenjePrviNivoSlicica.SetActive(false);
        objasnjenjePrviNivoElementTacno.SetActive(false);
        objasnjenjePrviNivoZnakPitanja.SetActive(false);
        objasnjenjePrviNivoElementNijePrisutan.SetActive(false);
        objasnjenjePrviNivoOK.SetActive(false);


        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // Same bound constants as in GamePlayUcitaj, so exactly the objects made there get hidden.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);

    }



    /// <summary>
    /// Only sets timeOfAnimationFadeIn back to 0; nothing else in this file reads it.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0.0f;
    }
    /// <summary>
    /// Sets a fully transparent black on the background, the top bar objects, all 4 + 6 + 32 + 32
    /// element objects, the active element and its shadow, and both texts; dialogs, stars and score
    /// pop-ups keep their colors.
    /// </summary>
    public void LevelZatamni()
    {
        // Reading Renderer.material gives each object its own material instance, so changing the
        // color here does not change the shared prefab material.
        pozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        score.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        time.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        skip.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < 4; i++)
        {
            miniGameAktivniPokusaj[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        }

        for (int i = 0; i < 6; i++)
        {
            miniGameElementiKojiSeUzimaju[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        for (int i = 0; i < 32; i++)
        {
            miniGameRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

            miniGameUspesnostRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }

        aktivniElement.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        senkaAktivnogElementa.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);



        // UI Text takes its color directly, so the two texts fade separately from the renderers
        // above.
        textScore.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        textTime.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

    }

}
