using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame04 : MonoBehaviour, IMiniGame, IMiniGameObjasnjenjePrviNivo {
    /// <summary>
    /// This is static, so it is shared by every instance and survives between levels.
    /// </summary>
    public static string docpath;
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public Image[] images;


    // lokalizacija - pocetak
    public Text[] textUMeniju = new Text[10];
    public int brojLevela = 8;
    // lokalizacija - kraj


    private int activePlayerIndex = -1;
    private RaycastHit2D[] hits;
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// This is not const because PostaviBrojLevelaIOstaleParametre sets it to 420 seconds (7
    /// minutes) for levels 8 and 20. It must be set before the countdown starts to take effect.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600; // default je 600, 10 min
    /// <summary>
    /// The layout is 2048 × 1152, so the screen edges sit at ±1024 horizontally and ±576 vertically
    /// around the centre. The UI coordinates below, such as (928, -544) and (±889, 544), stay
    /// inside those bounds.
    /// </summary>
    private const int VISINA_KAMERE = 1152;
    private const int SIRINA_KAMERE = 2048;

    private const int UKUPAN_BROJ_NIVOA = 120;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    // lokalizacija - pocetak
    // fiksni stringovi
    public string stringZaLokalizacijuHiljada; // r, naknadno, fiksni string
    public string stringTimeDveTacke; // r, naknadno, fiksni string, poziva se recimo postavljanje teksta trenutnog vremena u aplikaciji
    public string stringRELAXED; // r, naknadno, fiksni string
    // lokalizacija - kraj

    // iscrtavanje svih elemenata na ekranu - pocetak
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    private GameObject pozadina;

    private GameObject miniGameAktivniZaokruzeni1;
    private GameObject miniGameAktivniZaokruzeni2;
    private GameObject miniGameAktivniZaokruzeni3;

    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    private GameObject backToMainMenu;

    private const int SCORE_KOORDINATA_X = -889;
    private const int SCORE_KOORDINATA_Y = 544;
    private GameObject score;

    private const int TIME_KOORDINATA_X = 889;
    private const int TIME_KOORDINATA_Y = 544;
    private GameObject time;

    private const int SKIP_KOORDINATA_X = 0;
    private const int SKIP_KOORDINATA_Y = 544;
    private GameObject skip;

    // leave current level - pocetak
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelNo;
    // leave current level - kraj

    // times up - pocetak
    private GameObject timesUpPozadina;
    private GameObject timesUpTryAgain;
    // times up - kraj

    // level finished - pocetak
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;
    // level finished - kraj

    // watch out - pocetak
    private GameObject watchOutPozadina;
    private GameObject watchOutOK;
    private GameObject watchOutStrelica;
    // watch out - kraj

    // relaxed mode - pocetak
    private GameObject relaxedModePozadina;
    private GameObject relaxedModeOK;
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
    // relaxed mode - kraj

    // skip - pocetak
    private GameObject skipPozadina;
    private GameObject skipSkip;
    private GameObject skipResume;
    // skip - kraj

    // level completed - pocetak
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;

    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;
    // level completed - kraj

    // prvi nivo objasnjenje - pocetak
    public bool objasnjenjePrviNivoJeAktiviran = false;
    private GameObject objasnjenjePrviNivoPozadina;
    // prvi nivo objasnjenje - kraj
    // iscrtavanje svih elemenata na ekranu - kraj




    // novo mesto za prikaz poena - nova koncepcija (pocetak)
    // posto je u timed mode-u max broj osvojenih poena odredjen brojem koji predstavlja broj sekundi, ovde je to currentPlayerPreostaloVreme
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    // pokretanje animacije - pocetak
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    // pokretanje animacije - pocetak

    // animacije za pojavljivanje iskacucih prozora - pocetak
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private float timeOfAnimationFadeIn;
    // animacije za pojavljivanje iskacucih prozora - kraj
    // novo mesto za prikaz poena - nova koncepcija (kraj)




    private const int BROJ_RAZLICITIH_ELEMENATA = 15;

    private const int BROJ_KOLONA = 8;
    private const int BROJ_REDOVA = 8;

    /// <summary>
    /// There is one slot per grid field: 64 = BROJ_KOLONA × BROJ_REDOVA = 8 × 8. These three arrays
    /// and miniGameMatricaElemenata must stay this size if the grid size changes.
    /// </summary>
    private float[] krajnjaPozicijaXMatricaElemenata = new float[64];
    private float[] krajnjaPozicijaYMatricaElemenata = new float[64];
    private int[] vrstaElementaMatricaElemenata = new int[64];

    /// <summary>
    /// The size is 30 = BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE × MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE = 5
    /// × 6. Raising either constant needs these arrays to grow too.
    /// </summary>
    private float[] krajnjaPozicijaXTrazeniNizElemenata = new float[30];
    private float[] krajnjaPozicijaYTrazeniNizElemenata = new float[30];
    private int[] vrstaElementaUTrazeniNizElemenata = new int[30];

    /// <summary>
    /// There is one entry per searched sequence, so these arrays have
    /// BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE = 5 slots.
    /// </summary>
    private bool[] nadjenNizElemenataKojiSeTraze = new bool[5];
    /// <summary>
    /// The size is 15 = 5 sequences × 3, matching the three active circle objects
    /// miniGameAktivniZaokruzeni1..3.
    /// </summary>
    private float[] krajnjaPozicijaXNadjenNizElemenata = new float[15];
    private float[] krajnjaPozicijaYNadjenNizElemenata = new float[15];
    private float[] ugaoZaokruzivanjaNadjenNizElemenata = new float[15];
    private int[] pravacZaokruzivanjaNadjenNizElemenata = new int[15];
    private int[] pocetnaKolonaNizaElemenata = new int[5];
    private int[] pocetniRedNizaElemenata = new int[5];
    private int[] pravacNizaElemenata = new int[5];
    private int[] duzinaNizaElemenata = new int[5];

    /// <summary>
    /// This is indexed like the 30-slot searched-sequence arrays. A sequence shorter than 6 leaves
    /// some slots unused.
    /// </summary>
    private bool[] postojiElementUNizuTrazeniNizElemenata = new bool[30];

    /// <summary>
    /// A searched sequence is 4 to 6 pictures long. With 5 sequences that is 20 to 30 searched
    /// pictures, which fits the 30-slot arrays.
    /// </summary>
    private const int MIN_BROJ_ELEMENATA_KOJI_SE_TRAZE = 4;
    private const int MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE = 6;
    private const int BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE = 5;

    /// <summary>
    /// The grid pitch is 100 units per field, so 8 fields span 800 units on each axis from the
    /// origin at (90, 352).
    /// </summary>
    private const int SIRINA_POLJA = 100;
    private const int VISINA_POLJA = 100;
    private const int BROJ_ELEMENATA = 64;
    /// <summary>
    /// 0.5 is the dimmed colour multiplier and 1.0 is full brightness.
    /// </summary>
    private const float COLOR_ZATAMNJEN = 0.5f;
    private const float COLOR_OSVETLJEN = 1.0f;
    private const float KOORDINATA_X_NULTOG_ELEMENTA_MATRICE = 90.0f;
    private const float KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE = 352.0f;
    /// <summary>
    /// Searched sequences start at (-740, 300). Pictures within one sequence are 75 units apart and
    /// neighbouring sequences are 100 units apart. A 6-picture sequence therefore spans 5 × 75 =
    /// 375 units.
    /// </summary>
    private const float KOORDINATA_X_NULTOG_NIZA_TRAZENIH_ELEMENATA = -740.0f;
    private const float KOORDINATA_Y_NULTOG_NIZA_TRAZENIH_ELEMENATA = 300;
    private const float RASTOJANJE_SUSEDNIH_ELEMENATA_NIZA_TRAZENIH_ELEMENATA = 75.0f;
    private const float RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA = 100.0f;

    private GameObject[] miniGameMatricaElemenata = new GameObject[BROJ_ELEMENATA];
    private GameObject[] miniGameTrazeniNizElemenata = new GameObject[30];
    private GameObject[] miniGamePrecrtanNizElemenata = new GameObject[30];
    private GameObject[] miniGameZaokruzenNizElemenata = new GameObject[15];


    // ovde su razne varijable koje se koriste da bi se pokrenula animacija
    // jer je moguce da se pri izvrsavanju animacije mark-uje novi element, pa je potrebno
    // brze zavrsiti trenutnu animaciju i da se pokrene novi, tako da ovo pomaze da se
    // taj proces oko brisanja trenutne animacije sredi i izvrsi brzo
    private int indexPrvogAktivnogElementa;
    private int indexDrugogAktivnogElementa;
    private int pravacZaokruzivanja;
    private float ugaoAktivniZaokruzeni1;
    private float ugaoAktivniZaokruzeni2;
    private float ugaoAktivniZaokruzeni3;
    private int kolonaPAE;
    private int redPAE;
    private int kolonaIndexa;
    private int redIndexa;
    private int razlikaKolona;
    private int razlikaRedova;
    private int novaKolona;
    private int noviRed;
    private float koorXPrvogZaokruzenogElementa;
    private float koorYPrvogZaokruzenogElementa;
    private float koorXDrugogZaokruzenogElementa;
    private float koorYDrugogZaokruzenogElementa;
    private float koorXTrecegZaokruzenogElementa;
    private float koorYTrecegZaokruzenogElementa;


    // DEO ZA POVECAVANJE/SMANJENJE 
    // (posto je aktivni drugi element samo taj, njemu menjamo velicinu koristeci ovu varijablu)!!!
    private float scaleDrugogAktivnogElementa;
    // OVDE SE ZAVRSAVA DEO ZA POVECAVANJE/SMANJENJE











    /* **************************** */
    /* SCORE I TIME - POCETAK */
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;
    // za Score
    private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;
    private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;

    /// <summary>
    /// currentPlayerBrojPoena is public, so other components can read or change the running score.
    /// </summary>
    public int currentPlayerBrojPoena; // OVDE CE SE CUVATI TRENUTNI PLAYER BROJ POENA!!!
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_POEN = 1.0f;
    private const float UKUPAN_POMERAJ_POENA = 20.0f;
    public bool animiranjePoena = false;
    public bool animiranjeScore = false;
    private float timeOfAnimationScore;
    public GameObject mustraPrikazPoena;
    // ovo je ono u imenu
    private GameObject[] prikazPoena = new GameObject[BROJ_ELEMENATA];





    private float[] pocetnaPozicijaXPoen = new float[BROJ_ELEMENATA];
    private float[] pocetnaPozicijaYPoen = new float[BROJ_ELEMENATA];
    private float[] krajnjaPozicijaYPoen = new float[BROJ_ELEMENATA];
    private float[] trenutnaPozicijaYPoen = new float[BROJ_ELEMENATA];
    private float[] timeOfAnimationPoeni = new float[BROJ_ELEMENATA];
    private bool[] animacijaUTokuPoeni = new bool[BROJ_ELEMENATA];
    /* SCORE I TIME - KRAJ */
    /* **************************** */






    /* **************************************************************** */
    /* LEAVE CURRENT LEVEL - POCETAK*/
    // iscrtavanje svih elemenata na ekranu - pocetak
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;

    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;

    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;
    // iscrtavanje svih elemenata na ekranu - kraj


    // pokretanje animacije - pocetak
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;

    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.0f;

    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;


    /// <summary>
    /// All pop-up windows share TOTAL_TIME_OF_ANIMATION (0.25 s), so changing it retimes every
    /// pop-up at once.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = TOTAL_TIME_OF_ANIMATION;

    private float timeOfAnimationLeaveCurrentLevel;


    // pokretanje animacije - kraj
    /* LEAVE CURRENT LEVEL - KRAJ*/
    /* **************************************************************** */





    /* **************************************************************** */
    /* TIMED MODE - time's up - POCETAK*/
    // iscrtavanje svih elemenata na ekranu - pocetak
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;

    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170.0f;
    // iscrtavanje svih elemenata na ekranu - kraj


    // pokretanje animacije - pocetak
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180.0f;

    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 60.0f;

    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20.0f;


    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = TOTAL_TIME_OF_ANIMATION;

    private float timeOfAnimationTimesUp;
    // pokretanje animacije - kraj
    /* TIMED MODE - time's up - KRAJ*/
    /* **************************************************************** */




    /* **************************************************************** */
    /* LEVEL FINISHED - POCETAK*/
    // iscrtavanje svih elemenata na ekranu - pocetak
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;

    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
    // iscrtavanje svih elemenata na ekranu - kraj


    // pokretanje animacije - pocetak
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;

    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;


    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = TOTAL_TIME_OF_ANIMATION;

    private float timeOfAnimationLevelFinished;
    // pokretanje animacije - kraj
    /* LEVEL FINISHED - KRAJ*/
    /* **************************************************************** */





    /* **************************************************************** */
    /* WATCH OUT - POCETAK*/
    // iscrtavanje svih elemenata na ekranu - pocetak
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 657.0f;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;

    private const float WATCH_OUT_OK_KOORDINATA_X = 657.0f;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;

    /// <summary>
    /// The arrow x value matches the time box x (889), so the arrow sits over the time display.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 889;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;
    private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
    private const float AMPLITUDA_STRELICE = 20.0f;
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;
    private float timeOfAnimationStrelica;
    // iscrtavanje svih elemenata na ekranu - kraj


    // pokretanje animacije - pocetak
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 657.0f;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;

    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657.0f;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140.0f;

    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657.0f;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60.0f;

    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657.0f;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0.0f;


    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = TOTAL_TIME_OF_ANIMATION;

    private float timeOfAnimationWatchOut;


    // ovo mi treba kao pomocna promenljiva pri otvaranju/zatvaranju watch out-a, da istovremeno ne trebaju oba da se zatvore/otvore
    // jer je bug na iPad-u ako oba rade istovremeno
    public bool watchOutJeAktiviran = false;
    // pokretanje animacije - kraj

    /* WATCH OUT - KRAJ*/
    /* **************************************************************** */





    /* **************************************************************** */
    /* RELAXED MODE - POCETAK*/
    // iscrtavanje svih elemenata na ekranu - pocetak
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587.0f;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;

    private const float RELAXED_MODE_OK_KOORDINATA_X = 587.0f;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -200.0f;
    // iscrtavanje svih elemenata na ekranu - kraj


    // pokretanje animacije - pocetak
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = RELAXED_MODE_POZADINA_KOORDINATA_X - 100.0f;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = RELAXED_MODE_OK_KOORDINATA_Y + 80;

    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587.0f;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;

    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587.0f;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;

    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587.0f;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;

    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587.0f;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;

    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587.0f;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;

    /// <summary>
    /// This row is shifted 60 units to the right of the other rows: 587 + 60 = 647.
    /// </summary>
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 587.0f + 60.0f;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;


    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = TOTAL_TIME_OF_ANIMATION;

    private float timeOfAnimationRelaxedMode;


    // ovde se menja da li je timed ili relaxed mode u pitanju
    public int currentPlayerTimedRelaxedMode;
    // pokretanje animacije - kraj
    /* RELAXED MODE - KRAJ*/
    /* **************************************************************** */

    /* **************************************************************** */
    /* SKIP - POCETAK*/
    // iscrtavanje svih elemenata na ekranu - pocetak
    private const float SKIP_POZADINA_KOORDINATA_X = 0.0f;
    private const float SKIP_POZADINA_KOORDINATA_Y = 0.0f;

    private const float SKIP_SKIP_KOORDINATA_X = 0.0f;
    private const float SKIP_SKIP_KOORDINATA_Y = -100.0f;

    private const float SKIP_RESUME_KOORDINATA_X = 0.0f;
    private const float SKIP_RESUME_KOORDINATA_Y = -220.0f;
    // iscrtavanje svih elemenata na ekranu - kraj


    // pokretanje animacije - pocetak
    private const float SKIP_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220.0f;

    private const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 130.0f;

    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70.0f;

    private const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    private const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 10.0f;


    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = TOTAL_TIME_OF_ANIMATION;

    private float timeOfAnimationSkip;
    // pokretanje animacije - kraj
    /* SKIP - KRAJ*/
    /* **************************************************************** */

    /* **************************************************************** */
    /* OBJASNJENJE PRVI NIVO - POCETAK */
    // iscrtavanje svih elemenata na ekranu - pocetak
    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 0;
    private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 230;

    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -340;

    private GameObject objasnjenjePrviNivoSlicica;
    private GameObject objasnjenjePrviNivoOK;
    // iscrtavanje svih elemenata na ekranu - kraj

    // pokretanje animacije - pocetak
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 370;

    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 90;

    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = 30;

    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = -30;

    private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y = -110;

    private const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_Y = -170;

    private const float OBJASNJENJE_PRVI_NIVO_SESTI_RED_KOORDINATA_X = 230;
    private const float OBJASNJENJE_PRVI_NIVO_SESTI_RED_KOORDINATA_Y = -230;


    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = TOTAL_TIME_OF_ANIMATION;

    private float timeOfAnimationObjasnjenjePrviNivo;
    // pokretanje animacije - kraj

    /* OBJASNJENJE PRVI NIVO - KRAJ */
    /* **************************************************************** */




    /* **************************** */
    /* LEVEL COMPLETED - POCETAK*/
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;





    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    // LEVEL COMPLETED - zvezdice - pocetak
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// These caps size the per-star arrays below: 300 stars from score and 1000 from time. More
    /// stars than this has no slot to go in.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 1600;

    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// These equal TIME_KOORDINATA_X/Y (889, 544), so stars fly out of the time box.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 889;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    // LEVEL COMPLETED - zvezdice - kraj


    // LEVEL COMPLETED - zvezdice123 - pocetak
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    // LEVEL COMPLETED - zvezdice123 - kraj

    // opsta promenjljiva za sva tri levela zvezdica123
    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;

    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;

    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;
    private bool animiranjeZvezdice1UToku;
    private bool animiranjeZvezdice2UToku;
    private bool animiranjeZvezdice3UToku;

    private float timeOfAnimationZvezdica1 = 0.0f;
    private float timeOfAnimationZvezdica2 = 0.0f;
    private float timeOfAnimationZvezdica3 = 0.0f;


    /// <summary>
    /// These two thresholds are not const because PostaviBrojLevelaIOstaleParametre overwrites them
    /// per level. The defaults are 6000 and 9000; levels 8 and 20 lower them to 4700 and 6500.
    /// </summary>
    private int BROJ_POENA_DVE_ZVEZDICE = 6000;
    private int BROJ_POENA_TRI_ZVEZDICE = 9000;





    /* SCORE I TIME - POCETAK */
    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;

    /// <summary>
    /// Points are transferred at most once every 0.01 s of accumulated time, not once per frame.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;

    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;
    private bool cekamoPrikazPoena;

    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] alphaZvezdiceIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] timeOfAnimationZvezdicaIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    private GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private GameObject[] zvezdicaTime = new GameObject[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    /// <summary>
    /// Each of the three waiting arrays gets 20000 entries, allocated when the component is created
    /// whether or not they are used.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private int indexZaCekanje;
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    /* SCORE I TIME - KRAJ */















    /* ***************************** */
    /* MINI GAME MIDDLE - POCETAK */
    /* ***************************** */

    // MAIN PREFABS - POCETAK
    public GameObject[] mustraMiniGameElementi;
    public GameObject mustraMiniGamePrecrtan;
    public GameObject[] mustraMiniGameZaokruzivanjeElemenata;
    // MAIN PREFABS - KRAJ


    
    // iscrtavanje svih elemenata na ekranu - pocetak

    // MAIN PREFABS - POCETAK
    public GameObject mustraPozadina;
    // MAIN PREFABS - KRAJ

    // BACK TO MAIN MENU UI OBJECT - POCETAK
    public GameObject[] mustraBackToMainMenu;
    // BACK TO MAIN MENU UI OBJECT - KRAJ

    // SCORE UI OBJECT - POCETAK
    public GameObject mustraScore;
    // SCORE UI OBJECT - KRAJ

    // TIME UI OBJECT - POCETAK
    public GameObject mustraTime;
    // TIME UI OBJECT - KRAJ

    // SKIP UI OBJECT - POCETAK
    public GameObject[] mustraSkip;
    // SKIP UI OBJECT - KRAJ




    
    // LEAVE CURRENT LEVEL UI - POCETAK
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;
    // LEAVE CURRENT LEVEL UI - KRAJ


    // TIMES UP UI - POCETAK
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;
    // TIMES UP UI - KRAJ

    // LEVEL FINISHED UI - POCETAK
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;
    // LEVEL FINISHED UI - KRAJ



    // WATCH OUT UI - POCETAK
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;
    // WATCH OUT UI - KRAJ



    // RELAXED MODE UI - POCETAK
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    // RELAXED MODE UI - KRAJ



    // SKIP UI - POCETAK
    public GameObject mustraSkipPozadina;
    public GameObject[] mustraSkipSkip;
    public GameObject[] mustraSkipResume;
    // SKIP UI - KRAJ






    // MAIN PREFABS - POCETAK
    // za prikaz zvezdica u timed mode + level completed
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;
    // MAIN PREFABS - KRAJ



    /* ***************************** */
    /* OBJASNJENJE PRVI NIVO - POCETAK */
    public GameObject mustraObjasnjenjePrviNivoPozadina;
    public GameObject mustraObjasnjenjePrviNivoSlicica;
    public GameObject[] mustraObjasnjenjePrviNivoOK;
    /* OBJASNJENJE PRVI NIVO - KRAJ */
    /* ***************************** */



    
    // iscrtavanje svih elemenata na ekranu - kraj
   

    /* ***************************** */
    /* MINI GAME MIDDLE - KRAJ */
    /* ***************************** */
    







    public void PostaviBrojLevelaIOstaleParametre(int brLevela) {
        // Only the values 8 and 20 change the timing and star thresholds. Any other value is
        // stored in brojLevela, but the defaults stay: 600 seconds, 6000 points for two stars and
        // 9000 for three. Both branches currently set the same numbers, so small and level-20
        // games differ only in brojLevela.
        brojLevela = brLevela;
        if (brLevela == 8) {
            // small
            brojLevela = 8;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
            BROJ_POENA_DVE_ZVEZDICE = 4700;
            BROJ_POENA_TRI_ZVEZDICE = 6500;
        }
        if (brLevela == 20) {
            brojLevela = 20;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
            BROJ_POENA_DVE_ZVEZDICE = 4700;
            BROJ_POENA_TRI_ZVEZDICE = 6500;
        }
    }







    /// <summary>
    /// Element positions are computed before the level is loaded. Keep this order unless the
    /// loading step is checked not to read the positions.
    /// </summary>
    public void InitLevel() {
        PreracunajPozicijeElemenata();

        GamePlayUcitaj();
    }
}
