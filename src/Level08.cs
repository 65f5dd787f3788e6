/*
 * Declares the fields of the Level08 MonoBehaviour and nothing else. They fall into three kinds:
 * public references assigned in the Unity Inspector, layout and timing constants, and private
 * timers, flags and positions for the level's animations and menus. The constants describe a 2048
 * by 1152 coordinate space centered on zero, so x runs from -1024 to 1024 and y from -576 to 576.
 * Many public mustra GameObject fields have a private GameObject field with the same stem, and
 * several of those private fields also have a SkrivenaLokacija twin. Public fields are serialized
 * by Unity, so values saved in the Inspector replace the initializers written here.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour, ILevelScript
{

    /// <summary>
    /// Static, so one value is shared by every Level08 instance and outlives any single instance
    /// for the rest of the application session.
    /// </summary>
    public static string docpath;

    /// <summary>
    /// Set in the Inspector. It is the only Camera field here, and its default placement is given
    /// by the POZICIJA_*_KAMERE_ZA_SKRIVENU_POZADINU constants.
    /// </summary>
    public Camera kameraZaSkrivenuPozadinu;

    /// <summary>
    /// With VISINA_EKRANA this gives a 16:9 space (2048 / 1152 = 16 / 9). Half the width, 1024, is
    /// the x edge that many positive and negative constants below are measured against.
    /// </summary>
    public const float SIRINA_EKRANA = 2048;
    public const float VISINA_EKRANA = 1152;

    /// <summary>
    /// A 4:3 area (1024 / 768), smaller than the 2048 by 1152 screen space in both dimensions.
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768;
    public const float SIRINA_SKRIVENE_POZADINE = 1024;

    /// <summary>
    /// x = 10000 lies far outside the ±1024 half-width of the main screen space, so the two spaces
    /// cannot overlap.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;

    /// <summary>
    /// Public fields initialized from the constants above. Because Unity serializes public fields,
    /// a value saved in the Inspector overrides this initializer at load.
    /// </summary>
    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu = Level08.POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu = Level08.POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU;

    /// <summary>
    /// Inspector references to UI containers. Their placement is set in the scene, not by constants
    /// in this declaration.
    /// </summary>
    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;

    public Text textScore;
    public Text textTime;

    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;

    public GameObject slikaZaMenijeULevelu;
    public GameObject slikaZaMenijeULeveluSkrivenaLokacija;

    /// <summary>
    /// Public array of UnityEngine.UI.Image. Its length and contents come from the Inspector.
    /// </summary>
    public Image[] images;

    private RaycastHit2D[] hits;

    /// <summary>
    /// A fixed byte count, kept separate from the level and item counts that follow.
    /// </summary>
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// Holds the same number as VISINA_EKRANA, but as an int instead of a float.
    /// </summary>
    private const int VISINA_KAMERE = 1152;

    private bool cheat = false;
    private const int UKUPAN_BROJ_NIVOA = 120;
    /// <summary>
    /// The item counts add up exactly: 45 + 15 = 60 for UKUPAN_BROJ_PREDMETA, and 10 + 2 = 12 for
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. If one of the split values changes, its total must
    /// change with it.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA = 60;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    /// <summary>
    /// Both enums map NE to 0 and DA to 1, so their values can be cast to and from 0/1 ints.
    /// </summary>
    private enum PredmetJesteLiJeNadjen { NE = 0, DA = 1 }
    private enum SVAKI_PREDMET { NE = 0, DA = 1 }

    //za lokalizaciju
    public string stringZaLokalizacijuHiljada;
    /// <summary>
    /// Public strings set per locale in the Inspector. Unity serialization keeps them as assigned,
    /// not as code-initialized values.
    /// </summary>
    public string stringTimeDveTacke;
    public string stringRELAXED;

    //pozadina
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;

    //podloga za hint
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    /// <summary>
    /// The hint backing has the same coordinates as HINT_KOORDINATA_X/Y (-927, -512), so the two
    /// are centered on the same point in the lower-left corner.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

    //podloga za predmete
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    /// <summary>
    /// y = -480 is 96 units above the bottom edge at -576. x = 0 centers it horizontally.
    /// </summary>
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

    //hint
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;

    //back to main menu
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    /// <summary>
    /// BACK_TO_MAIN_MENU and ZOOM_IN share x = 928. They sit 64 units apart vertically (-544 and
    /// -480), forming a column near the right edge at 1024.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    //zoom in
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;

    //score
    private const int SCORE_KOORDINATA_X = -697;
    /// <summary>
    /// SCORE and TIME mirror each other at x = ∓697, both at y = 544, which is 32 units below the
    /// top edge at 576. POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE/TIME and WATCH_OUT_STRELICA_KOORDINATA_X
    /// reuse or match these values.
    /// </summary>
    private const int SCORE_KOORDINATA_Y = 544;

    //time
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;

    /// <summary>
    /// Runtime center coordinates. They are not initialized here, so they start at 0 until
    /// assigned.
    /// </summary>
    private float pozadinaCentarXOsa;
    private float pozadinaCentarYOsa;

    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;

    /// <summary>
    /// Upper-case names, but these are ordinary mutable instance fields, not constants. Each starts
    /// at 0.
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
    /// Declared without a matching Y field, unlike its neighbors.
    /// </summary>
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

    /// <summary>
    /// Public bool. The Inspector value replaces the false initializer.
    /// </summary>
    public bool skrivenaPozadinaAktivna = false;

    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30;

    /// <summary>
    /// The star timings fit together. At the shortest spacing of 0.05 s, a 1.5 s lifetime allows
    /// 1.5 / 0.05 = 30 overlapping stars, which equals MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE. Raising
    /// the lifetime or lowering the minimum spacing without raising the maximum would exceed that
    /// bound.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    /// <summary>
    /// With a 1.5 s lifetime, a value of 1.0 leaves the last 0.5 s of each star's life after this
    /// point.
    /// </summary>
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f;
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    /// <summary>
    /// Star scale range is 0.35 to 0.55.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2;
    /// <summary>
    /// Distance units match the screen space defined by SIRINA_EKRANA and VISINA_EKRANA.
    /// </summary>
    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5;
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;

    /// <summary>
    /// Two timing accumulators, both starting at 0.
    /// </summary>
    private float protekloVremeOdPrethodneIspusteneZvezdice = 0;
    private float vremeCekanjaDoNaredneZvezdice = 0;

    private int currentPlayerBrojPoena;
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    /// <summary>
    /// currentPlayerPreostaloVreme is a public int. Beside it, currentPlayerFloatPreostaloVreme
    /// holds the same kind of quantity as a float, so fractional seconds are kept apart from the
    /// whole-number value.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;   //0 been in Timed mode, while 1 been in Relaxed, i.e. clocks stopped
    private int currentPlayerOsvojenBrojZvezdica;

    private int brojZvezdica;

    /// <summary>
    /// At 18 units per character, 370 units fit about 20 characters (370 / 18 ≈ 20.6).
    /// </summary>
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
    private const float PROSECNA_SIRINA_SLOVA = 18;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

    /// <summary>
    /// Fade durations. Most are 0.25 s, while the item-name fade takes 1.2 s and each following
    /// item is offset by 0.05 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    /// <summary>
    /// Elapsed-time fields for the fade constants above. They start at 0.
    /// </summary>
    private float timeOfAnimationFadeIn;
    private float timeOfAnimationFadeInSkrivenaPozadina;


    /// <summary>
    /// Both texts use the same font size, 40.
    /// </summary>
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;

    /// <summary>
    /// Offsets from the SCORE and TIME anchors. Both share the Y offset of 53 but differ in X (190
    /// and 110).
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;

    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    /// <summary>
    /// Speed of 1200 units per second. Over the 0.5 s of UKUPNO_VREME_ANIMIRANJA_SCORE, that covers
    /// at most 600 units.
    /// </summary>
    private const float BRZINA_POMERANJA_POENA = 1200;
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = .5f;

    /// <summary>
    /// Up to 50 stars, each with a scale between 0.3 and 0.6, starting from (0, 0).
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;


    /// <summary>
    /// Public flags. Unity serializes them, so Inspector values replace the false initializers.
    /// </summary>
    public bool animiranjePoena = false;
    public bool animiranjeScore = false;
    public bool animiranjeZvezdicaPoen = false;

    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
    /// <summary>
    /// Time between neighboring stars is 0.03 s, with 0.003 s as the lower bound. At 0.03 s, 50
    /// stars (MAX_BROJ_ZVEZDICA_PO_POENU) span 1.5 s, inside the 2.0 s of
    /// VREME_ANIMIRANJA_ZVEZDICA_POEN.
    /// </summary>
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

    private float timeOfAnimationScore;

    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// ColorBlock is the Unity UI struct holding a Selectable's normal, highlighted, pressed and
    /// disabled colors, plus its color multiplier and fade duration.
    /// </summary>
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    private GameObject hintHint;

    /// <summary>
    /// At 0.12 s apart, 8 stars have their last start 7 × 0.12 = 0.84 s after their first. The
    /// rotation radius is 50 units.
    /// </summary>
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    private const float KASNJENJE_ZVEZDICE = 0.12f;
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;
    public int redniBrojPredmetaNaKojiPokazujeHint;
    /// <summary>
    /// Public, so the -12 initializer applies only when no Inspector value overrides it.
    /// </summary>
    public float trenutnoVremePunjenjaHint = -12f;
    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;
    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;
    private float timeOfAnimationHintTotal;
    public bool hintUToku = false;
    /// <summary>
    /// The three hint durations are 2 s, 5 s and 7 s. The 0.38 s turn time belongs to the second.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;

    /// <summary>
    /// The travel runs from x = 1300 to -1300, 2600 units over 15 s, or about 173 units per second.
    /// Both endpoints lie beyond the ±1024 screen edge. The _BLUE constants run the same path in
    /// the opposite direction.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

    /// <summary>
    /// Appearance interval is between 20 s and 22 s. Direction changes come every 0.2 s to 0.3 s,
    /// with height varying by up to 80 units.
    /// </summary>
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;

    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;

    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;

    private bool zanimacijaUTokuLeptir = false;
    private float protekloVremeOdPrethodneZanimacijeLeptir = 0;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0;
    private float protekloVremeNakonPromeneSmeraLeptira = 0;
    /// <summary>
    /// Counters and positions for the moving item, starting from 0 or the defaults shown.
    /// </summary>
    private int redniBrojZanimacijeLeptir = 0;
    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;
    private float trenutnaPozicijaXZanimacijeLeptir;
    private float trenutnaPozicijaYZanimacijeLeptir;
    private float timeOfAnimationZanimacijeLeptir;
    /// <summary>
    /// scaleLeptir starts equal to SCALE_NORMAL_LEPTIR (0.7). Being a non-const field, it can move
    /// away from that value at run time.
    /// </summary>
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir = SCALE_NORMAL_LEPTIR;

    public bool animiranjeNadjenogPredmeta = false;

    /// <summary>
    /// Zoom spans 1× to 2× over 0.5 s. The hint-chase limits are 150 units from each edge, with a
    /// shift of at most 1000 units.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.500f;
    private const float MIN_ZUMIRANJE = 1f;
    private const float MAX_ZUMIRANJE = 2f;
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000;

    private float timeOfAnimationZoomIn;
    /// <summary>
    /// Three separate public zoom flags. Their names differ only in SkrivenaLokacija versus
    /// SkriveneLokacije, so check the exact name before using one.
    /// </summary>
    public bool zumiranjeUkljuceno = false;
    public bool zumiranjeUkljucenoSkrivenaLokacija = false;
    public bool zumiranjeUkljucenoSkriveneLokacije = false;


    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;

    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan;

    /// <summary>
    /// The delta fields hold the difference between current and previous mouse coordinates, kept
    /// per axis as floats.
    /// </summary>
    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;

    /// <summary>
    /// Per-axis limits. They are not initialized here and start at 0.
    /// </summary>
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    //za meni - Leave current level ...
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;

    /// <summary>
    /// YES and NO mirror each other at x = ∓135, y = -160. The title is at y = 150, and the two
    /// text rows at 30 and -30 are 60 apart.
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

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

    private float timeOfAnimationLeaveCurrentLevel;

    //za meni - Timesup ...
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;

    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    /// <summary>
    /// TRY_AGAIN sits at y = -190, below all four rows (120, 60, -20, -80). The rows are spaced 60
    /// apart, with an 80-unit gap between the second and third.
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

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;

    private float timeOfAnimationTimesUp;

    //za meni - levelFinished ...
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

    /// <summary>
    /// This row is offset 160 to the left. TEXT_LEVEL_COMPLETED sits 130 to the right at a matching
    /// height (115 and 115).
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    private float timeOfAnimationLevelFinished;

    //za meni - watch out...
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    /// <summary>
    /// The watch-out panel is centered at x = 687, right of screen center. Its title, rows and OK
    /// button share that x and step down in y: 240, 160, 100, 40, -20, -140.
    /// </summary>
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    /// <summary>
    /// x = 697 matches TIME_KOORDINATA_X, placing the arrow 124 units below the time display (544 -
    /// 420).
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

    /// <summary>
    /// The arrow uses speed 10 and amplitude 20, in screen units. The oscillating position is kept
    /// in trenutnaPozicija*WatchOutStrelica and timed by timeOfAnimationStrelica.
    /// </summary>
    private const float WATCH_OUT_BRZINA_STRELICE = 10;
    private const float AMPLITUDA_STRELICE = 20;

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

    /// <summary>
    /// Public flag. The Inspector value replaces the false initializer.
    /// </summary>
    public bool watchOutJeAktiviran = false;

    //za meni - relaxed mode...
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

    //za ispis poena i sl...
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    private const float ROTACIJA_ZVEZDICA1 = 20;
    private const float ROTACIJA_ZVEZDICA3 = -20;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU and VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU stand in a
    /// 10:1 ratio (4000 / 400).
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
    /// <summary>
    /// Stars grow to 1.1×, fade down to 0.5 alpha, and take 0.5 s.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    /// <summary>
    /// One set of three bools and timers for each of the three large stars, indexed 1 to 3 by name.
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
    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;
    /// <summary>
    /// 0.010 s is a lower bound on elapsed time, accumulated in
    /// ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.010f;
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;
    private bool cekamoPrikazPoena = false;
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    /// <summary>
    /// These origins are defined from SCORE_KOORDINATA and TIME_KOORDINATA, so moving those
    /// displays moves these start points with them. The time side allows 1000 stars against 300 on
    /// the score side.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X; //(sinhrono sa SCORE_KOORDINATA_X)
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y; //(sinhrono sa SCORE_KOORDINATA_Y)

    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X; //(sinhrono sa TIME_KOORDINATA_X)
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y; //(sinhrono sa TIME_KOORDINATA_Y)

    /// <summary>
    /// An upper bound on a frame count, paired with the indexZaCekanje counter.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;

    private int indexZaCekanje;

    //za animaciju klika u prazno...
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;

    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;
    private float timeOfAnimationKlikUPrazno;
    private bool animacijaUTokuKlikUPrazno = false;

    /// <summary>
    /// Inspector-assigned GameObject references. The array fields hold several variants, and their
    /// lengths depend on what is assigned there.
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
    /// Private GameObject fields with no initializer, so each is null until assigned.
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
    /// Public references for the timed/relaxed mode control. levelTimedRelaxedModeScript is typed
    /// as LevelTimedRelaxedModeScript and must be assigned in the Inspector.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    /// <summary>
    /// Three large stars, each with a Ghost counterpart, matching the ZVEZDICA1..3_LEVEL_COMPLETED
    /// coordinates above.
    /// </summary>
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;

    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    /// <summary>
    /// One field for the main screen and one for the SkriveneLokacije view, matching the split
    /// click-in-empty coordinate fields.
    /// </summary>
    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;
}
