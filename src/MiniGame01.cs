using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;


//******************************
// minigame 1
// Ovaj script pokriva implementaciju cele minigre 1

public partial class MiniGame01 : MonoBehaviour, IMiniGame, IMiniGameObjasnjenjePrviNivo {

    //-----------------------------------------------------------
    // STRUKTURE PODATAKA ZA PRIMENU SAVE/LOAD
    //-----------------------------------------------------------

    public static string docpath;

    //-----------------------------------------------------------
    //-----------------------------------------------------------           

    // OVDE SE VEZUJU NOVI LEVELI ZA MINIGAME. ovaj globalni deo je ok
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;

    public Image[] images;      /* Helper array for background and buttons */
    private RaycastHit2D[] hits;    /* Hit Info for line casting */


    //-------------------------------------------------------
    // promene vezane za animiranje i prikaz
    public Text[] textUMeniju = new Text[10];
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    private const int VISINA_KAMERE = 1152;
    private const int UKUPAN_BROJ_NIVOA = 120;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    // promene vezane za level
    public int brojLevela = 2;
    /// <summary>
    /// This starts at -1, which is not a valid array index.
    /// </summary>
    private int activePlayerIndex = -1;
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;

    // promenljive vezane za prikaz score
    public string stringZaLokalizacijuHiljada;

    // prompmenljiva vezana za prikaz time
    public string stringTimeDveTacke;

    // promenljiva vezana za relaxed mode
    public string stringRELAXED;

    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    /// <summary>
    /// Score and time sit mirrored at x = -889 and x = 889 on the same row, with skip centred
    /// between them at x = 0.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -889;
    private const int SCORE_KOORDINATA_Y = 544;
    private const int TIME_KOORDINATA_X = 889;
    private const int TIME_KOORDINATA_Y = 544;
    private const int SKIP_KOORDINATA_X = 0;
    private const int SKIP_KOORDINATA_Y = 544;
    /// <summary>
    /// The X matches SCORE_KOORDINATA_X, and the Y is 20 units below it (544 - 20 = 524). Points
    /// land just under the score field.
    /// </summary>
    private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;
    private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;

    // promenljive vezane za igraca
    public int currentPlayerBrojPoena;              // tekuci broj poena koji igrac ima osvojene
    public int currentPlayerPreostaloVreme;         // tekuce preostalo vreme koje igrac ima da dovrsi level
    /// <summary>
    /// The float holds the exact remaining time, and currentPlayerPreostaloVreme is the
    /// whole-number value shown to the player. Keep the two in step.
    /// </summary>
    private float currentPlayerFloatPreostaloVreme; // vreme se vodi kao float number
    /// <summary>
    /// Only the values 0 (timed) and 1 (relaxed) are used here.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;       // 0 - timed mode 1 - relaxed mode
    private int currentPlayerOsvojenBrojZvezdica;   // tekuca vrednost osvojenog broja zvezdica za igraca

    // promenljive vezane za level 
    private int brojZvezdica;
    private bool putJeNadjen;
    /// <summary>
    /// The thresholds rise in order (1500 &lt; 5000 &lt; 9000), so a score earns one, two or three
    /// stars. Keep them ascending if you tune them.
    /// </summary>
    private int BROJ_POENA_JEDNA_ZVEZDICA = 1500;
    private int BROJ_POENA_DVE_ZVEZDICE = 5000;
    private int BROJ_POENA_TRI_ZVEZDICE = 9000;

    // promenljive vezane za animiranje
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;        // vreme animacije fade-in
    private float timeOfAnimationFadeIn;  

    // promenljive vezane za povezivanje elemenata
    private const int BROJ_KOLONA = 10;
    private const int BROJ_REDOVA = 5;
    /// <summary>
    /// Every per-element array below is sized by this value, and positions are numbered 0 to 55.
    /// Changing it resizes all of those arrays together, so any loop or table that walks the
    /// elements has to keep the same count.
    /// </summary>
    private const int BROJ_ELEMENATA = 56;
    /// <summary>
    /// This must stay three times BROJ_ELEMENATA (3 x 56 = 168), because every element has three
    /// star slots on the solved-level path. The arrays sized by it are indexed on that basis.
    /// </summary>
    private const int BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA = 168;
    private const int OFFSET_ELEMENATA = 140;
    private const int POZICIJA_PRVOG_REDA = 266;
    private const int OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO = 47;
    private int indexTekucegElementa;                   // indeks element koji se obradjuje
    private int slobodnaVezaZaNaredniElement;           // indeks dostupne veze za naredni element

