/*
 * Holds the state of a level scene script: layout coordinates and timing constants in a 2048 by
 * 1152 design space, prefab references to clone (the mustra fields), references to the clones once
 * made, and the timers and flags of each animation. Many on-screen elements come in two copies.
 * One is for the main view. The other, suffixed SkrivenaLokacija, belongs to the hidden background
 * that kameraZaSkrivenuPozadinu looks at. Fields named timeOfAnimation… sit beside a UKUPNO_VREME…
 * or TOTAL_TIME… constant that names a length in seconds, and the public bools mark which effect
 * or panel is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour, ILevelScript
{
    /// <summary>
    /// Static, so a single value is shared by every Level01 instance and is not tied to one scene
    /// object.
    /// </summary>
    public static string docpath;

    /// <summary>
    /// Camera that views the hidden background; the POZICIJA_…_KAMERE constants below give its
    /// starting spot.
    /// </summary>
    public Camera kameraZaSkrivenuPozadinu;
    /// <summary>
    /// 2048 by 1152 is a 16:9 ratio; the coordinate constants in this class are in these units.
    /// </summary>
    public const float SIRINA_EKRANA = 2048f;
    public const float VISINA_EKRANA = 1152f;
    /// <summary>
    /// Together with the width below this is a 4:3 area: half the screen width and two thirds of
    /// its height.
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768f; // (2048 * 3) / 8
    public const float SIRINA_SKRIVENE_POZADINE = 1024f; // (2048 * 4) / 8
    /// <summary>
    /// x 10000 lies far outside ±1024 (half of SIRINA_EKRANA), so this camera's area does not
    /// overlap the main layout.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0f;
    /// <summary>
    /// Current camera position, kept apart from the fixed starting constants above.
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
    /// Public array filled from the inspector; empty or null until assigned there.
    /// </summary>
    public Image[] images;
    /// <summary>
    /// Buffer for 2D raycast results; it stays null until code assigns it.
    /// </summary>
    private RaycastHit2D[] hits;

    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    private const int VISINA_KAMERE = 1152;

    private bool cheat;

    /// <summary>
    /// Total number of levels.
    /// </summary>
    private const int UKUPAN_BROJ_NIVOA = 120;

    /// <summary>
    /// 60 = 45 + 15, so the two per-picture counts below must keep summing to this total.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA = 60;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;

    /// <summary>
    /// 12 = 10 + 2, the same split between the main picture and the second picture applied to the
    /// items that are sought.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    public bool skrivenaPozadinaAktivna;

    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;

    // OBJEKAT: POZADINA
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// Runtime centre of the background, which may differ from the fixed 0,0 above; the …Uvecan
    /// pair further down holds the zoomed counterpart.
    /// </summary>
    private float pozadinaCentarXOsa;
    private float pozadinaCentarYOsa;

    // OBJEKAT: PODLOGA_ZA_HINT
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    /// <summary>
    /// The hint and its pad share the point (-927, -512), so the hint sits centred on its pad.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

    // OBJEKAT: PODLOGA_ZA_PREDMETE
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    /// <summary>
    /// The item-name pad is centred horizontally at x 0, 32 units above the hint pad's y of -512.
    /// </summary>
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

    // OBJEKAT: HINT
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;

    // OBJEKAT: BACK_TO_MAIN_MENU
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    /// <summary>
    /// The back button and the zoom button below share x 928 and sit 64 units apart vertically
    /// (-544 and -480).
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    // OBJEKAT: ZOOM_IN i ZOOM_IN_SKRIVENA_LOKACIJA
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;

    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;

    /// <summary>
    /// Named like constants but declared as ordinary fields, so they get their values at run time
    /// and read 0 until set.
    /// </summary>
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

    /// <summary>
    /// Zoomed counterpart of the port position above.
    /// </summary>
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

    private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    private float aktuelnaPozicijaYPortaDoSkrivenePozadine;

    private float aktuelnaPozicijaXSkrivenePozadine;
    private float aktuelnaPozicijaYSkrivenePozadine;

    private float pocetnaPozicijaXSkrivenePozadine;
    private float pocetnaPozicijaYSkrivenePozadine;

    /// <summary>
    /// Ordinary field despite the constant-style name; it is 0 until assigned.
    /// </summary>
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

    // ANIMACIJA U TOKU: SKRIVENA POZADINA
    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;

    /// <summary>
    /// With a 1.5 s life and a minimum 0.05 s between stars, at most 1.5 / 0.05 = 30 stars exist at
    /// once, which equals this cap.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    /// <summary>
    /// Fading starts 1 s into the 1.5 s life, leaving the last 0.5 s for the fade.
    /// </summary>
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;
    /// <summary>
    /// The wait before the next star lies between these two bounds; vremeCekanjaDoNaredneZvezdice
    /// holds the chosen value.
    /// </summary>
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;

    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;

    /// <summary>
    /// These bounds are stated as minimum 3 and maximum 2.
    /// </summary>
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;
    /// <summary>
    /// Stars start no more than 5 units from the pointer.
    /// </summary>
    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;

    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;

    /// <summary>
    /// Time since the last star was dropped; it is meant to be compared with
    /// vremeCekanjaDoNaredneZvezdice.
    /// </summary>
    private float protekloVremeOdPrethodneIspusteneZvezdice;
    private float vremeCekanjaDoNaredneZvezdice;

    private int currentPlayerBrojPoena;
    /// <summary>
    /// Remaining time kept twice: this int holds whole units, while the float below can also hold
    /// fractions between frames.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    /// <summary>
    /// Stored as an int whose values match the TimedRelaxedMode enum: 0 for Timed, 1 for Relaxed.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;

    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    /// <summary>
    /// 370 / 18 ≈ 20.5, so about 20 letters of average width fit in the space for an item name.
    /// </summary>
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
    private const float PROSECNA_SIRINA_SLOVA = 18;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;

    /// <summary>
    /// If each of the 12 sought names is delayed by KASNJENJE_ISPISA_SLEDECEG_PREDMETA, the last
    /// one starts 11 × 0.05 = 0.55 s after the first and is fully shown at 0.55 + 1.2 = 1.75 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    private float timeOfAnimationFadeIn;
    private float timeOfAnimationFadeInSkrivenaPozadina;

    // SCORE i TIME
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    // OBJEKAT: SCORE
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;

    // OBJEKAT: TIME
    private const int TIME_KOORDINATA_X = 697;
    /// <summary>
    /// Score and time mirror each other at x ±697 on the same row; 544 is 32 below 576, half of
    /// VISINA_EKRANA.
    /// </summary>
    private const int TIME_KOORDINATA_Y = 544;

    private const float BRZINA_POMERANJA_POENA = 1200f;

    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

    /// <summary>
    /// Upper bound on stars spawned for one point.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    public bool animiranjePoena;
    public bool animiranjeScore;

    // ANIMIRANJE ZVEZDICA POEN
    public bool animiranjeZvezdicaPoen;
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;

    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;

    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;

    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;

    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;

    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

    private float timeOfAnimationScore;

    // HINT
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// Unity ColorBlock: the normal, highlighted, pressed and disabled colours of a UI Selectable.
    /// </summary>
    public ColorBlock theColor;

    public GameObject[] mustraHint;
    /// <summary>
    /// Single clone made from one of the mustraHint prefabs.
    /// </summary>
    private GameObject hintHint;

    /// <summary>
    /// With 8 stars each delayed by 0.12 s, the last starts 7 × 0.12 = 0.84 s after the first; the
    /// circle radius of 50 gives a 100-unit diameter.
    /// </summary>
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;

    private const float KASNJENJE_ZVEZDICE = 0.12f;

    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

    /// <summary>
    /// Index of the item the hint points to; 0 is the first item.
    /// </summary>
    public int redniBrojPredmetaNaKojiPokazujeHint;
    public float trenutnoVremePunjenjaHint;

    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;
    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;
    private float timeOfAnimationHintTotal;
    public bool hintUToku;

    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    /// <summary>
    /// At 0.38 s per star turn, the 5 s second phase holds about 5 / 0.38 ≈ 13 turns.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    /// <summary>
    /// The three hint phases last 2, 5 and 7 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;

    // LEPTIR

    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;

    /// <summary>
    /// The butterfly strays at most 80 units up or down while flying.
    /// </summary>
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;

    /// <summary>
    /// The butterfly changes direction every 0.2 to 0.3 s.
    /// </summary>
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    /// <summary>
    /// A new flight is due 20 to 22 s after the previous one; if counted from its start, the 15 s
    /// flight leaves a pause of at least 5 s.
    /// </summary>
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;

    /// <summary>
    /// ±1300 lies outside ±1024 (half of SIRINA_EKRANA), so each flight starts and ends off-screen;
    /// the blue butterfly below flies the opposite way.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;

    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;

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
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    /// <summary>
    /// Current scale; SCALE_NORMAL_LEPTIR (0.7) is the resting value.
    /// </summary>
    private float scaleLeptir;

    public bool animiranjeNadjenogPredmeta;

    // ZOOM IN

    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    /// <summary>
    /// Zoom factor ranges from 1 (normal) to 2 (double size).
    /// </summary>
    private const float MIN_ZUMIRANJE = 1f;
    private const float MAX_ZUMIRANJE = 2f;
    /// <summary>
    /// The hint-chase margin is 150 units from each edge, and a single chase moves at most 1000
    /// units.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000f;

    private float timeOfAnimationZoomIn;

    public bool zumiranjeUkljuceno;
    public bool zumiranjeUkljucenoSkrivenaLokacija;
    public bool zumiranjeUkljucenoSkriveneLokacije;
    /// <summary>
    /// Named bools so calls that pass true or false read as a switch on or off.
    /// </summary>
    private const bool AKTIVIRAJ_ZUMIRANJE_OBJEKATA = true;
    private const bool ISKLJUCI_ZUMIRANJE_OBJEKATA = false;
    private const bool AKTIVIRANJE_TRUE = true;
    private const bool AKTIVIRANJE_FALSE = false;
    /// <summary>
    /// 512 and 384 are half of the hidden background's 1024 by 768, not half of the 2048 by 1152
    /// screen.
    /// </summary>
    private const float POLOVINA_SIRINE_APLIKACIJE = 512f;
    private const float POLOVINA_VISINE_APLIKACIJE = 384f;
    private enum TimedRelaxedMode { Timed = 0, Relaxed = 1 }

    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;

    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan;

    private float mousePosX;
    private float mousePosY;

    private float oldMousePosX;
    private float oldMousePosY;

    private float deltaMousePosX;
    private float deltaMousePosY;

    /// <summary>
    /// Largest distance along each axis from the screen centre to the object the hint points at.
    /// </summary>
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    // LEAVE CURRENT LEVEL

    // OBJEKAT: LEAVE_CURRENT_LEVEL_POZADINA
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;

    // OBJEKAT: LEAVE_CURRENT_LEVEL_YES
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    /// <summary>
    /// Yes at x -135 and No at x 135 mirror each other about x 0 on the same row at -160.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;

    // OBJEKAT: LEAVE_CURRENT_LEVEL_NO
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;

    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    /// <summary>
    /// Title at 150, then rows at 30 and -30, spaced 60 apart above the buttons at -160.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;

    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;

    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel;

    // TIMES UP

    // OBJEKAT: TIMES_UP_POZADINA
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;

    // OBJEKAT: TIMES_UP_TRY_AGAIN
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
    /// <summary>
    /// The Try Again button at -190 sits below the text stack: title 200, then rows at 120, 60, -20
    /// and -80.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;

    // NASLOVI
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

    /// <summary>
    /// All pop-up panels use the same 0.25 s open animation as the fade-in constants above.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    private float timeOfAnimationTimesUp;

    // LEVEL_FINISHED

    // OBJEKAT: LEVEL_FINISHED_POZADINA
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;

    // OBJEKAT: LEVEL_FINISHED_CONTINUE
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    // NASLOVI
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    /// <summary>
    /// The first row at x -160 shares y 115 with the level-completed text at x 130 further down.
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished;

    // WATCH_OUT

    // OBJEKAT: WATCH_OUT_POZADINA
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;

    // OBJEKAT: WATCH_OUT_OK
    private const float WATCH_OUT_OK_KOORDINATA_X = 687f;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140f;

    // OBJEKAT: WATCH_OUT_STRELICA
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
    /// <summary>
    /// The arrow shares x 697 with the time display and sits 124 units below it (544 − 420); the
    /// panel and button are 10 units further left, at 687.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
    private const float WATCH_OUT_BRZINA_STRELICE = 10f;
    /// <summary>
    /// The arrow moves with speed 10 and swings up to 20 units.
    /// </summary>
    private const float AMPLITUDA_STRELICE = 20f;

    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;

    private float timeOfAnimationStrelica;

    // TEKST
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687f;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240f;

    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687f;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160f;

    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687f;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100f;

    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687f;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40f;

    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687f;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    private float timeOfAnimationWatchOut;

    /// <summary>
    /// True while the watch-out panel is active.
    /// </summary>
    public bool watchOutJeAktiviran;

    // RELAXED_MODE

    // OBJEKAT: RELAXED_MODE_POZADINA
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    /// <summary>
    /// The relaxed-mode panel is centred 100 units left of the time display (597 vs 697).
    /// </summary>
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;

    // OBJEKAT: RELAXED_MODE_OK
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;

    // OBJEKAT: RELAXED_MODE_TOGLE
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
    /// <summary>
    /// The toggle sits 110 units left of the panel centre (487 vs 597).
    /// </summary>
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

    // TEXT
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
    /// <summary>
    /// The fifth row is the only one shifted, 60 units right of the other rows (657 vs 597).
    /// </summary>
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    private float timeOfAnimationRelaxedMode;

    // Level Timed i Relaxed mode
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    // OBJEKAT: ZVEZDICA1_LEVEL_COMPLETED
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
    /// <summary>
    /// The three big stars form an arc: the outer ones at x ±170 and 40 units lower than the middle
    /// star at 0,0.
    /// </summary>
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

    // OBJEKAT: ZVEZDICA2_LEVEL_COMPLETED
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;

    // OBJEKAT: ZVEZDICA3_LEVEL_COMPLETED
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

    /// <summary>
    /// The outer stars tilt by mirrored angles of +20 and -20 degrees.
    /// </summary>
    private const float ROTACIJA_ZVEZDICA1 = 20f;
    private const float ROTACIJA_ZVEZDICA3 = -20f;

    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;

    /// <summary>
    /// Ghost copies, kept beside the three real big stars above.
    /// </summary>
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    // TEXT
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;

    // ANIMACIJA ZVEZDICE SA BROJEM SCORE I TIME
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;

    /// <summary>
    /// With 1.5 s per star and 0.1 s between stars, about 1.5 / 0.1 = 15 stars are in flight at
    /// once.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;

    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// Flags for which of the three big stars has already been placed.
    /// </summary>
    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;

    /// <summary>
    /// Each big star grows to 1.1 times its size and dips no lower than 0.5 alpha over its 0.5 s
    /// animation.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private bool animiranjeZvezdice1UToku;
    private bool animiranjeZvezdice2UToku;
    private bool animiranjeZvezdice3UToku;

    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    // LEVEL COMPLETED

    private int brojPoenaIgracaLevelCompleted;

    /// <summary>
    /// Points from the level split by mode; the Timed and Relaxed values are kept separately.
    /// </summary>
    private int brojPoenaIgracaLevelCompletedIzTimedMode;

    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;

    private int ukupanPrebaceniBrojPoena;

    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;

    /// <summary>
    /// Elapsed time builds up in ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena; if each transfer
    /// step waits for 0.01 s, there are at most about 100 steps a second.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

    private int indexPoslednjeIspusteneZvezdiceScore;

    private int indexPoslednjeIspusteneZvezdiceTime;

    private bool animiranjeUTokuIzScore;

    private bool animiranjeUTokuIzTime;

    private bool cekamoPrikazPoena;
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;

    /// <summary>
    /// Matches SCORE_KOORDINATA_X/Y, so score stars start on the score display.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;

    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;

    /// <summary>
    /// The time display may spawn up to 1000 stars, against 300 for the score.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;

    /// <summary>
    /// Matches TIME_KOORDINATA_X/Y, so time stars start on the time display.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697f;

    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;

    /// <summary>
    /// Cap for the frame counter indexZaCekanje; at 60 frames a second, 20000 frames is about 333
    /// s.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;

    private int indexZaCekanje;

    /// <summary>
    /// Where the last click on empty space landed, kept separately for the main view and for the
    /// hidden background.
    /// </summary>
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// Starting size and alpha are both 0, so the click marker grows from nothing over 0.4 s.
    /// </summary>
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

    private float timeOfAnimationKlikUPrazno;
    private bool animacijaUTokuKlikUPrazno;

    // Mustre svih objekata

    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    /// <summary>
    /// Array prefabs such as this one hold more than one variant of the same element.
    /// </summary>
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

    // REFERENCE INSTANCIRANIH OBJEKATA IGRICE

    private GameObject pozadina;
    /// <summary>
    /// References to clones made from the prefabs above; each is null until its clone is created.
    /// </summary>
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;
    private GameObject zoomIn;
    private GameObject zoomInSkrivenaLokacija;
    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;

    private GameObject portDoSkrivenePozadine;
    /// <summary>
    /// Clone made from mustraKrugZaVaranje, kept beside the port to the hidden background.
    /// </summary>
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

    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;

    // OBJASNJENJE PRVOG NIVOA

    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The first-level explanation panel is centred at (0, 100), with its OK button 160 units lower
    /// at -60.
    /// </summary>
    private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 100;

    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -60;

    // OBJEKAT: OBJASNJENJE_PRVI_NIVO_STRELICA
    private const float OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_X = 0f;
    /// <summary>
    /// The arrow sits well below the OK button, at -270.
    /// </summary>
    private const float OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y = -270;
    /// <summary>
    /// Same arrow speed as WATCH_OUT_BRZINA_STRELICE.
    /// </summary>
    private const float OBJASNJENJE_PRVI_NIVO_BRZINA_STRELICE = 10;

    private float trenutnaPozicijaXObjasnjenjePrviNivoStrelica;
    private float trenutnaPozicijaYObjasnjenjePrviNivoStrelica;

    private float timeOfAnimationObjasnjenjePrviNivoStrelica;

    // TEXTOVI
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 0f;
    /// <summary>
    /// Title at 270, then rows at 180, 120 and 60, spaced 60 apart above the OK button at -60.
    /// </summary>
    private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 270;

    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 0f;
    private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 180;

    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 0;
    private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = 120;

    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = 0f;
    private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = 60;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;
    private float timeOfAnimationObjasnjenjePrviNivo;

    public GameObject mustraObjasnjenjePrviNivoPozadina;
    public GameObject[] mustraObjasnjenjePrviNivoOK;
    public GameObject mustraObjasnjenjePrviNivoStrelica;

    /// <summary>
    /// Clones of the three first-level explanation prefabs above; null until created.
    /// </summary>
    private GameObject objasnjenjePrviNivoPozadina;
    private GameObject objasnjenjePrviNivoOK;
    private GameObject objasnjenjePrviNivoStrelica;
}
