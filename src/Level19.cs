/*
 * Holds the state of the Level19 MonoBehaviour: screen and hidden-background dimensions, fixed
 * screen coordinates for every panel and button, and timing, count and scale limits for each
 * animation. It also holds Inspector-assigned template GameObjects and UI references, plus private
 * fields for the objects and per-animation timers, flags and positions used at runtime. The body
 * consists only of fields and constants, grouped by feature: hidden background, score and time,
 * hint, butterfly, zoom, the leave-level, times-up, level-finished, watch-out and relaxed-mode
 * panels, the three level stars, and empty clicks. Public members can be set from the Inspector or
 * read by other scripts; private ones are reachable only from inside the class.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;

public partial class Level19 : MonoBehaviour, ILevelScript
{
    /// <summary>
    /// Static, so one value is shared by every Level19 instance instead of each instance holding
    /// its own.
    /// </summary>
    public static string docpath;//ovde ce se cuvati path gde se upisuju podaci o svakom nivou

    //veza sa nevidljivom kamerom
    public Camera kameraZaSkrivenuPozadinu;
    //**DIMENZIJE**///
    public const float SIRINA_EKRANA = 2048;
    public const float VISINA_EKRANA = 1152;
    public const float VISINA_SKRIVENE_POZADINE = 768;
    /// <summary>
    /// Worked value: 768 * 1.3333333333333333 is about 1024, so the hidden background is 4:3 (1024
    /// by 768). The main screen above is 16:9 (2048 by 1152).
    /// </summary>
    public const float SIRINA_SKRIVENE_POZADINE = VISINA_SKRIVENE_POZADINE * 1.3333333333333333f;
    //***********//

    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000; //pocetni pocetak skrivene pozadine je u tacki x=10000
    /// <summary>
    /// The start position of 10000 on x is far beyond the 1024 half-width of the 2048-wide screen.
    /// The y start is 0.
    /// </summary>
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;
    /// <summary>
    /// Public, so these current camera coordinates can be read or set from outside the class,
    /// unlike the constant start values above.
    /// </summary>
    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;
    //*************************//
    
    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public GameObject slikaZaMenijeULeveluSkrivenaLokacija;
    /// <summary>
    /// Public arrays are filled in the Inspector. Their lengths come from scene data, not from this
    /// declaration, so an index into them must stay within what was assigned there.
    /// </summary>
    public GameObject[] mustraHint;

    public Button buttonZaHint;  //veza sa dugmetom za hint
    public Image[] images;
    public ColorBlock theColor;

    /// <summary>
    /// Holds results of 2D raycasts, as a RaycastHit2D array. It stays null until code assigns it.
    /// </summary>
    RaycastHit2D[] hits;

    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    /// <summary>
    /// This is the same number as VISINA_EKRANA but typed int. The two are separate constants, so
    /// changing one does not change the other.
    /// </summary>
    private const int VISINA_KAMERE = 1152;
    private bool cheat = false;

    private const int UKUPAN_BROJ_NIVOA = 120;
    /// <summary>
    /// The counts must agree: 45 items in the main picture plus 15 in the second give the total of
    /// 60.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA = 60;

    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    /// <summary>
    /// The 12 items sought split into 10 in the main picture and 2 in the second. If one part
    /// changes, the total must change with it.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;

    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    /// <summary>
    /// A public string with an initializer is serialized by Unity, so a value set in the Inspector
    /// replaces " HIL" at runtime. The same holds for the two strings below.
    /// </summary>
    public string stringZaLokalizacijuHiljada = " HIL"; //koristi se za vrednosti preko hiljade
    public string stringTimeDveTacke = " :";
    public string stringRELAXED = " RELAXED";

    //constants for resources
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;

    /// <summary>
    /// The hint backing and the hint button share (-927, -512). Moving only one of them would
    /// separate the button from its backing.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    /// <summary>
    /// The item-name backing is centered on x (0) and placed 480 below the middle.
    /// </summary>
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480; 

    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;

    /// <summary>
    /// The back-to-menu button (928, -544) and the zoom button (928, -480) share x and are 64 apart
    /// vertically.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;

    /// <summary>
    /// Score (-697, 544) and time (697, 544) mirror each other around x = 0 at the same height.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;

    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;

    //promenljive
    //**********koordinate centra pozadine i skrivene pozadine**********//
    private float pozadinaCentarXOsa;
    private float pozadinaCentarYOsa;
    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;
    //**********koordinate o portu do skrivene pozadine i skrivenoj pozadini**********// 
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

    private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    private float aktuelnaPozicijaYPortaDoSkrivenePozadine;

    private float aktuelnaPozicijaXSkrivenePozadine;
    private float aktuelnaPozicijaYSkrivenePozadine;
    private float pocetnaPozicijaXSkrivenePozadine;
    private float pocetnaPozicijaYSkrivenePozadine;
    /// <summary>
    /// Also a runtime field despite the uppercase name. It pairs with the start positions above as
    /// the far end on x.
    /// </summary>
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
    /// <summary>
    /// Public and initialized to false. A value saved in the scene or prefab overrides this default
    /// when the object loads.
    /// </summary>
    public bool skrivenaPozadinaAktivna = false;
    
    //**********Animacija udaljavanja zvezdica skrivene pozadine ka portu do skrivene pozadine**********
    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30;
    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    /// <summary>
    /// A star lasts 1.5 s. VREME_KADA_POCINJE_GASENJE_ZVEZDICE marks 1 s of that, which leaves the
    /// final 0.5 s.
    /// </summary>
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1;
    /// <summary>
    /// The wait before the next star lies between 0.05 and 0.1 s, or 10 to 20 stars per second at
    /// the two ends.
    /// </summary>
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    /// <summary>
    /// Star scales range from 0.35 to 0.55 of full size.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2;
    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5;

    /// <summary>
    /// This flag is public, so other scripts can test whether any hidden-background star is still
    /// animating.
    /// </summary>
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
    private float protekloVremeOdPrethodneIspusteneZvezdice;
    private float vremeCekanjaDoNaredneZvezdice;
    //************************//

    private int currentPlayerBrojPoena;
    /// <summary>
    /// The remaining time exists as a public int here and a private float in the next field.
    /// Nothing in this declaration keeps the two equal.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    /// <summary>
    /// Public int rather than bool. The values it takes are set outside this declaration.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;
    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    //**********ANIMIRANJE IMENA PREDMETA KOJI SE TRAZI**********//
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370; //330 + 40
    /// <summary>
    /// At 18 per letter, the width of 370 covers about 20 letters (370 / 18 is about 20.6).
    /// </summary>
    private const float PROSECNA_SIRINA_SLOVA = 18;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    //***********************************************************//

    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;

    /// <summary>
    /// The item-name fade takes 1.2 s. Each following name is offset by
    /// KASNJENJE_ISPISA_SLEDECEG_PREDMETA, which is 0.05 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f; 
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    private float timeOfAnimationFadeIn;
    private float timeOfAnimationFadeInSkrivenaPozadina;
    //****************ANIMIRANJE SCORE, TIME*********************//
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;
    /// <summary>
    /// Score and time text share a font size of 40 and a y offset of 53. Their x offsets differ:
    /// 190 for score, 110 for time.
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;
    private const float BRZINA_POMERANJA_POENA = 1200f;
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    /// <summary>
    /// Up to 50 stars per point, each scaled between 0.3 and 0.6.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    public bool animiranjePoena;
    public bool animiranjeScore;
    public bool animiranjeZvezdicaPoen;

    //konstatnte za animaciju zvezdica poena
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
    /// <summary>
    /// Star gaps are 0.030 s, with 0.003 s as the smallest allowed value. Each star lies within 20
    /// units of the point on both axes and falls at speed 10.
    /// </summary>
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.030f;
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;
    private float timeOfAnimationScore;
    //***********************//

    //**********Animiranje hint-a**********//
    public GameObject slikaZaHint;
    /// <summary>
    /// Private, so it is not serialized. It stays null until code assigns it, unlike the public
    /// slikaZaHint above.
    /// </summary>
    private GameObject hintHint;

    /// <summary>
    /// The hint uses 8 stars, each delayed by 0.12 s, on a circle of radius 50, which is 100
    /// across.
    /// </summary>
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    private const float KASNJENJE_ZVEZDICE = 0.12f;
    /// <summary>
    /// Public index of the item the hint points to. Its meaning depends on the order of the item
    /// arrays.
    /// </summary>
    public int redniBrojPredmetaNaKojiPokazujeHint; //koristi se jos i pri animaciji hinta...
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;

    public float trenutnoVremePunjenjaHint;
    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;

    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;

    private float timeOfAnimationHintTotal;
    public bool hintUToku;

    /// <summary>
    /// The hint phase lengths are 2, 5 and 7 s. 7 equals 2 + 5.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5;
    /// <summary>
    /// The star turn takes 0.38 s. In the 5 s phase that allows about 13 full turns (5 / 0.38 is
    /// about 13.2).
    /// </summary>
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;

    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7;

    //**********Animacija pojavljivanja zanimacija leptir**********//
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

    /// <summary>
    /// The next butterfly is due 20 to 22 s after the previous one. That is longer than the 15 s
    /// flight, so two passes at these values do not overlap.
    /// </summary>
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;

    /// <summary>
    /// The two butterflies fly mirrored paths over the same 2600-unit span. One goes from x = 1300
    /// to -1300, the blue one from -1300 to 1300, and both start at y = 0.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;

    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;

    /// <summary>
    /// Starts with no butterfly flying, all timers at 0 and index 0, so the first appearance time
    /// has to be chosen before the first check against it.
    /// </summary>
    private bool zanimacijaUTokuLeptir = false;
    private float protekloVremeOdPrethodneZanimacijeLeptir = 0;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0;
    private float protekloVremeNakonPromeneSmeraLeptira = 0;
    private int redniBrojZanimacijeLeptir = 0;

    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;
    private float trenutnaPozicijaXZanimacijeLeptir;
    private float trenutnaPozicijaYZanimacijeLeptir;
    private float timeOfAnimationZanimacijeLeptir;
    /// <summary>
    /// Normal butterfly scale is 0.7. The current scale is held separately in scaleLeptir.
    /// </summary>
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir;
    //**********Kraj - Animacija pojavljivanja zanimacija leptir**********//

    public bool animiranjeNadjenogPredmeta;

    //**********Animiranje zoom in**********//
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    private const float MIN_ZUMIRANJE = 1;
    private const float MAX_ZUMIRANJE = 2;
    /// <summary>
    /// When chasing the hint, the screen keeps within 150 of each edge and moves by at most 1000.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000;
    private float timeOfAnimationZoomIn;

    /// <summary>
    /// Separate public flags cover zoom on the main picture and on the hidden location.
    /// </summary>
    public bool zumiranjeUkljuceno;
    public bool zumiranjeUkljucenoSkrivenaLokacija;
    public bool zumiranjeUkljucenoSkriveneLokacije;
    /// <summary>
    /// The enlarged centers are kept apart from the normal centers, so both the zoomed and unzoomed
    /// positions stay available.
    /// </summary>
    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan; //y - koordinatu nagore pozitivan broj ide na y na dole negativan

    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan; //y - koordinatu nagore pozitivan broj ide na y na dole negativan

    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;
    /// <summary>
    /// Maximum distance on each axis from the screen center to the object the hint points at. These
    /// are runtime values, not constants.
    /// </summary>
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
    //*********************************************//

    //********konstante za prikaz Leave Current Level********//
    //koordinate slika u update
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0; //x ide na levo negativan broj idemo desno pozitivan
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0; //y - koordinatu nagore pozitivan broj ide na y na dole negativan

    /// <summary>
    /// Yes and No sit symmetrically at x = -135 and 135, 270 apart, on the same row at -160.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;

    /// <summary>
    /// Title at 150, then rows at 30 and -30, so the text runs from top to bottom with a 60 gap
    /// between rows.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;

    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;

    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;
    
    private float timeOfAnimationLeaveCurrentLevel;
    /// <summary>
    /// Each panel here animates in 0.25 s.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    //*******************************************************//
    
    //********konstante za prikaz Times Up********//
    //koordinate slika u update
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0; //x ide na levo negativan broj idemo desno pozitivan
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0; //y - koordinatu nagore pozitivan broj ide na y na dole negativan

    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    /// <summary>
    /// Try Again is at -190, below the four rows at 120, 60, -20 and -80 and the title at 200.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;

    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200;

    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;

    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;

    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;

    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;

    private float timeOfAnimationTimesUp;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    //*******************************************************//

    //********konstante za prikaz Level finisheda********//
    //koordinate slika u update
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0; //x ide na levo negativan broj idemo desno pozitivan
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0; //y - koordinatu nagore pozitivan broj ide na y na dole negativan

    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

    /// <summary>
    /// The first row (-160, 115) shares y = 115 with the bonus text at (130, 115), so the two sit
    /// side by side.
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

    private float timeOfAnimationLevelFinished;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    //*******************************************************//

    //********konstante za prikaz Watch Out-a********//
    //koordinate slika u update
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687; //x ide na levo negativan broj idemo desno pozitivan
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50; //y - koordinatu nagore pozitivan broj ide na y na dole negativan

    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    //koordinate strelice koja se nalazi iznad Watch Outa
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
    private const float WATCH_OUT_BRZINA_STRELICE = 10;
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;
    private const float AMPLITUDA_STRELICE = 20;
    private float timeOfAnimationStrelica;

    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;

    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;

    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;

    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;

    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20;

    private float timeOfAnimationWatchOut;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    /// <summary>
    /// Public, so other scripts can see whether the Watch Out panel is active.
    /// </summary>
    public bool watchOutJeAktiviran;
    //*******************************************************//
    
    //********konstante za prikaz Relaxed mode toggle-a********//
    //koordinate slika u update
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597; //x ide na levo negativan broj idemo desno pozitivan
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50; //y - koordinatu nagore pozitivan broj ide na y na dole negativan

    private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

    /// <summary>
    /// The toggle sits 110 left of the panel center (487 vs 597). The fifth row sits 60 right of it
    /// (657).
    /// </summary>
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;

    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;

    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;

    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;

    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;

    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    private float timeOfAnimationRelaxedMode;
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    //*******************************************************//

    //zvezdice na levelu
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    //*** pocetna rotacija za zvezdicu 1 i 3
    private const float ROTACIJA_ZVEZDICA1 = 20;
    private const float ROTACIJA_ZVEZDICA3 = -20;

    //text bonus poena za zavrsen level u prozoru
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;
    //************************************//

    //********konstante za prikaz i animiranje ispustanja zvezdica tokom ispunjavanja score-a********//
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

    /// <summary>
    /// Points taken per second (4000) and time taken per second (400) differ by a factor of 10. The
    /// points earned per second is 15.
    /// </summary>
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    //********Animaciraje zvezdica 1 2 3********//
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    /// <summary>
    /// Each of the three stars has its own placed flag, in-progress flag and timer, so the stars
    /// can animate independently.
    /// </summary>
    private bool postavljenaZvezdica1 = false;
    private bool postavljenaZvezdica2 = false;
    private bool postavljenaZvezdica3 = false;
    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;
    private bool animiranjeZvezdice3UToku = false;
    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    //***********************************//

    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;

    /// <summary>
    /// A new point-transfer step needs at least 0.010 s (10 ms) to have passed.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.010f;

    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;

    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;

    /// <summary>
    /// The only field in this group given a non-default initializer. It starts true.
    /// </summary>
    private bool cekamoPrikazPoena = true;
    
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    //konstante za make animation
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
    
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;


    /// <summary>
    /// 2000 * 10 gives a limit of 20000 frames.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 2000 * 10;

    private int indexZaCekanje;
    //******//

    //******Animiranje klik u prazno******//
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

    /// <summary>
    /// The main picture and the hidden location keep separate empty-click coordinates.
    /// </summary>
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;

    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;

    private float timeOfAnimationKlikUPrazno;
    private bool animacijaUTokuKlikUPrazno;
    //**********************************//

    public GameObject mustraPozadina;  //**mustra
    public GameObject mustraPodlogaZaHint;  //**mustra
    public GameObject mustraPodlogaZaImenaPredmeta;  //**mustra
    public GameObject[] mustraPortDoSkrivenePozadine;  //**mustra
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;  //**mustra
    public GameObject mustraSkrivenaPozadina;  //**mustra
    public GameObject mustraOkvirSkrivenePozadine;  //**mustra
    public GameObject[] mustraZoomIn;  //**mustra
    public GameObject[] mustraBackToMainMenu;  //**mustra
    public GameObject[] mustraPredmeti;  //**mustra
   
    public GameObject mustraZvezdicaZaHint;  //**mustra
   
    public GameObject mustraScore;  //**mustra
    public GameObject mustraTime;  //**mustra

    public GameObject mustraKrugZaVaranje;  //**mustra

    public GameObject[] mustraPrikazPoena;  //**mustra
    public GameObject mustraZvezdicaPoen;  //**mustra
    //***za leptir***//
    public GameObject mustraZanimacijaLeptir;  //**mustra
    public GameObject mustraZanimacijaLeptirBlue;  //**mustra

    public GameObject mustraLeaveCurrentLevelPozadina;  //**mustra
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;

    public GameObject mustraTimesUpPozadina; //**mustra
    public GameObject[] mustraTimesUpTryAgain;  //**mustra


    public GameObject mustraLevelFinishedPozadina;  //**mustra
    public GameObject[] mustraLevelFinishedContinue;  //**mustra

    public GameObject mustraWatchOutPozadina; //**mustra
    public GameObject[] mustraWatchOutOK;  //**mustra
    public GameObject mustraWatchOutStrelica;  //**mustra

    public GameObject mustraRelaxedModePozadina;  //**mustra
    public GameObject[] mustraRelaxedModeOK;  //**mustra
    public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija;  //**mustra

    public GameObject mustraZvezdicaVelika;  //**mustra

    public GameObject mustraZvezdicaVelikaGhost;  //**mustra

    public GameObject mustraZvezdicaScore;  //**mustra
    public GameObject mustraZvezdicaTime;  //**mustra
   
    public GameObject mustraKlikUPrazno;  //**mustra

    /// <summary>
    /// Private and not serialized, so these fields stay null until assigned in code.
    /// </summary>
    private GameObject pozadina;
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;

    private GameObject zoomIn;
    private GameObject zoomInSkrivenaLokacija;

    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;
   
    private GameObject portDoSkrivenePozadine; //**PORT DO SKRIVENE POZADINE
    private GameObject krugZaVaranjePortaSkrivenePozadine;

    private GameObject skrivenaPozadina;
    private GameObject okvirSkrivenePozadine;

    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;

    private GameObject leaveCurrentLevelPozadina;
    /// <summary>
    /// Each overlay that has a SkrivenaLokacija field keeps two objects: one for the main view and
    /// one for the hidden location.
    /// </summary>
    private GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelYesSkrivenaLokacija;
    private GameObject leaveCurrentLevelNo;
    private GameObject leaveCurrentLevelNoSkrivenaLokacija;

    private GameObject timesUpPozadina;
    private GameObject timesUpPozadinaSkrivenaLokacija;
    private GameObject timesUpTryAgain;
    private GameObject timesUpTryAgainSkrivenaLokacija;

    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;

    private GameObject watchOutPozadina;
    private GameObject watchOutPozadinaSkrivenaLokacija;
    private GameObject watchOutOK;
    private GameObject watchOutOKSkrivenaLokacija;
    private GameObject watchOutStrelica;
    private GameObject watchOutStrelicaSkrivenaLokacija;

    private GameObject relaxedModePozadina;
    private GameObject relaxedModePozadinaSkrivenaLokacija;
    private GameObject relaxedModeOK;
    private GameObject relaxedModeOKSkrivenaLokacija;
    private GameObject relaxedModeToggleSkrivenaLokacija;

    /// <summary>
    /// These public links to the relaxed-mode image, toggle and script are set in the Inspector.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    /// <summary>
    /// Each large star has a matching Ghost object.
    /// </summary>
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;

    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;
}