    // promenljive vezane za prikaz zvezdica kad je nivo resen
    private const float POMERAJ_ZBOG_KRIVINE_X = 20.0f;
    private const float POMERAJ_ZBOG_KRIVINE_Y = 20.0f;
    private float timeOfAnimationZvezdiceResenNivo;
    private int ukupanBrojZvezdicaKojeTrebaPostaviti;
    /// <summary>
    /// Stars on the solved path light up one after another, 0.03 s apart, and each one fades in
    /// over 0.22 s.
    /// </summary>
    private const float VREME_NAKON_KOGA_SE_PALI_SLEDECA_ZVEZDICA_RESEN_NIVO = 0.03f;
    private const float UKUPNO_VREME_FADE_IN_ZVEZDICE_RESEN_NIVO = 0.22f;

    // promenljive vezane za prikaz score i time
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;
    private const float BRZINA_POMERANJA_POENA = 1200f;

    /// <summary>
    /// The element arrays below are all indexed by the same position, 0 to 55.
    /// </summary>
    private int[] tipElemenata = new int[BROJ_ELEMENATA];                   // niz za tipove elemenata, razlikuju se po broju veza
    private int[] element = new int[BROJ_ELEMENATA];
    private int[] veza1 = new int[BROJ_ELEMENATA];                          // prva veza za element
    private int[] veza2 = new int[BROJ_ELEMENATA];                          // druga veza za element
    private float[] pozicijaXElementa = new float[BROJ_ELEMENATA];          // pozicija (x-koordinata) elementa date pozicije (0,1,...,55)
    private float[] pozicijaYElementa = new float[BROJ_ELEMENATA];          // pozicija (y-koordinata) elementa date pozicije (0,1,...,55)
    private int[] indexIzlaznogNiza = new int[BROJ_ELEMENATA];              // indeks izlaznog niza za element date pozicije (0,1,...,55)
    private int[] indexUlaznogNiza = new int[BROJ_ELEMENATA];               // indeks ulaznog niza za element date pozicije (0,1,...,55)
    private int[] indexiPutanjeZvezdiceResenNivo = new int[BROJ_ELEMENATA];
    /// <summary>
    /// Each element owns three consecutive slots in these arrays, as in the comment's 3x56 = 168
    /// total.
    /// </summary>
    private float[] pozicijaXZvezdicaResenNivo = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];                   // pozicija svih od 168 (3x56) mogucih pozicija za zvezdice (x-koordinata)
    private float[] pozicijaYZvezdicaResenNivo = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];                   // pozicija svih od 168 (3x56) mogucih pozicija za zvezdice (y-koordinata)
    private float[] pozicijaXZvezdicaResenNivoNew = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];
    private float[] pozicijaYZvezdicaResenNivoNew = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];
    private GameObject[] zvezdicaResenNivo = new GameObject[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];
    private float[] rotacijaZvezdiceResenNivo = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];
    private float[] timeOfAnimationPojedinacneZvezdice = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];           // vreme animacije pojedinacne zvezdice
    private float[] alphaPojedinacneZvezdice = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];                    // alpha pojedinacne zvezdice
    private float[] sizePojedinacneZvezdice = new float[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];                     // velicina pojedinacne zvezdice
    private bool[] animacijaPojedinacneZvezdiceResenNivo = new bool[BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA];         // da li je animacija pojedinacne zvezdice ukljucena

    // promenljive vezane za prikaz poena kad padaju u score/time
    private float[] pocetnaPozicijaXPoen = new float[BROJ_ELEMENATA];       // pocetna X koordinata za prikaz poena za svako polje od (0,1,2,...,55)
    private float[] pocetnaPozicijaYPoen = new float[BROJ_ELEMENATA];       // pocetna Y koordinata za prikaz poena za svako polje od (0,1,2,...,55)
    private float[] krajnjaPozicijaXPoen = new float[BROJ_ELEMENATA];       // krajnja X koordinata za prikaz poena za svako polje od (0,1,2,...,55)
    private float[] krajnjaPozicijaYPoen = new float[BROJ_ELEMENATA];       // krajnja Y koordinata za prikaz poena za svako polje od (0,1,2,...,55)
    private float[] aktuelnaPozicijaXPoen = new float[BROJ_ELEMENATA];      // aktuelna pozicija za X koordinatu za prikaz poena za svako polje od (0,1,2,...,55)
    private float[] aktuelnaPozicijaYPoen = new float[BROJ_ELEMENATA];      // aktuelna pozicija za Y koordinatu za prikaz poena za svako polje od (0,1,2,...,55)
    private float[] timeOfAnimationPoeni = new float[BROJ_ELEMENATA];       // niz vremena animacije za poene
    private GameObject[] prikazPoena = new GameObject[BROJ_ELEMENATA];      // prikaz poena za svako polje od (0,1,2,...,55)
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    private const float UKUPAN_POMERAJ_POENA_KOORDINATA_X = 0.0f;
    private const float UKUPAN_POMERAJ_POENA_KOORDINATA_Y = 50.0f;
    private bool[] animacijaUTokuPoeni = new bool[BROJ_ELEMENATA];
    private const float MAX_VREME_ANIMIRANJA_POENA = 2.0f;                  // max vreme koje je potrebno za animaciju jednog poena
    private bool[] startovalaAnimacijaPrikazaPoena = new bool[BROJ_ELEMENATA];
    private float[] vremeAnimiranjaPoena = new float[BROJ_ELEMENATA];       // promenljive za animiranja poena 
    private float[] alphaAnimiranjaPoena = new float[BROJ_ELEMENATA];       // promenljive za animiranja poena 
    private float ukupnoVremeAnimiranjaPoena;
    public bool animiranjePoena;                                            // indikator animacije za prikaz poena
    public bool animiranjeScore;                                            // indikator animacije za prikaz polja score u level-u

    // promenljive vezane za prikaz animacije zvezdice pada u score i time
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 1.0f;
    /// <summary>
    /// Neighbouring falling stars are released with a gap of 0.1 s, never less than 0.01 s.
    /// </summary>
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.01f;
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.1f;
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10.0f;                    // relevantna je za animaciju padanja zvezdica
    private float timeOfAnimationScore;

    // promenljive vezane za setovanje velicina za clanove od 1-3 (tri broja)
    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;

    // setovanje aplha transparentnosti za clanove od 1-3 (tri broja)
    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;

    // promenljive za prikaz zvezdica pri zavrsetku leveli
    public GameObject mustraZvezdicaResenNivo;
    public GameObject mustraPrikazPoena;

    // osnovni elementi ekrana minigre
    public GameObject mustraPozadina;
    public GameObject[] mustraMiniGameElementi;
    public GameObject[] mustraBackToMainMenu;
    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject[] mustraSkip;
    private GameObject pozadina;
    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;
    private GameObject skip;
    private GameObject[] miniGameElementi = new GameObject[BROJ_ELEMENATA];
    
    // promenljive vezane za meni leave current level
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;           // x-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;           // y-koordinata za leave scene
    /// <summary>
    /// The Yes and No buttons are mirrored around the panel centre (-135 and +135) on the same row.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;             // x-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;             // y-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;             // x-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;             // y-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;        // x-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;      // y-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;        // x-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.0f;      // y-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;        // x-koordinata za leave scene
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;      // y-koordinata za leave scene
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;    // ukupno vreme potrebno za trajanje animacije za leave scene
    private float timeOfAnimationLeaveCurrentLevel;                                         // tekuce vreme za leave scene
    public GameObject mustraLeaveCurrentLevelPozadina;                                  // for preview 
    public GameObject[] mustraLeaveCurrentLevelYes;                                   // for preview
    public GameObject[] mustraLeaveCurrentLevelNo;                                   // for preview
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelNo;
    
    // promenljive vezane za prikaz times up
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;                      // x-koordinata times up scene
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;                      // y-koordinata times up scene
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;                      // x-koordinata times up scene
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170.0f;                      // y-koordinata times up scene
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;                    // x-koordinata times up scene
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180.0f;                    // y-koordinata times up scene
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;                    // x-koordinata times up scene
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 60.0f;                    // y-koordinata times up scene
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;                    // x-koordinata times up scene
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20.0f;                    // y-koordinata times up scene
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;           // ukupno vreme trajanja animacije kada se prikaze times up scene  
    private float timeOfAnimationTimesUp;                                           // tekuce vreme trajanja animacije za times up scene
    public GameObject mustraTimesUpPozadina;                                            // for preview
    public GameObject[] mustraTimesUpTryAgain;                                          // for preview
    private GameObject timesUpPozadina;
    private GameObject timesUpTryAgain;

    // promenljive vezane za prikaz levelFinished
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;                   // x-koordinata scene za level finished
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;                   // y-koordinata scene za level finished
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;                   // x-koordinata scene za level finished
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;                   // y-koordinata scene za level finished
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;                   // x-koordinata scene za level finished
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;                   // y-koordinata scene za level finished
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;                   // x-koordinata scene za level finished
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;                   // y-koordinata scene za level finished
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;     // ukupno vreme trajanja animacije za level finished scene
    private float timeOfAnimationLevelFinished;                                             // tekuce vreme trajanja animacije za level finished scene
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;

    // promenljive vezane za prikaz watch out
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 657.0f;                      // x-koordinata scene za watch out
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;                      // y-koordinata scene za watch out
    private const float WATCH_OUT_OK_KOORDINATA_X = 657.0f;                      // x-koordinata scene za watch out
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;                      // y-koordinata scene za watch out
    /// <summary>
    /// The arrow's X matches TIME_KOORDINATA_X (889), so it sits in the time display's column. Move
    /// it together with the time display.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 889.0f;                   // x-koordinata strelice za watch out
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;                   // y-koordinata strelice za watch out
    private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;                        // brzina strelice u watch out
    /// <summary>
    /// The arrow moves around its base position by up to this many units, at the rate set by
    /// WATCH_OUT_BRZINA_STRELICE.
    /// </summary>
    private const float AMPLITUDA_STRELICE = 20.0f;                        // amplituda strelice u watch out
    private float trenutnaPozicijaXWatchOutStrelica;                                  // x-koordinata animacije za strelicu
    private float trenutnaPozicijaYWatchOutStrelica;                                  // y-koordinata animacije za strelicu
    private float timeOfAnimationStrelica;                                         // tekuce vreme trajanja animacije za strelicu
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 657.0f;                    // x-koordinata watch out scene
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;                    // y-koordinata watch out scene
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657.0f;                    // x-koordinata watch out scene
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140.0f;                    // y-koordinata watch out scene
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657.0f;                    // x-koordinata watch out scene
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60.0f;                    // y-koordinata watch out scene
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657.0f;                    // x-koordinata watch out scene
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0.0f;                    // y-koordinata watch out scene
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;          // ukupno vreme trajanja animacije kada se prikaze watch out scene  
    private float timeOfAnimationWatchOut;                                          // tekuce vreme trajanja animacije za watch out scene
    public bool watchOutJeAktiviran;                                                    // trenutno stanje prikaza watch out scene
    public GameObject mustraWatchOutPozadina;                                           // for preview
    public GameObject[] mustraWatchOutOK;                                             // for preview
    public GameObject mustraWatchOutStrelica;                                           // for preivew
    private GameObject watchOutPozadina;
    private GameObject watchOutOK;
    private GameObject watchOutStrelica;

    // promenljive vezane za prikaz relaxed mode
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587.0f;                  // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;                  // y-koordinata relaxed mode scene
    private const float RELAXED_MODE_OK_KOORDINATA_X = 587.0f;                  // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -200.0f;                  // y-koordinata relaxed mode scene
    /// <summary>
    /// The toggle sits 100 units to the left of the relaxed-mode panel centre (587 - 100 = 487).
    /// </summary>
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487.0f;                            // x-koordinata relaxed mode toggle
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120.0f;                            // y-koordinata relaxed mode toggle
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587.0f;                  // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;                  // y-koordinata relaxed mode scene
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587.0f;                            // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;                            // y-koordinata relaxed mode scene
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587.0f;                            // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;                            // y-koordinata relaxed mode scene
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587.0f;                            // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;                            // y-koordinata relaxed mode scene
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587.0f;                            // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;                            // y-koordinata relaxed mode scene
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 647.0f;                            // x-koordinata relaxed mode scene
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;                            // y-koordinata relaxed mode scene
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;       // ukupno vreme trajanja animacije kada se prikaze relaxed mode scene  
    public GameObject mustraRelaxedModePozadina;                                        // for preview
    public GameObject[] mustraRelaxedModeOK;                                          // for preview
    private GameObject relaxedModePozadina;
    private GameObject relaxedModeOK;
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    // promenljive vezane za prikaz skip screen
    private const float SKIP_POZADINA_KOORDINATA_X = 0.0f;                      // x-koordinata skip screen
    private const float SKIP_POZADINA_KOORDINATA_Y = 0.0f;                      // y-koordinata skip screen
    private const float SKIP_SKIP_KOORDINATA_X = 0.0f;                      // x-koordinata skip screen
    private const float SKIP_SKIP_KOORDINATA_Y = -100.0f;                      // y-koordinata skip screen
    private const float SKIP_RESUME_KOORDINATA_X = 0.0f;                      // x-koordinata skip screen
    private const float SKIP_RESUME_KOORDINATA_Y = -220.0f;                      // y-koordinata skip screen
    private const float SKIP_MENI_NASLOV_KOORDINATA_X = 0.0f;                    // x-koordinata skip screen
    private const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220.0f;                    // y-koordinata skip screen
    private const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;                    // x-koordinata skip screen
    private const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 130.0f;                    // y-koordinata skip screen
    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;                    // x-koordinata skip screen
    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70.0f;                    // y-koordinata skip screen
    private const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;                    // x-koordinata skip screen
    private const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 10.0f;                    // y-koordinata skip screen
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f;           // ukupno vreme trajanja animacije kada se prikaze skip screen  
    public GameObject mustraSkipPozadina;                                               // for preview
    public GameObject[] mustraSkipSkip;                                                 // for preview
    public GameObject[] mustraSkipResume;                                               // for preview
    private GameObject skipPozadina;
    private GameObject skipSkip;
    private GameObject skipResume;
    

    // promenljive vezane za zvezdice ispod teksta LEVEL COMPLETED!
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;       // x-koordinata bas za zvezdicu 1
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;       // y-koordinata bas za zvezdicu 1
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;       // x-koordinata bas za zvezdicu 2
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;       // y-koordinata bas za zvezdicu 2
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;       // x-koordinata bas za zvezdicu 3
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;       // y-koordinata bas za zvezdicu 3
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;       // x-koordinata bas za teskt 100%
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;       // y-koordinata bas za teskt 100%
    public GameObject mustraZvezdicaVelika;                                         // velika zvezdica za level completed ekran
    public GameObject mustraZvezdicaVelikaGhost;                                    // ghost velike zvezdice za level completed ekran
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;
    /// <summary>
    /// The big stars scale up to 1.1 times their size, and their alpha does not drop below 0.5
    /// during their 0.5 s animation.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;
    private bool animiranjeZvezdice1UToku;
    private bool animiranjeZvezdice2UToku;
    private bool animiranjeZvezdice3UToku;
    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    // promenljive vezane za zvezdice iz score i time u level completed prikazu
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;             // minimalna vrednost alpha za zvezdicu score/time
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.0f;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    /// <summary>
    /// The start points match SCORE_KOORDINATA and TIME_KOORDINATA (-889/889, 544). Stars fly out
    /// of the score and time displays, so move these together with those displays.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 889f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;
    /// <summary>
    /// The literal 300 matches MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED. If the constant changes,
    /// this array and its siblings up to zvezdicaScore must change with it, or indexing will go
    /// past the end.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];   // za odredjenu zvezdicu iz score-a postavlja se krajnja x-koordinata
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];   // za odredjenu zvezdicu iz score-a postavlja se krajnja y-koordinata
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];  // za odredjenu zvezdicu iz score-a postavlja se trenutna x-koordinata
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];  // za odredjenu zvezdicu iz score-a postavlja se trenutna y-koordinata
    private float[] alphaZvezdiceIzScore = new float[300];                        // za odredjenu zvezdicu iz score-a postavlja se transparentnost (alpha)
    private float[] timeOfAnimationZvezdicaIzScore = new float[300];              // za odredjenu zvezdicu iz score-a postavlja se vreme animacije za tu zvezdicu iz score
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[300];              // indikator da li je animacija u toku za taj indeks iz niza zvezdica u score
    /// <summary>
    /// The literal 1000 matches MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED. If the constant changes,
    /// every time-star array through zvezdicaTime must be resized to match.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];   // za odredjenu zvezdicu iz time postavlja se krajnja x-koordinata
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];   // za odredjenu zvezdicu iz time postavlja se krajnja y-koordinata
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];  // za odredjenu zvezdicu iz time postavlja se trenutna x-koordinata
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];  // za odredjenu zvezdicu iz time postavlja se trenutna y-koordinata
    private float[] alphaZvezdiceIzTime = new float[1000];                        // za odredjenu zvezdicu iz time postavlja se transparentnost (alpha)
    private float[] timeOfAnimationZvezdicaIzTime = new float[1000];              // za odredjenu zvezdicu iz time postavlja se vreme animacije za tu zvezdicu iz time
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];              // indikator da li je animacija u toku za taj indeks iz niza zvezdica u time
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;
    private bool cekamoPrikazPoena;
    private GameObject[] zvezdicaScore = new GameObject [300];                        // zvezdice u score u level completed sceni
    private GameObject[] zvezdicaTime = new GameObject[1000];                         // zvezdice u time u level completed sceni
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;                  // vreme koje treba da protekne da bi se ispustila sledeca zvezdica time

    // grafika zvezdica score i time
    public GameObject mustraZvezdicaScore;                                          // grafika zvezdice score 
    public GameObject mustraZvezdicaTime;                                           // grafika zvezdice time

    // promenljive vezane za ostvarene bodove u level completed sceni
    private int brojPoenaIgracaLevelCompleted;                                      // broj poena koje je dobio igrac u level completed scene
    private int brojPoenaIgracaLevelCompletedIzTimedMode;                           // broj poena koje je dobio igrac u level completed scene iz timed mode 
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;                         // broj poena koje je igrac dobio u relaxed mode

    // promenljive vezane za animaciju poena padanja zvezdica u score i time u level completed sceni
    private int ukupanPrebaceniBrojPoena;                                           // sumirani broj svih prebačenih poena
    private int brojPoenaKojiSePrikazujuUScore;                                     // broj poena koji se prikazuje u score
    private int vremeKojeSePrikazujeUTime;                                          // vreme koje se prikazuje u time
    private int brojPoenaIgracaIzScore;                                             // broj poena koji se iz score koristi u prikazu score
    private int brojPoenaIgracaIzTime;                                              // broj poena koji se iz time koristi u prikazu time

    // promenljive vezane za prebacivanje poena u level completed sceni
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    /// <summary>
    /// A new transfer step is processed only after at least 0.01 s has passed since the previous
    /// one. This keeps the transfer speed the same whatever the frame rate.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    /// <summary>
    /// These three arrays share one index, bounded by MAX_BROJ_FREJMOVA_ZA_CEKANJE (20000). The
    /// amount transferred in a slot, its waiting flag and its waiting time belong to the same
    /// entry.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];   // indikator da li je u toku cekanje da se prikaze poen u level completed sceni
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];   // promenljiva koja cuva vreme cekanja pre nego sto se prikaze
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

    // promenljive vezane za pojedinacne zvezdice iz level completed screen-a
    public int indexZaCekanje;

    // indexi nizova zvezdica score i zvezdica time
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;

    // promenljive vezane za meni objasnjenje prvog nivoa
    public bool objasnjenjePrviNivoJeAktiviran;                                                 // indikator aktivacije animacije
    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 210.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -310.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 340.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 80.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = 20.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = -60.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y = -140.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_X = 0.0f;          // for preview
    private const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_Y = -200.0f;          // for preview
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;           // trajanje animacije objasnjenja prvog nivoa
    public GameObject mustraObjasnjenjePrviNivoPozadina;                                         // objasnjenje prvog nivoa slika
    public GameObject mustraObjasnjenjePrviNivoSlicica;                                         // objasnjenje prvog nivoa slicica
    public GameObject[] mustraObjasnjenjePrviNivoOK;                                           // objasnjenje prvog nivoa dugme za prvi nivo
    private GameObject objasnjenjePrviNivoPozadina;                                              // .
    private GameObject objasnjenjePrviNivoSlicica;                                                // .
    private GameObject objasnjenjePrviNivoOK;                                                     // .




    // Use this for initialization

    public void InitLevel () {
        // Keep this order. Element positions are recalculated before the gameplay state is loaded,
        // so the load step runs after the position tables are filled.
        PreracunajPozicijeElemenata();
        GamePlayUcitaj();
	}
}
