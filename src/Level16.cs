/*
 * Holds the state of a Unity MonoBehaviour that also implements ILevelScript. The state is of
 * three kinds: compile-time constants for counts, screen coordinates, durations and score values;
 * public fields that Unity serializes and fills from the Inspector, such as prefab templates, UI
 * targets and tunable numbers; and private fields that start at zero, false or null unless an
 * initializer sets them. Per-item data is kept in parallel arrays, so the same index in sibling
 * arrays refers to the same item. Many arrays use literal lengths that equal named constants
 * instead of the constants themselves, so the two must be kept equal by hand.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour, ILevelScript
{
    /// <summary>
    /// Static fields are not serialized by Unity and are shared by every instance of the class.
    /// This one stays null until code assigns it.
    /// </summary>
    public static string docpath;
    /// <summary>
    /// Public, so Unity assigns it from the Inspector. It stays null if the slot is left empty.
    /// </summary>
    public Camera kameraZaSkrivenuPozadinu;
    /// <summary>
    /// 2048 by 1152 is a 16:9 area (2048 / 1152 = 1.777...). VISINA_KAMERE further down repeats
    /// 1152 as an int, so change both together.
    /// </summary>
    public const float SIRINA_EKRANA = 2048.0f;
    public const float VISINA_EKRANA = 1152.0f;
    /// <summary>
    /// 1024 by 768 is a 4:3 area. It is half the width of the 2048 screen and two thirds of its
    /// height (768 / 1152).
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768.0f;
    public const float SIRINA_SKRIVENE_POZADINE = 1024.0f;
    /// <summary>
    /// 10000 lies far beyond the ±1024 half-width that SIRINA_EKRANA gives the main area.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000.0f;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0.0f;
    /// <summary>
    /// These two are mutable and serialized, unlike the constants above. They start at the
    /// Inspector value, or at 0 on a new component, not at 10000.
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
    /// <summary>
    /// Unity replaces this public array with the one set in the Inspector, so its length comes from
    /// there.
    /// </summary>
    public Image[] images;
    /// <summary>
    /// No initializer, so it is null until code assigns an array.
    /// </summary>
    RaycastHit2D[] hits;
    const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    const int VISINA_KAMERE = 1152;
    /// <summary>
    /// Private and not serialized, so it is false on every load until code sets it.
    /// </summary>
    bool cheat;
    const int UKUPAN_BROJ_NIVOA = 120;
    const int UKUPAN_BROJ_PREDMETA = 60;
    /// <summary>
    /// The item counts are consistent: 45 + 15 = 60, which equals UKUPAN_BROJ_PREDMETA.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    /// <summary>
    /// 10 + 2 = 12, which equals UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE and the literal length 12 of
    /// ispisPredmeta, TEXT_PREDMETA_KOORDINATA_X/Y and timeZaIspisImenaPredmeta.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    /// <summary>
    /// 10 matches the literal length of textUMeniju and textUMenijuSkrivenaLokacija.
    /// </summary>
    const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    /// <summary>
    /// These strings are public, so their text comes from the Inspector rather than from code here.
    /// </summary>
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;
    const int POZADINA_KOORDINATA_X = 0;
    const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// These are the same point as HINT_KOORDINATA_X/Y (-927, -512). Moving one pair without the
    /// other makes the two placements differ.
    /// </summary>
    const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    const int HINT_KOORDINATA_X = -927;
    const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// Both share X = 928. Their Y values differ by 64 (-544 against -480), and -480 is also
    /// PODLOGA_ZA_PREDMETE_KOORDINATA_Y.
    /// </summary>
    const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    const int ZOOM_IN_KOORDINATA_X = 928;
    const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and time mirror each other around x = 0 (-697 and 697) at the same height, 544. The
    /// same pairs reappear as POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE/TIME, so keep all four in step.
    /// </summary>
    const int SCORE_KOORDINATA_X = -697;
    const int SCORE_KOORDINATA_Y = 544;
    const int TIME_KOORDINATA_X = 697;
    const int TIME_KOORDINATA_Y = 544;
    float pozadinaCentarXOsa;
    float pozadinaCentarYOsa;
    float skrivenaPozadinaCentarXOsa;
    float skrivenaPozadinaCentarYOsa;
    /// <summary>
    /// These fields are upper-case but not const. They are mutable, default to 0, and get a value
    /// only when code assigns one.
    /// </summary>
    float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
    float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
    float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;
    float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    float aktuelnaPozicijaYPortaDoSkrivenePozadine;
    float aktuelnaPozicijaXSkrivenePozadine;
    float aktuelnaPozicijaYSkrivenePozadine;
    float pocetnaPozicijaXSkrivenePozadine;
    float pocetnaPozicijaYSkrivenePozadine;
    /// <summary>
    /// This X end position has no initializer and starts at 0. Its Y counterpart,
    /// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, is initialized to 64.
    /// </summary>
    float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
    public bool skrivenaPozadinaAktivna;
    const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30.0f;
    /// <summary>
    /// 30 equals the literal length 30 of every star array from
    /// ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X through zvezdiceZaPortDoSkrivenePozadine.
    /// Raising this constant does not resize those arrays.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    /// <summary>
    /// 1.0 lies inside the 1.5 of TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE, which leaves a 0.5 span
    /// between the two values.
    /// </summary>
    const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f;
    /// <summary>
    /// The wait bounds run from 0.05 to 0.1, and the scale bounds below run from 0.35 to 0.55.
    /// </summary>
    const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3.0f;
    const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2.0f;
    const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5.0f;
    /// <summary>
    /// Public bools are serialized, so the value saved in the scene is what they hold at load.
    /// </summary>
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;
    float protekloVremeOdPrethodneIspusteneZvezdice;
    float vremeCekanjaDoNaredneZvezdice;
    int currentPlayerBrojPoena;
    /// <summary>
    /// The public int currentPlayerPreostaloVreme and the private float
    /// currentPlayerFloatPreostaloVreme are separate fields. Nothing here keeps them equal.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    float currentPlayerFloatPreostaloVreme;
    /// <summary>
    /// Public and serialized, so its starting value comes from the Inspector.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;
    int currentPlayerOsvojenBrojZvezdica;
    int brojZvezdica;
    const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370.0f;
    const float PROSECNA_SIRINA_SLOVA = 18.0f;
    const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    /// <summary>
    /// These durations are all 0.25 but are independent constants, as is TOTAL_TIME_OF_ANIMATION.
    /// Editing one leaves the others unchanged.
    /// </summary>
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    float timeOfAnimationFadeIn;
    float timeOfAnimationFadeInSkrivenaPozadina;
    const int SCORE_VELICINA_FONTA = 40;
    const int TIME_VELICINA_FONTA = 40;
    const int SCORE_TEXT_POMERAJ_X = 190;
    const int SCORE_TEXT_POMERAJ_Y = 53;
    const int TIME_TEXT_POMERAJ_X = 110;
    const int TIME_TEXT_POMERAJ_Y = 53;
    const float BRZINA_POMERANJA_POENA = 1200.0f;
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    /// <summary>
    /// 50 is the multiplier written as a literal in the arrays sized UKUPAN_BROJ_PREDMETA * 50.
    /// That gives 60 * 50 = 3000 slots, and changing this constant alone does not resize them.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    /// <summary>
    /// These three flags are public, so a value saved in the scene takes effect at load.
    /// </summary>
    public bool animiranjePoena;
    public bool animiranjeScore;
    public bool animiranjeZvezdicaPoen;
    const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
    const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
    const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
    const float BRZINA_PADANA_ZVEZDICA_POEN = 10.0f;
    float timeOfAnimationScore;
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// ColorBlock is a serializable UnityEngine.UI struct, so its colors come from the Inspector.
    /// </summary>
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    GameObject hintHint;
    /// <summary>
    /// 8 equals the literal length of every hint array, from animacija1HintUToku through
    /// zvezdicaZaHintSkriveneLokacije.
    /// </summary>
    const int BROJ_ZVEZDICA_ZA_HINT = 8;
    const float KASNJENJE_ZVEZDICE = 0.12f;
    const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;
    public int redniBrojPredmetaNaKojiPokazujeHint;
    public float trenutnoVremePunjenjaHint;
    float pocetnaPozicijaXHint;
    float pocetnaPozicijaYHint;
    float krajnjaPozicijaXHint;
    float krajnjaPozicijaYHint;
    float timeOfAnimationHintTotal;
    public bool hintUToku;
    /// <summary>
    /// The three totals rise from 2 to 5 to 7. VREME_OKRETANJA_ZVEZDICE_HINT2 (0.38) is far shorter
    /// than HINT2's total of 5.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
    const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
    const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;
    const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
    const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;
    const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    /// <summary>
    /// The bounds 20 and 22 are two units apart, and
    /// MINIMALNO/MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER above span 0.2 to 0.3.
    /// </summary>
    const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.0f;
    const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.0f;
    /// <summary>
    /// The two sets mirror each other. The first starts at X 1300 and ends at -1300, and the BLUE
    /// set does the reverse. Both start at Y 0, and both X ends lie beyond the ±1024 half-width of
    /// the screen.
    /// </summary>
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.0f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.0f;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.0f;
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.0f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.0f;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.0f;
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
    const float SCALE_NORMAL_LEPTIR = 0.7f;
    float scaleLeptir;
    public bool animiranjeNadjenogPredmeta;
    /// <summary>
    /// The zoom bounds run from 1.0 to 2.0. vrednostZumiranja and vrednostZumiranjaSkrivenaLokacija
    /// both start at 1.0, which equals MIN_ZUMIRANJE.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    const float MIN_ZUMIRANJE = 1.0f;
    const float MAX_ZUMIRANJE = 2.0f;
    /// <summary>
    /// Both distances are 150, and the limit below is 1000.
    /// </summary>
    const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150.0f;
    const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150.0f;
    const float MAX_POMERAJ_JURENJA_HINTA = 1000.0f;
    float timeOfAnimationZoomIn;
    /// <summary>
    /// These are three distinct public flags with near-identical names. Setting one does not affect
    /// the others.
    /// </summary>
    public bool zumiranjeUkljuceno;
    public bool zumiranjeUkljucenoSkrivenaLokacija;
    public bool zumiranjeUkljucenoSkriveneLokacije;
    /// <summary>
    /// These private centers start at 0 until code assigns them.
    /// </summary>
    float pozadinaCentarXOsaUvecan;
    float pozadinaCentarYOsaUvecan;
    float skrivenaPozadinaCentarXOsaUvecan;
    float skrivenaPozadinaCentarYOsaUvecan;
    /// <summary>
    /// The mouse fields start at 0. The delta fields are separate fields, so nothing here
    /// recomputes them when the positions change.
    /// </summary>
    float mousePosX;
    float mousePosY;
    float oldMousePosX;
    float oldMousePosY;
    float deltaMousePosX;
    float deltaMousePosY;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;
    /// <summary>
    /// YES and NO are symmetric about x = 0 (±135) on the same row, Y = -160.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    float timeOfAnimationLeaveCurrentLevel;
    /// <summary>
    /// The rows step down from the title at 200 through 120, 60, -20 and -80, with the button below
    /// them at -190, all centered at x = 0.
    /// </summary>
    const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
    const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190.0f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200.0f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120.0f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60.0f;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20.0f;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    float timeOfAnimationTimesUp;
    /// <summary>
    /// The continue button sits at -190 and the title at 200, matching the TIMES_UP layout.
    /// </summary>
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
    /// <summary>
    /// The first row shares Y 115 with TEXT_LEVEL_COMPLETED_KOORDINATA_Y. Its X is -160, and the
    /// text's X is 130.
    /// </summary>
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    float timeOfAnimationLevelFinished;
    /// <summary>
    /// The panel, its rows and its OK button share the column x = 687. The rows step 240, 160, 100,
    /// 40, -20, and the button is at -140.
    /// </summary>
    const float WATCH_OUT_POZADINA_KOORDINATA_X =687.0f;
    const float WATCH_OUT_POZADINA_KOORDINATA_Y =50.0f;
    const float WATCH_OUT_OK_KOORDINATA_X =687.0f;
    const float WATCH_OUT_OK_KOORDINATA_Y =-140.0f;
    /// <summary>
    /// 697 equals TIME_KOORDINATA_X, so this sits in line with the time display. Its Y of 420 is
    /// 124 below the time's 544.
    /// </summary>
    const float WATCH_OUT_STRELICA_KOORDINATA_X =697.0f;
    const float WATCH_OUT_STRELICA_KOORDINATA_Y =420.0f;
    /// <summary>
    /// These are private constants, and the two float fields below start at 0.
    /// </summary>
    const float WATCH_OUT_BRZINA_STRELICE =10.0f;
    const float AMPLITUDA_STRELICE =20.0f;
    float trenutnaPozicijaXWatchOutStrelica;
    float trenutnaPozicijaYWatchOutStrelica;
    float timeOfAnimationStrelica;
    const float WATCH_OUT_NASLOV_KOORDINATA_X = 687.0f;
    const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_X =687.0f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_Y =160.0f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_X =687.0f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y =100.0f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_X =687.0f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_Y =40.0f;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X =687.0f;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y =-20.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    float timeOfAnimationWatchOut;
    public bool watchOutJeAktiviran;
    /// <summary>
    /// The panel uses the column x = 597. The toggle sits 110 to its left (487), and the fifth row
    /// sits 60 to its right (657).
    /// </summary>
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;
    const float RELAXED_MODE_OK_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -210.0f;
    const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487.0f;
    const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120.0f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597.0f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X =597.0f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y =0.0f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X =657.0f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    float timeOfAnimationRelaxedMode;
    /// <summary>
    /// The three stars are symmetric about x = 0 (-170, 0, 170). The outer two are 40 lower than
    /// the middle one.
    /// </summary>
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    /// <summary>
    /// The outer stars' rotations are opposite signs of the same 20.
    /// </summary>
    const float ROTACIJA_ZVEZDICA1 = 20.0f;
    const float ROTACIJA_ZVEZDICA3 = -20.0f;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.0f;
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    /// <summary>
    /// These are independent private constants. BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU is ten
    /// times VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU (4000 against 400).
    /// </summary>
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// The scale is 1.1 and the alpha floor is 0.5, over a total of 0.5.
    /// </summary>
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    /// <summary>
    /// The 1, 2 and 3 fields form three parallel sets, one per big star. They all start false or 0.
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

    /// <summary>
    /// These integer totals start at 0 and are private, so they reset on each load.
    /// </summary>
    int brojPoenaIgracaLevelCompleted;
    int brojPoenaIgracaLevelCompletedIzTimedMode;
    int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    int ukupanPrebaceniBrojPoena;
    int brojPoenaKojiSePrikazujuUScore;
    int vremeKojeSePrikazujeUTime;
    int brojPoenaIgracaIzScore;
    int brojPoenaIgracaIzTime;

    /// <summary>
    /// 0.01 is the minimum value named for the accumulator below, which starts at 0.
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
    /// 300 equals the literal length of the score star arrays and zvezdicaScore. Raising the
    /// constant alone does not resize them.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
    /// <summary>
    /// 1000 equals the literal length of the time star arrays and zvezdicaTime.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

    /// <summary>
    /// 20000 equals the literal length of brojPoenaKojiPrebacujemoUFrame,
    /// uTokuVremeZaCekanjeZaPrikazPoena and vremeCekanjaZaPrikazPoena.
    /// </summary>
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    int indexZaCekanje;

    const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// Both starting values are 0, and they are paired with a total of 0.4.
    /// </summary>
    const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0.0f;
    const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0.0f;
    float klikUPraznoKoordinataX;
    float klikUPraznoKoordinataY;
    float klikUPraznoSkriveneLokacijeKoordinataX;
    float klikUPraznoSkriveneLokacijeKoordinataY;
    float timeOfAnimationKlikUPrazno;
    bool animacijaUTokuKlikUPrazno;
    /// <summary>
    /// These prefab templates are public and assigned in the Inspector. An empty slot reads as
    /// null, and an empty array slot holds null.
    /// </summary>
    public GameObject mustraPozadina;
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
    /// <summary>
    /// These private GameObject fields have no initializer and are null until code assigns them.
    /// </summary>
    GameObject pozadina;
    GameObject podlogaZaHint;
    GameObject podlogaZaImenaPredmeta;
    GameObject zoomIn;
    GameObject zoomInSkrivenaLokacija;
    GameObject backToMainMenu;
    GameObject score;
    GameObject time;
    GameObject portDoSkrivenePozadine;
    GameObject krugZaVaranjePortaSkrivenePozadine;
    GameObject skrivenaPozadina;
    GameObject okvirSkrivenePozadine;
    GameObject zanimacijaLeptir;
    GameObject zanimacijaLeptirBlue;
    GameObject leaveCurrentLevelPozadina;
    GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
    GameObject leaveCurrentLevelYes;
    GameObject leaveCurrentLevelYesSkrivenaLokacija;
    GameObject leaveCurrentLevelNo;
    GameObject leaveCurrentLevelNoSkrivenaLokacija;
    GameObject timesUpPozadina;
    GameObject timesUpPozadinaSkrivenaLokacija;
    GameObject timesUpTryAgain;
    GameObject timesUpTryAgainSkrivenaLokacija;
    GameObject levelFinishedPozadina;
    GameObject levelFinishedContinue;
    GameObject watchOutPozadina;
    GameObject watchOutPozadinaSkrivenaLokacija;
    GameObject watchOutOK;
    GameObject watchOutOKSkrivenaLokacija;
    GameObject watchOutStrelica;
    GameObject watchOutStrelicaSkrivenaLokacija;
    GameObject relaxedModePozadina;
    GameObject relaxedModePozadinaSkrivenaLokacija;
    GameObject relaxedModeOK;
    GameObject relaxedModeOKSkrivenaLokacija;
    GameObject relaxedModeToggleSkrivenaLokacija;
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    /// <summary>
    /// Public references, so Unity fills them from the Inspector. They are null if they are left
    /// unassigned.
    /// </summary>
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
    GameObject zvezdica1Velika;
    GameObject zvezdica2Velika;
    GameObject zvezdica3Velika;
    GameObject zvezdica1VelikaGhost;
    GameObject zvezdica2VelikaGhost;
    GameObject zvezdica3VelikaGhost;
    GameObject klikUPrazno;
    GameObject klikUPraznoSkriveneLokacije;
    /// <summary>
    /// The per-item arrays all have UKUPAN_BROJ_PREDMETA (60) slots, so valid indices are 0 through
    /// 59.
    /// </summary>
    float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// This is the only end position given an initializer, 64. The X counterpart starts at 0.
    /// </summary>
    float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64.0f;
    /// <summary>
    /// The literal 30 here and in the following arrays must equal
    /// MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE.
    /// </summary>
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];
    float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
    float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];
    float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
    float[] pomerajYZvezdiceSkrivenePozadine = new float[30];
    float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
    float[] scaleZvezdiceSkrivenePozadine = new float[30];
    float[] alphaZvezdiceSkrivenePozadine = new float[30];
    bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];
    /// <summary>
    /// A public array is replaced by its serialized copy, so the Inspector's length wins over the
    /// initializer's 12.
    /// </summary>
    public Text[] ispisPredmeta = new Text[12];
    float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
    /// <summary>
    /// Names, widths, scales, locations and points share one index per item across these 60-slot
    /// arrays.
    /// </summary>
    string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];
    float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];
    float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];
    float[] timeZaIspisImenaPredmeta = new float[12];
    int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];
    float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// 60 * 50 = 3000 slots, one for each star across all items at MAX_BROJ_ZVEZDICA_PO_POENU per
    /// item.
    /// </summary>
    float[] ZVEZDICA_POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA*50];
    float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] aktuelnaPozicijaXZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] aktuelnaPozicijaYZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_ALPHA = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] scaleZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    /// <summary>
    /// These per-item timers and flags have 60 slots, and the star-level ones have 3000.
    /// </summary>
    float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
    float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
    float[] timeOfAnimationZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];
    int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];
    bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
    bool[] animacijaUTokuZvezdicaPoen = new bool[UKUPAN_BROJ_PREDMETA * 50];
    /// <summary>
    /// A public float, so the Inspector's saved value overrides 45 on existing components. The
    /// initializer applies only to new or reset ones.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;
    /// <summary>
    /// The literal 8 here and in the hint arrays below must equal BROJ_ZVEZDICA_ZA_HINT.
    /// </summary>
    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];
    float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    float[] alphaZvezdiceZaHint = new float[8];
    float[] sizeZvezdiceZaHint = new float[8];
    float[] timeOfAnimationHint1 = new float[8];
    float[] timeOfAnimationHint2 = new float[8];
    float[] timeOfAnimationHint3 = new float[8];
    /// <summary>
    /// Not const despite the upper-case name, so code can change it. It starts at 500.
    /// </summary>
    float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;
    bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
    float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// These private floats are not const. Their initial values are 0.4, 1.0 and 2.0.
    /// </summary>
    float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
    /// <summary>
    /// Public and serialized. Its starting value comes from the Inspector, and 1.0 applies only to
    /// new components.
    /// </summary>
    public float vrednostZumiranja = 1.0f;
    GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// Public arrays take their Inspector length. The initializers' 10 matches
    /// UKUPAN_BROJ_REDOVA_U_MENIJU.
    /// </summary>
    public Text[] textUMeniju = new Text[10];
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];
    public float vrednostZumiranjaSkrivenaLokacija = 1.0f;
    /// <summary>
    /// The thresholds rise from 1000 to 8000 to 13000. They are private ints, not const, so code
    /// can change them.
    /// </summary>
    int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    int BROJ_POENA_DVE_ZVEZDICE = 8000;
    int BROJ_POENA_TRI_ZVEZDICE = 13000;
    /// <summary>
    /// All six start at 1.0.
    /// </summary>
    float sizeZvezdice1 = 1.0f;
    float sizeZvezdice2 = 1.0f;
    float sizeZvezdice3 = 1.0f;
    float alphaZvezdice1 = 1.0f;
    float alphaZvezdice2 = 1.0f;
    float alphaZvezdice3 = 1.0f;
    /// <summary>
    /// The literal 300 must equal MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    float[] alphaZvezdiceIzScore = new float[300];
    float[] timeOfAnimationZvezdicaIzScore = new float[300];
    bool[] animacijaUTokuScoreLevelCompleted = new bool[300];
    /// <summary>
    /// The literal 1000 must equal MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    float[] alphaZvezdiceIzTime = new float[1000];
    float[] timeOfAnimationZvezdicaIzTime = new float[1000];
    bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];
    /// <summary>
    /// The literal 20000 must equal MAX_BROJ_FREJMOVA_ZA_CEKANJE.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    float[] vremeCekanjaZaPrikazPoena = new float[20000];
    GameObject[] zvezdicaZaHint = new GameObject[8];
    GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
    /// <summary>
    /// The literal 60 equals UKUPAN_BROJ_PREDMETA, one slot per item.
    /// </summary>
    GameObject[] krugZaVaranje = new GameObject[60];
    GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];
    /// <summary>
    /// The pairs with and without SkrivenaLokacija each have 60 slots, or 3000 for the star arrays.
    /// </summary>
    GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
    GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
    GameObject[] prikazZvezdicaPoen = new GameObject[UKUPAN_BROJ_PREDMETA*50];
    GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA * 50];
    GameObject[] zvezdicaScore = new GameObject[300];
    GameObject[] zvezdicaTime = new GameObject[1000];
    /// <summary>
    /// Each enum has exactly two members with explicit values 0 and 1, so casting the ints 0 and 1
    /// yields those members.
    /// </summary>
    enum ZoomInStates { NormalState = 0, MouseOverState = 1 }
    enum HintHintStates { NormalStateMouseNotOver = 0, MouseOverState = 1 }
    enum BackToMainMenuStates { NormalStateMouseNotOver = 0, MouseOverState = 1 }
    enum PortDoSkriveneLokacijeStates { NormalState = 0, MouseOverState = 1 }
}
