/*
 * Holds only the state of the Level10 MonoBehaviour, which also implements ILevelScript. The state
 * is scene references and template GameObjects as public fields, private GameObject slots, layout
 * and timing constants, and timers, counters and flags for each feature; no methods appear here.
 * Positions come in X/Y constant pairs on a 2048 by 1152 layout centred on zero, and durations are
 * in seconds, usually paired with a mutable timeOfAnimation field. Unity serializes the public
 * non-constant fields and shows them in the Inspector, so renaming one discards the value saved in
 * the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class Level10 : MonoBehaviour, ILevelScript
{
    /// <summary>
    /// Static, so every Level10 instance shares one value, and Unity never serializes static
    /// fields, so the Inspector cannot set it.
    /// </summary>
    public static string docpath;

    /// <summary>
    /// Public, so Unity serializes it and it is normally assigned in the Inspector.
    /// </summary>
    public Camera kameraZaSkrivenuPozadinu;
    /// <summary>
    /// 2048 by 1152 is a 16:9 area; nearly every coordinate constant below stays within its
    /// half-sizes of ±1024 by ±576.
    /// </summary>
    public const float SIRINA_EKRANA = 2048;
    public const float VISINA_EKRANA = 1152;
    /// <summary>
    /// 1024 by 768 is a 4:3 area, half the main width and two thirds of the main height.
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768;
    public const float SIRINA_SKRIVENE_POZADINE = 1024;
    /// <summary>
    /// 10000 lies far beyond the ±1024 half-width of the main layout.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;
    /// <summary>
    /// Mutable counterparts of the two camera constants above; they start at 0, not at those
    /// constants, unless assigned elsewhere.
    /// </summary>
    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;
    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public GameObject slikaZaMenijeULeveluSkrivenaLokacija;
    public Image[] images;
    /// <summary>
    /// Private and not serialized, so it stays null until code assigns an array.
    /// </summary>
    private RaycastHit2D[] hits;
    /// <summary>
    /// A byte count fixed at 4000; any data sized by it must agree with this value.
    /// </summary>
    const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// Holds the same 1152 as VISINA_EKRANA but is a separate int literal, so changing one does not
    /// change the other.
    /// </summary>
    const int VISINA_KAMERE = 1152;

    /// <summary>
    /// Private and unserialized, so it starts false in every instance.
    /// </summary>
    private bool cheat;

    private const int UKUPAN_BROJ_NIVOA = 120;
    

    /// <summary>
    /// 60 equals 45 + 15 from the next two constants, but all three are independent literals, so
    /// changing one means updating the total by hand.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA = 60;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    /// <summary>
    /// 12 equals 10 + 2 from the next two constants; like the totals above, the sum is kept by
    /// hand.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;

    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    /// <summary>
    /// Public strings filled in the Inspector; nothing here gives them a default value.
    /// </summary>
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;

    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;

    /// <summary>
    /// Identical to the HINT coordinates (-927, -512) below, so both pairs must move together to
    /// stay aligned.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;

    /// <summary>
    /// BACK_TO_MAIN_MENU and ZOOM_IN share X 928 and sit 64 units apart on Y.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;

    /// <summary>
    /// Score and time mirror each other at X ±697 and Y 544; the star start positions further down
    /// repeat these numbers as separate constants.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;

    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;


    private float pozadinaCentarXOsa;
    private float pozadinaCentarYOsa;
    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;

    /// <summary>
    /// Upper-case names, but these are mutable instance fields rather than constants, and they read
    /// 0 until assigned.
    /// </summary>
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
    /// Like the PORT fields above, upper-case but mutable and 0 by default.
    /// </summary>
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;


    public bool skrivenaPozadinaAktivna;



    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30;
    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;

    /// <summary>
    /// Fading begins at 1 s of a 1.5 s lifetime, which leaves 0.5 s of fade.
    /// </summary>
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1;
    /// <summary>
    /// The wait before the next star is bounded between 0.05 s and 0.1 s.
    /// </summary>
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    /// <summary>
    /// Scale bounds 0.35 to 0.55.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2;

    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5;

    /// <summary>
    /// Public bools such as this one are serialized, so a value saved in the scene can override the
    /// false default at load.
    /// </summary>
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;
    private float protekloVremeOdPrethodneIspusteneZvezdice;
    private float vremeCekanjaDoNaredneZvezdice;
   



    private int currentPlayerBrojPoena;
  
    public int currentPlayerPreostaloVreme;
    /// <summary>
    /// Float companion of the public int currentPlayerPreostaloVreme; the two are separate fields
    /// and nothing here keeps them equal.
    /// </summary>
    private float currentPlayerFloatPreostaloVreme;



    /// <summary>
    /// An int rather than a bool.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;




    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    

    /// <summary>
    /// 370 divided by the average letter width of 18 gives about 20.5, so roughly 20 average-width
    /// letters fit in the name width.
    /// </summary>
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
    private const float PROSECNA_SIRINA_SLOVA = 18;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    /// <summary>
    /// Name fade-in takes 1.2 s, against 0.25 s for the other fade-ins, and successive names are
    /// offset by 0.05 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    /// <summary>
    /// Elapsed-time counters for the two 0.25 s fade-in durations above.
    /// </summary>
    private float timeOfAnimationFadeIn;
    private float timeOfAnimationFadeInSkrivenaPozadina;


    /// <summary>
    /// Score and time share font size 40, but as two constants.
    /// </summary>
    private const int SCORE_VELICINA_FONTA = 40;

    private const int TIME_VELICINA_FONTA = 40;

    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;

    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    /// <summary>
    /// At 1200 per second, the 0.5 s score duration spans 1200 × 0.5 = 600 units.
    /// </summary>
    private const float BRZINA_POMERANJA_POENA = 1200f;
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

    /// <summary>
    /// Upper bound of 50 stars for one point display.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

    /// <summary>
    /// Random-style scale range 0.3 to 0.6, so the largest star is twice the smallest.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    public bool animiranjePoena;
    public bool animiranjeScore;
    public bool animiranjeZvezdicaPoen;
    /// <summary>
    /// Two seconds in total, with star spacing of 0.03 s and a floor of 0.003 s.
    /// </summary>
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    /// <summary>
    /// X and Y offsets of 20 units relative to the point display.
    /// </summary>
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;
    private float timeOfAnimationScore;


    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// ColorBlock is a struct, so assigning it copies the values rather than sharing a reference
    /// with a button.
    /// </summary>
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    private GameObject hintHint;
    /// <summary>
    /// Eight stars at a radius of 50 units, each delayed by 0.12 s; eight delays add up to 0.96 s.
    /// </summary>
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    private const float KASNJENJE_ZVEZDICE = 0.12f;
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;
    /// <summary>
    /// Public int index, serialized, so it starts at 0 or at its saved scene value.
    /// </summary>
    public int redniBrojPredmetaNaKojiPokazujeHint;
    public float trenutnoVremePunjenjaHint;
    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;
    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;


    private float timeOfAnimationHintTotal;

    /// <summary>
    /// The three hint durations rise as 2, 5 and 7 s; 0.38 s applies only to the second.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5;
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7;
    public bool hintUToku;

    /// <summary>
    /// The butterfly animation lasts 15 s, and a new one is scheduled between 20 and 22 s, so runs
    /// are separated by at least 5 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
    /// <summary>
    /// Direction changes come every 0.2 to 0.3 s, with up to 80 units of height change.
    /// </summary>
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;

    /// <summary>
    /// Starts at X 1300 and ends at -1300, both beyond the ±1024 half-width, so the path crosses
    /// the whole layout over 2600 units.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;

    /// <summary>
    /// Mirror of the path above, from -1300 to 1300 at Y 0.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;

    private bool zanimacijaUTokuLeptir;
    private float protekloVremeOdPrethodneZanimacijeLeptir;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
    private float protekloVremeNakonPromeneSmeraLeptira;
    private int redniBrojZanimacijeLeptir;
    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;
    private float trenutnaPozicijaXZanimacijeLeptir;
    private float trenutnaPozicijaYZanimacijeLeptir;
    private float timeOfAnimationZanimacijeLeptir;
    /// <summary>
    /// Normal scale 0.7; the mutable scaleLeptir below holds the current value.
    /// </summary>
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir;
    public bool animiranjeNadjenogPredmeta;

    /// <summary>
    /// Zoom ranges from 1 to 2 and takes 0.5 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    private const float MIN_ZUMIRANJE = 1;
    private const float MAX_ZUMIRANJE = 2;
    /// <summary>
    /// Margins of 150 units on both axes and a movement cap of 1000 units.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000;
    private float timeOfAnimationZoomIn;

    public bool zumiranjeUkljuceno;
    /// <summary>
    /// This field and zumiranjeUkljucenoSkriveneLokacije differ only in one word ending; they are
    /// distinct fields and are easy to confuse.
    /// </summary>
    public bool zumiranjeUkljucenoSkrivenaLokacija;

    public bool zumiranjeUkljucenoSkriveneLokacije;

    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;
    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan;

    /// <summary>
    /// Current and previous mouse coordinates with separate delta fields; nothing here computes the
    /// deltas.
    /// </summary>
    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;

    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// Yes and No mirror each other at X ±135 and share Y -160.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

    /// <summary>
    /// Every dialog animation constant in this file (leave, times-up, level finished, watch out,
    /// relaxed mode) is 0.25 s, but each is a separate literal.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

    private float timeOfAnimationLeaveCurrentLevel;

    

    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The try-again button at Y -190 matches the continue button of the level-finished dialog.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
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

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;

    private float timeOfAnimationTimesUp;

    

    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    private float timeOfAnimationLevelFinished;

    

    /// <summary>
    /// Every watch-out element sits at X 687 except the arrow at 697, which equals
    /// TIME_KOORDINATA_X.
    /// </summary>
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
    /// <summary>
    /// Arrow speed 10 with amplitude 20.
    /// </summary>
    private const float WATCH_OUT_BRZINA_STRELICE = 10f;
    private const float AMPLITUDA_STRELICE = 20;
    /// <summary>
    /// Current arrow position and its elapsed time, starting at 0.
    /// </summary>
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;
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

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;

    private float timeOfAnimationWatchOut;

    public bool watchOutJeAktiviran;



    /// <summary>
    /// Most relaxed-mode elements sit at X 597; the toggle sits at 487 and the fifth row at 657.
    /// </summary>
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;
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

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    private float timeOfAnimationRelaxedMode;

  

    /// <summary>
    /// Stars 1 and 3 mirror each other at X ±170 and Y -40 with rotations of +20 and -20 degrees;
    /// star 2 sits at the origin.
    /// </summary>
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ROTACIJA_ZVEZDICA1 = 20;
    private const float ROTACIJA_ZVEZDICA3 = -20;
    /// <summary>
    /// Level-completed text sits at (130, 115), which shares Y 115 with LEVEL_FINISHED_PRVI_RED at
    /// X -160.
    /// </summary>
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    /// <summary>
    /// Path amplitude 500, 1.5 s per star, and 0.1 s between neighbouring stars.
    /// </summary>
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// Three rates (15, 4000, 400) are given per second as separate constants.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// 1.1 scale, 0.5 minimum alpha and 0.5 s for the three large stars.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    /// <summary>
    /// One set of flags, a second set of flags and one timer for each of the three stars, kept
    /// parallel by name.
    /// </summary>
    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;

    private bool animiranjeZvezdice1UToku;
    private bool animiranjeZvezdice2UToku;
    private bool animiranjeZvezdice3UToku;
    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

   
    /// <summary>
    /// Score totals split by timed and relaxed mode, plus running display values; all are ints
    /// starting at 0.
    /// </summary>
    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;


    /// <summary>
    /// Minimum of 0.01 s between transfer steps, accumulated in the float below.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;

    private bool cekamoPrikazPoena;
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    /// <summary>
    /// Star caps of 300 from score and 1000 from time; their start points repeat the SCORE and TIME
    /// coordinates.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;

    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;

    /// <summary>
    /// An upper bound of 20000 with an int index that starts at 0.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    private int indexZaCekanje;



    /// <summary>
    /// The empty-click effect lasts 0.4 s and starts at size 0 and alpha 0.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;

    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;

    /// <summary>
    /// Separate coordinate pairs for the main area and the hidden location.
    /// </summary>
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;

    

    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;

    private float timeOfAnimationKlikUPrazno;


    /// <summary>
    /// Private and unserialized, so it starts false.
    /// </summary>
    private bool animacijaUTokuKlikUPrazno;


    /// <summary>
    /// Template objects assigned in the Inspector; array lengths are set there too, so code
    /// indexing them depends on the sizes saved in the scene.
    /// </summary>
    public GameObject mustraPozadina;	

    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;

    public GameObject[] mustraPortDoSkrivenePozadine;
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine ;
    public GameObject mustraSkrivenaPozadina;
    public GameObject mustraOkvirSkrivenePozadine;

    public GameObject[] mustraZoomIn;
    public GameObject[] mustraBackToMainMenu;

    public GameObject[] mustraPredmeti;
    public GameObject mustraZvezdicaZaHint;
    public GameObject mustraScore;
    public GameObject mustraTime;

    public GameObject mustraKrugZaVaranje;

    public GameObject[] mustraPrikazPoena;	
    public GameObject mustraZvezdicaPoen;

    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;

    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;

    public GameObject mustraTimesUpPozadina;	
    public GameObject[] mustraTimesUpTryAgain;

    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;

    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;

    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija;

    

    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;

    public GameObject mustraKlikUPrazno;
    







    /// <summary>
    /// Private GameObject slots are not serialized, so they are null until code assigns them at
    /// runtime.
    /// </summary>
    private GameObject pozadina;

    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;

    private GameObject zoomIn;
    private GameObject zoomInSkrivenaLokacija;

    private GameObject backToMainMenu;

    private GameObject score;
    private GameObject time;

    private GameObject portDoSkrivenePozadine;

    private GameObject krugZaVaranjePortaSkrivenePozadine;
    private GameObject skrivenaPozadina;
    private GameObject okvirSkrivenePozadine;

    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;

    private GameObject leaveCurrentLevelPozadina;
    /// <summary>
    /// Most dialog objects come in pairs, one plain and one SkrivenaLokacija, held in separate
    /// fields.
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
    /// Public references to a panel, a toggle and a LevelTimedRelaxedModeScript component, assigned
    /// in the Inspector.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    

    /// <summary>
    /// Three large stars, each with a matching Ghost object in the next group.
    /// </summary>
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    

    /// <summary>
    /// One object for the main area and one for the hidden location, matching the two coordinate
    /// pairs above.
    /// </summary>
    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;

    
}
