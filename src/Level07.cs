/*
 * Holds the settings and runtime state of Level07, a Unity MonoBehaviour that implements
 * ILevelScript; the file declares only fields, constants and one enum. Unity serializes the public
 * fields and fills them from the Inspector, among them the UI Text, Image and Toggle references
 * and the mustra* GameObject templates, while the private GameObject fields stay null until code
 * assigns them. The constants place elements in a 2048 × 1152 coordinate space and set a duration
 * for each animation, and each animation has a float timeOfAnimation* field beside its duration
 * constant. Several menu objects are declared twice, once plain and once with a SkrivenaLokacija
 * suffix, so the hidden background has its own copies.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour, ILevelScript
{

    /// <summary>
    /// Being static, one value is shared by every Level07 instance, Unity does not serialize it,
    /// and it starts null.
    /// </summary>
    public static string docpath;

    #region MAIN VARIABLES
    public Camera kameraZaSkrivenuPozadinu;
    /// <summary>
    /// 2048 / 1152 ≈ 1.78, a 16:9 layout. Half of it, 1024 by 576, bounds the element coordinates
    /// below, such as ±928 on X and ±544 on Y.
    /// </summary>
    public const float SIRINA_EKRANA = 2048f;
    public const float VISINA_EKRANA = 1152f;
    /// <summary>
    /// The hidden background is 1024 × 768, a 4:3 area half the layout's width and two thirds of
    /// its height.
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768f;
    public const float SIRINA_SKRIVENE_POZADINE = 1024f;
    /// <summary>
    /// At X 10000 the hidden background spans 9488 to 10512, far outside the ±1024 range the main
    /// layout uses around POZADINA_KOORDINATA (0, 0), so the two areas never overlap.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0f;
    /// <summary>
    /// These are public and serialized, so they start from the Inspector value (default 0), not
    /// from the constants above.
    /// </summary>
    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;
    #endregion MAIN VARIABLES

    #region SLIKE ZA GLAVU I MENI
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
    /// Private and uninitialised, so it stays null until code assigns an array.
    /// </summary>
    RaycastHit2D[] hits;
    #endregion

    #region NIVOI I US NIVOA | OSTALI BROJEVI ZA RAD
    const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// Same value as VISINA_EKRANA, 1152.
    /// </summary>
    const int VISINA_KAMERE = 1152;
    /// <summary>
    /// Private and initialised, so Unity does not serialize it and every instance starts with
    /// false.
    /// </summary>
    bool cheat = false;
    const int UKUPAN_BROJ_NIVOA = 120;
    const int UKUPAN_BROJ_PREDMETA = 60;
    /// <summary>
    /// The 45 items of the main picture and the 15 of the second add up to UKUPAN_BROJ_PREDMETA,
    /// 60.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    /// <summary>
    /// The 12 items searched for split into 10 from the main picture and 2 from the second.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    /// <summary>
    /// TIMES_UP_TRY_AGAIN shares the value 1 with LEAVE_CURRENT_LEVEL_YES, so the two compare
    /// equal. NEMA_NISTA, 0, is also the default of an unassigned field of this type.
    /// </summary>
    enum SveOperacije { NEMA_NISTA = 0, LEAVE_CURRENT_LEVEL_YES = 1, LEAVE_CURRENT_LEVEL_NO = 2, TIMES_UP_TRY_AGAIN = 1 }
    /// <summary>
    /// Public strings serialized by Unity, so their text comes from the Inspector.
    /// </summary>
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;
    #endregion

    #region GLOBALNE KOORDINATE OBJEKATA
    const int POZADINA_KOORDINATA_X = 0;
    const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The hint and its panel share (-927, -512), which is 97 units inside the -1024 left edge of
    /// the layout.
    /// </summary>
    const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    const int HINT_KOORDINATA_X = -927;
    const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// Back-to-main-menu and zoom-in share X 928 and sit 64 units apart on Y, at -544 and -480.
    /// </summary>
    const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    const int ZOOM_IN_KOORDINATA_X = 928;
    const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and time mirror each other across X = 0 at Y 544, which is 32 below the 576
    /// half-height.
    /// </summary>
    const int SCORE_KOORDINATA_X = -697;
    const int SCORE_KOORDINATA_Y = 544;
    const int TIME_KOORDINATA_X = 697;
    const int TIME_KOORDINATA_Y = 544;
    #endregion

    #region SKRIVENA POZADINA PROMENLJIVE I STRUKTURE
    float pozadinaCentarXOsa, pozadinaCentarYOsa;
    float skrivenaPozadinaCentarXOsa, skrivenaPozadinaCentarYOsa;
    /// <summary>
    /// These are named like constants but declared as mutable floats, so they start at 0 and can
    /// change at runtime.
    /// </summary>
    float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
    float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;
    float aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine;
    float aktuelnaPozicijaXSkrivenePozadine, aktuelnaPozicijaYSkrivenePozadine;
    float pocetnaPozicijaXSkrivenePozadine, pocetnaPozicijaYSkrivenePozadine;
    float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
    public bool skrivenaPozadinaAktivna;
    const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;
    const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    /// <summary>
    /// Each star lives 1.5 s and starts to fade at 1 s, so the fade lasts 0.5 s.
    /// </summary>
    const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;
    /// <summary>
    /// With a new star every 0.05 to 0.1 s and a 1.5 s life, 1.5 / 0.1 = 15 to 1.5 / 0.05 = 30
    /// stars exist at once, matching MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE.
    /// </summary>
    const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
    const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;
    const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;
    float protekloVremeOdPrethodneIspusteneZvezdice;
    float vremeCekanjaDoNaredneZvezdice;
    #endregion

    #region SCORE VARIABLES
    int currentPlayerBrojPoena;
    public int currentPlayerPreostaloVreme;
    /// <summary>
    /// The float keeps fractions of the remaining time, and the public int beside it holds a
    /// whole-number value.
    /// </summary>
    float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;
    int currentPlayerOsvojenBrojZvezdica;
    int brojZvezdica;
    #endregion

    #region DEFINISANJE PREDMETA
    /// <summary>
    /// 370 / 18 ≈ 20.6, so about twenty characters of average width fit the item-name width.
    /// </summary>
    const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
    const float PROSECNA_SIRINA_SLOVA = 18f;
    const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    /// <summary>
    /// Item names fade in over 1.2 s, while the other fade-ins take 0.25 s. With 0.05 s between
    /// items, twelve names start across 11 × 0.05 = 0.55 s.
    /// </summary>
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    float timeOfAnimationFadeIn;
    float timeOfAnimationFadeInSkrivenaPozadina;
    #endregion

    #region SCORE
    const int SCORE_VELICINA_FONTA = 40;
    const int TIME_VELICINA_FONTA = 40;

    /// <summary>
    /// The score text is offset 190 on X and the time text 110; both are offset 53 on Y.
    /// </summary>
    const int SCORE_TEXT_POMERAJ_X = 190;
    const int SCORE_TEXT_POMERAJ_Y = 53;
    const int TIME_TEXT_POMERAJ_X = 110;
    const int TIME_TEXT_POMERAJ_Y = 53;

    const float BRZINA_POMERANJA_POENA = 1200f;
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

    // Zvezdice na poenu
    const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    public bool animiranjePoena;
    public bool animiranjeScore;
    public bool animiranjeZvezdicaPoen;

    /// <summary>
    /// Fifty stars spaced 0.03 s apart take 49 × 0.03 = 1.47 s to release, within the 2 s star
    /// animation.
    /// </summary>
    const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
    const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

    float timeOfAnimationScore;
    #endregion

    #region HINT
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// ColorBlock is a struct, so this field holds its own copy of the colour set, which Unity
    /// serializes from the Inspector.
    /// </summary>
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    GameObject hintHint;
    /// <summary>
    /// Eight stars 0.12 s apart span 7 × 0.12 = 0.84 s from first to last, on a 50-unit radius.
    /// </summary>
    const int BROJ_ZVEZDICA_ZA_HINT = 8;
    const float KASNJENJE_ZVEZDICE = 0.12f;
    const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;
    public int redniBrojPredmetaNaKojiPokazujeHint;
    public float trenutnoVremePunjenjaHint;
    float pocetnaPozicijaXHint;
    float pocetnaPozicijaYHint;
    float krajnjaPozicijaXHint;
    float krajnjaPozicijaYHint;
    float timeOfAnimationHintTotal;
    public bool hintUToku;
    /// <summary>
    /// The three hint durations are 2, 5 and 7 s. The 0.38 s turn fits 5 / 0.38 ≈ 13 times into the
    /// 5 s one.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;
    #endregion

    #region ZANIMACIJA LEPTIR
    const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
    const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;
    /// <summary>
    /// The butterfly changes direction after 0.2 to 0.3 s, and its flight height varies by up to 80
    /// units.
    /// </summary>
    const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    /// <summary>
    /// The 20 to 22 s wait before a butterfly appears is longer than its 15 s flight.
    /// </summary>
    const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
    /// <summary>
    /// Each butterfly covers 2600 units, the first from +1300 to -1300 and the blue one the other
    /// way. 1300 lies 276 beyond the 1024 half-width on both sides.
    /// </summary>
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;
    bool zanimacijaUTokuLeptir;
    float protekloVremeOdPrethodneZanimacijeLeptir;
    float vremeNakonKogaSePojavljujeZanimacijaLeptir;
    float protekloVremeNakonPromeneSmeraLeptira;
    int redniBrojZanimacijeLeptir;
    float pocetnaPozicijaXZanimacijeLeptir;
    float pocetnaPozicijaYZanimacijeLeptir;
    float krajnjaPozicijaXZanimacijeLeptir;
    float krajnjaPozicijaYZanimacijeLeptir;
    float trenutnaPozicijaXZanimacijeLeptir;
    float trenutnaPozicijaYZanimacijeLeptir;
    float timeOfAnimationZanimacijeLeptir;
    /// <summary>
    /// 0.7 is the normal scale; scaleLeptir holds the current one.
    /// </summary>
    const float SCALE_NORMAL_LEPTIR = 0.7f;
    float scaleLeptir;
    #endregion

    public bool animiranjeNadjenogPredmeta;

    #region ZOOM IN
    /// <summary>
    /// The zoom factor ranges from 1 to 2, with a 0.5 s zoom animation.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    const float MIN_ZUMIRANJE = 1f;
    const float MAX_ZUMIRANJE = 2f;
    /// <summary>
    /// 150-unit margins from the X and Y edges, with a 1000-unit cap on the shift.
    /// </summary>
    const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    const float MAX_POMERAJ_JURENJA_HINTA = 1000f;
    float timeOfAnimationZoomIn;
    /// <summary>
    /// Three separate public flags. The last two differ only in SkrivenaLokacija and
    /// SkriveneLokacije, so check which one code reads before changing either.
    /// </summary>
    public bool zumiranjeUkljuceno;
    public bool zumiranjeUkljucenoSkrivenaLokacija;
    public bool zumiranjeUkljucenoSkriveneLokacije;
    float pozadinaCentarXOsaUvecan;
    float pozadinaCentarYOsaUvecan;
    float skrivenaPozadinaCentarXOsaUvecan;
    float skrivenaPozadinaCentarYOsaUvecan;

    float mousePosX;
    float mousePosY;
    /// <summary>
    /// The previous mouse position is kept beside the current one, and the delta fields sit next to
    /// both.
    /// </summary>
    float oldMousePosX;
    float oldMousePosY;
    float deltaMousePosX;
    float deltaMousePosY;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    #endregion

    #region LEAVE CURRENT LEVEL - MENU
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;

    /// <summary>
    /// Yes and No mirror each other at ±135 on the same Y, -160.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;

    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;

    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;

    /// <summary>
    /// The two text rows sit at +30 and -30, 60 apart.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;

    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    float timeOfAnimationLeaveCurrentLevel;
    #endregion

    #region TIMES UP - MENU
    const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
    const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
    /// <summary>
    /// Try again sits at -190, below rows at 120, 60, -20 and -80 under a title at 200.
    /// </summary>
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60f;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20f;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80f;

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    float timeOfAnimationTimesUp;
    #endregion

    #region LEVEL FINISHED - MENU
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;
    /// <summary>
    /// Continue uses the same -190 Y as TIMES_UP_TRY_AGAIN.
    /// </summary>
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;

    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    float timeOfAnimationLevelFinished;
    #endregion

    #region WATCH OUT - MENU
    /// <summary>
    /// The watch-out panel, OK button and rows share X 687, and the rows step 60 down from 160 to
    /// -20.
    /// </summary>
    const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
    const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;

    const float WATCH_OUT_OK_KOORDINATA_X = 687f;
    const float WATCH_OUT_OK_KOORDINATA_Y = -140f;

    /// <summary>
    /// The arrow's X, 697, equals TIME_KOORDINATA_X, with a 20-unit amplitude and speed 10.
    /// </summary>
    const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
    const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
    const float WATCH_OUT_BRZINA_STRELICE = 10f;
    const float AMPLITUDA_STRELICE = 20f;
    float trenutnaPozicijaXWatchOutStrelica;
    float trenutnaPozicijaYWatchOutStrelica;
    float timeOfAnimationStrelica;

    const float WATCH_OUT_NASLOV_KOORDINATA_X = 687f;
    const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40f;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687f;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20f;

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    float timeOfAnimationWatchOut;

    public bool watchOutJeAktiviran;
    #endregion

    #region RELAXED MODE - MENU
    /// <summary>
    /// Most relaxed-mode items share X 597. The toggle sits 110 to the left at 487, and the fifth
    /// row 60 to the right at 657.
    /// </summary>
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;

    const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;

    const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487f;
    const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120f;

    const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80f;

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    float timeOfAnimationRelaxedMode;
    #endregion

    #region LEAVE LEVEL COMPLETED - MENU
    /// <summary>
    /// The three large stars are symmetric about X = 0: the outer ones at ±170, 40 below the middle
    /// one, turned +20 and -20 degrees.
    /// </summary>
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;

    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

    const float ROTACIJA_ZVEZDICA1 = 20f;
    const float ROTACIJA_ZVEZDICA3 = -20f;

    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;

    // ZVEZDICE SCORE i TIME
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    /// <summary>
    /// Each score or time star animates for 1.5 s on a 500-unit amplitude path, released 0.1 s
    /// after its neighbour.
    /// </summary>
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    /// <summary>
    /// BROJ_POENA_KOJE_SKIDAMO is ten times VREME_KOJE_SKIDAMO, 4000 against 400.
    /// </summary>
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// The large stars enlarge by 1.1 and go no lower than alpha 0.5 over 0.5 s.
    /// </summary>
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    /// <summary>
    /// Each of the three stars has its own placed flag, running flag and timer, and all flags start
    /// false.
    /// </summary>
    bool postavljenaZvezdica1;
    bool postavljenaZvezdica2;
    bool postavljenaZvezdica3;

    bool animiranjeZvezdice1UToku;
    bool animiranjeZvezdice2UToku;
    bool animiranjeZvezdice3UToku;

    float timeOfAnimationZvezdica1;
    float timeOfAnimationZvezdica2;
    float timeOfAnimationZvezdica3;
    #endregion

    #region LevelCompleted Script Promenljive
    int brojPoenaIgracaLevelCompleted;
    int brojPoenaIgracaLevelCompletedIzTimedMode;
    int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    int ukupanPrebaceniBrojPoena;
    int brojPoenaKojiSePrikazujuUScore;
    int vremeKojeSePrikazujeUTime;
    int brojPoenaIgracaIzScore;
    int brojPoenaIgracaIzTime;
    /// <summary>
    /// 0.01 s is the least elapsed time between point-transfer steps.
    /// </summary>
    const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    int indexPoslednjeIspusteneZvezdiceScore;
    int indexPoslednjeIspusteneZvezdiceTime;
    bool animiranjeUTokuIzScore;
    bool animiranjeUTokuIzTime;
    bool cekamoPrikazPoena;
    float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
    /// <summary>
    /// The score stars, capped at 300, start at the score coordinates (-697, 544). The time stars,
    /// capped at 1000, start at the time coordinates (697, 544).
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
    /// <summary>
    /// indexZaCekanje counts frames against the 20000-frame cap.
    /// </summary>
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    int indexZaCekanje;
    /// <summary>
    /// Private, so Unity does not serialize them, and each stays null until code assigns it.
    /// </summary>
    GameObject zvezdica1Velika, zvezdica2Velika, zvezdica3Velika;
    GameObject zvezdica1VelikaGhost, zvezdica2VelikaGhost, zvezdica3VelikaGhost;
    #endregion

    #region KLIK U PRAZNO
    GameObject klikUPrazno;
    GameObject klikUPraznoSkriveneLokacije;
    /// <summary>
    /// The empty-click marker starts at size 0 and alpha 0, with a 0.4 s animation.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
    float klikUPraznoKoordinataX, klikUPraznoKoordinataY, klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY;
    float timeOfAnimationKlikUPrazno;
    bool animacijaUTokuKlikUPrazno;
    #endregion

    #region MARKERS
    //Markeri drag-a ovde
	public GameObject mustraPozadina;
    /// <summary>
    /// Public templates assigned in the Inspector. The array fields hold several objects per
    /// template, where the matching object field below has one.
    /// </summary>
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    public GameObject[] mustraPortDoSkrivenePozadine;
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;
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
    #endregion

    #region INITIATE CLONES
    //Sve promenljive drag-ovanih Markera se cuvaju ovde, na dnu klase, u deklaracijama
    GameObject pozadina;
    /// <summary>
    /// Private and unserialized, so each is null until code assigns it.
    /// </summary>
    GameObject podlogaZaHint;
    GameObject podlogaZaImenaPredmeta;
    GameObject zoomIn, zoomInSkrivenaLokacija;
    GameObject backToMainMenu;
    GameObject score;
    GameObject time;
    GameObject portDoSkrivenePozadine;
    GameObject krugZaVaranjePortaSkrivenePozadine;
    GameObject skrivenaPozadina;
    GameObject okvirSkrivenePozadine;
    GameObject zanimacijaLeptir;
    GameObject zanimacijaLeptirBlue;
    GameObject leaveCurrentLevelPozadina, leaveCurrentLevelPozadinaSkrivenaLokacija;
    GameObject leaveCurrentLevelYes, leaveCurrentLevelYesSkrivenaLokacija;
    GameObject leaveCurrentLevelNo, leaveCurrentLevelNoSkrivenaLokacija;
    GameObject timesUpPozadina, timesUpPozadinaSkrivenaLokacija;
    GameObject timesUpTryAgain, timesUpTryAgainSkrivenaLokacija;
    GameObject levelFinishedPozadina;
    GameObject levelFinishedContinue;
    GameObject watchOutPozadina, watchOutPozadinaSkrivenaLokacija;
    GameObject watchOutOK, watchOutOKSkrivenaLokacija;
    GameObject watchOutStrelica, watchOutStrelicaSkrivenaLokacija;
    GameObject relaxedModePozadina, relaxedModePozadinaSkrivenaLokacija;
    GameObject relaxedModeOK, relaxedModeOKSkrivenaLokacija;
    GameObject relaxedModeToggleSkrivenaLokacija;
    /// <summary>
    /// Public references that Unity fills from the Inspector.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    #endregion
}
