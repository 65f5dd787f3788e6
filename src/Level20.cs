/*
 * Holds the state of one level as a Unity component: Inspector-assigned scene objects and
 * templates, fixed layout coordinates, timing and scoring constants, and the flags, timers and
 * counters for the level's animations, hints, dialogs, hidden background and end-of-level tally.
 * Only fields and constants are declared. The non-const fields are the mutable state that
 * per-frame logic reads and writes, and the const values fix layout and timing at compile time.
 * Because the class derives from MonoBehaviour and implements ILevelScript, it lives on a
 * GameObject and can be handled through that interface. Any field without an initializer starts at
 * the C# default: 0, false or null.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level20 : MonoBehaviour, ILevelScript {

	/// <summary>
	/// Being static, one value is shared by every Level20 instance and is not reset when a new
	/// instance is created; it is null until something assigns it.
	/// </summary>
	public static string docpath;

	/// <summary>
	/// Public, so Unity serializes it and it can be wired in the Inspector; if left unassigned it
	/// is null.
	/// </summary>
	public Camera kameraZaSkrivenuPozadinu;

	/// <summary>
	/// 2048 by 1152 is a 16:9 area. If it is centered on the origin, its edges lie at ±1024
	/// horizontally and ±576 vertically, which is the frame many coordinates below fit inside.
	/// </summary>
	public const float SIRINA_EKRANA = 2048f;
	public const float VISINA_EKRANA = 1152f;

	/// <summary>
	/// 1024 by 768 is 4:3, so at equal scale the hidden background spans half the 2048 width and
	/// two thirds of the 1152 height.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768f;
	public const float SIRINA_SKRIVENE_POZADINE = 1024f;
	/// <summary>
	/// 10000 is almost ten times the 1024 half-width of the main area, so content around this X
	/// stays well clear of a main view centered near the origin.
	/// </summary>
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;  //daleko gde ne vidi
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0f;
	/// <summary>
	/// Mutable counterparts of the two constants above; they have no initializer, so they hold 0
	/// rather than 10000 until code assigns them.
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
	/// Private and const, so the value is fixed at compile time and other classes cannot read it.
	/// </summary>
	const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	/// <summary>
	/// Equals VISINA_EKRANA (1152); change the two together or they will disagree.
	/// </summary>
	const int VISINA_KAMERE = 1152;


	/// <summary>
	/// Private with a false initializer, so only code inside Level20 can turn it on.
	/// </summary>
	bool cheat = false;


	//neophodni int ukupanBrojNivoa it hintovi itd
	const int UKUPAN_BROJ_NIVOA = 120; // od nivoa 1 do nivoa 120
    const int UKUPAN_BROJ_PREDMETA = 60; // 60 = 45 + 15, to znaci od prvog predmeta u slici do onog u drugoj poziciji slike
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    /// <summary>
    /// The 12 searched items split 10 + 2, matching the two constants below: 10 of the 45
    /// main-picture items and 2 of the 15 second-picture items.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	// stringovi koji se koriste svuda
	public string stringZaLokalizacijuHiljada;
	/// <summary>
	/// Public strings start as null unless set in the Inspector or by code, so reading them before
	/// that yields null, not an empty string.
	/// </summary>
	public string stringTimeDveTacke;
	public string stringRELAXED;


	// finali za koordinate elemenata
	const int POZADINA_KOORDINATA_X = 0;
	const int POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// Identical to HINT_KOORDINATA (-927, -512), so the hint and its underlay sit at one spot;
	/// changing one pair without the other separates them.
	/// </summary>
	const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
	const int HINT_KOORDINATA_X = -927;
	const int HINT_KOORDINATA_Y = -512;
	/// <summary>
	/// Back-to-menu and zoom share X 928 and differ only in Y (-544 against -480), so they stack 64
	/// units apart.
	/// </summary>
	const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	const int ZOOM_IN_KOORDINATA_X = 928;
	const int ZOOM_IN_KOORDINATA_Y = -480;
	/// <summary>
	/// Score and time mirror each other at X -697 and 697 on the same Y 544.
	/// POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE and _IZ_TIME repeat these exact values, so moving one set
	/// without the other makes the stars start away from their counters.
	/// </summary>
	const int SCORE_KOORDINATA_X = -697;
	const int SCORE_KOORDINATA_Y = 544;
	const int TIME_KOORDINATA_X = 697;
	const int TIME_KOORDINATA_Y = 544;


	//ostalo
	float pozadinaCentarXOsa;
	float pozadinaCentarYOsa;
    float skrivenaPozadinaCentarXOsa;
    float skrivenaPozadinaCentarYOsa;

	// za skrivenu pozadinu
	float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
	float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
	float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
	float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

    float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    float aktuelnaPozicijaYPortaDoSkrivenePozadine;
    float aktuelnaPozicijaXSkrivenePozadine;
    float aktuelnaPozicijaYSkrivenePozadine;
    float pocetnaPozicijaXSkrivenePozadine;  // pocetna pozicija skrivene pozadine
    float pocetnaPozicijaYSkrivenePozadine;
    /// <summary>
    /// An instance field despite its constant-style name; it starts at 0 and can be reassigned,
    /// unlike a const.
    /// </summary>
    float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE = 0;

    /// <summary>
    /// Public, so other components can read or set it directly; it starts false.
    /// </summary>
    public bool skrivenaPozadinaAktivna = false;

    const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;  // maksimalna brzina udaljavanja zvezdice

    const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    /// <summary>
    /// If both values are measured from a star's start, the last 0.5 s of its 1.5 s life is the
    /// fade (1.5 - 1.0).
    /// </summary>
    const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f; // u sekundama kada pocinje proces gasenja zvezdice
    /// <summary>
    /// Waits of 0.05 to 0.1 s mean 10 to 20 new stars per second. At a 1.5 s lifetime that comes to
    /// about 15 to 30 alive at once, up to MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE.
    /// </summary>
    const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f; // limiti random generatora za vreme koliko se ceka na sledecu zvezdicu
    const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;  // min, max i random scale za svaku jednu zvezdicu iz skrivene pozadine da se udaljava
    const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;  // prema centru
    const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3.0f;
    const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2.0f;
    const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;

	//ostalo
	public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
	/// <summary>
	/// Both start at 0.
	/// </summary>
	float protekloVremeOdPrethodneIspusteneZvezdice = 0;
	float vremeCekanjaDoNaredneZvezdice = 0;

	int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;
	/// <summary>
	/// A float can build up fractions of a second that the int currentPlayerPreostaloVreme above
	/// cannot.
	/// </summary>
	float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode;
	int currentPlayerOsvojenBrojZvezdica;
	int brojZvezdica;


	// konstante predmeta
    const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f;
	const float PROSECNA_SIRINA_SLOVA = 18f;
	const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;


	// prelazi iz slike jedne u drugu
	const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	/// <summary>
	/// A compile-time alias of UKUPNO_VREME_ANIMIRANJA_FADE_IN, so it is 0.25 and follows any edit
	/// to that constant.
	/// </summary>
	const float TOTAL_TIME_OF_ANIMATION = UKUPNO_VREME_ANIMIRANJA_FADE_IN;
    float timeOfAnimationFadeIn;
    float timeOfAnimationFadeInSkrivenaPozadina;

	// sada score i time dodati
	const int SCORE_VELICINA_FONTA = 40;
	const int TIME_VELICINA_FONTA = 40;
	const int SCORE_TEXT_POMERAJ_X = 190;
	const int SCORE_TEXT_POMERAJ_Y = 53;
	const int TIME_TEXT_POMERAJ_X = 110;
	const int TIME_TEXT_POMERAJ_Y = 53;
    /// <summary>
    /// At 1200 units per second, the 0.5 s of UKUPNO_VREME_ANIMIRANJA_SCORE covers 600 units.
    /// </summary>
    const float BRZINA_POMERANJA_POENA = 1200f;
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    /// <summary>
    /// If all 50 stars are released 0.03 s apart, the last leaves 1.47 s after the first (49 ×
    /// 0.03), inside the 2 s of VREME_ANIMIRANJA_ZVEZDICA_POEN.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;     // pocetna
    const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0; 	// pocetna
    const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// Three public flags, all false at start; other components can read or change them.
	/// </summary>
	public bool animiranjePoena = false;
	public bool animiranjeScore = false;
	public bool animiranjeZvezdicaPoen = false;

    const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;// u sekundama
    const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f; // vreme izmedju 2 zvezdice
	const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

    float timeOfAnimationScore;

	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is Unity UI's struct holding the colors a Selectable uses for its normal,
	/// highlighted, pressed and disabled states. As a struct it is held by value, so editing a copy
	/// does not change this field.
	/// </summary>
	public ColorBlock theColor;
	/// <summary>
	/// Unity serializes public arrays, so their length and contents are whatever was set in the
	/// Inspector.
	/// </summary>
	public GameObject[] mustraHint;

	/// <summary>
	/// Private and null until code assigns it.
	/// </summary>
	GameObject hintHint;
	/// <summary>
	/// With a 0.12 s delay between stars, the eighth starts 0.84 s after the first (7 × 0.12).
	/// </summary>
	const int BROJ_ZVEZDICA_ZA_HINT = 8;
	const float KASNJENJE_ZVEZDICE = 0.12f;
	const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

	public float trenutnoVremePunjenjaHint;
	float pocetnaPozicijaXHint;
	float pocetnaPozicijaYHint;
	float krajnjaPozicijaXHint;
	float krajnjaPozicijaYHint;
	float timeOfAnimationHintTotal;

	public bool hintUToku = false;


    /// <summary>
    /// The three hint durations grow 2, 5 and 7 seconds.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;


	/// ***** 0-leptir *****

	const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
    /// <summary>
    /// Start 1300 and end -1300 give a 2600-unit horizontal run. The blue variant swaps the signs
    /// and crosses the other way. Both ends lie 276 units past the ±1024 half-width of the 2048
    /// screen.
    /// </summary>
    const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;  // za leptira
    const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f; // za leptira
    const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f; // za leptira
    /// <summary>
    /// A 20 to 22 second window.
    /// </summary>
    const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;
	bool zanimacijaUTokuLeptir = false;
    float protekloVremeOdPrethodneZanimacijeLeptir = 0;
	float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0;
    float protekloVremeNakonPromeneSmeraLeptira = 0;
	/// <summary>
	/// Like the other fields in this group without an initializer, it starts at 0.
	/// </summary>
	int redniBrojZanimacijeLeptir;
	float pocetnaPozicijaXZanimacijeLeptir;
	float pocetnaPozicijaYZanimacijeLeptir;
	float krajnjaPozicijaXZanimacijeLeptir;
	float krajnjaPozicijaYZanimacijeLeptir;
	float trenutnaPozicijaXZanimacijeLeptir;
	float trenutnaPozicijaYZanimacijeLeptir;
	float timeOfAnimationZanimacijeLeptir;
	/// <summary>
	/// Stored as a const, while scaleLeptir below is a field and can vary at runtime.
	/// </summary>
	const float SCALE_NORMAL_LEPTIR = 0.7f;
	float scaleLeptir;

	/// <summary>
	/// Public and false at start.
	/// </summary>
	public bool animiranjeNadjenogPredmeta = false;

	/// ***  ZOOM IN ****


    const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;

    /// <summary>
    /// A zoom range of 1 to 2; at factor 2 a 2048 by 1152 view would show 1024 by 576.
    /// </summary>
    const float MIN_ZUMIRANJE = 1f;
    const float MAX_ZUMIRANJE = 2f;   // max za igru zumiranje je 2 min je 1

    /// <summary>
    /// A 150-unit margin on each axis and a 1000-unit cap on the shift in X and Y.
    /// </summary>
    const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    const float MAX_POMERAJ_JURENJA_HINTA = 1000f; // ZA MAX X I Y

	float timeOfAnimationZoomIn;
    /// <summary>
    /// Three public zoom flags, all false at start.
    /// </summary>
    public bool zumiranjeUkljuceno = false;

    public bool zumiranjeUkljucenoSkrivenaLokacija = false;
    public bool zumiranjeUkljucenoSkriveneLokacije = false;

    float pozadinaCentarXOsaUvecan;
    float pozadinaCentarYOsaUvecan;
    float skrivenaPozadinaCentarXOsaUvecan;
    float skrivenaPozadinaCentarYOsaUvecan;

	/// <summary>
	/// All six mouse values start at 0.
	/// </summary>
	float mousePosX = 0;
	float mousePosY = 0;
	float oldMousePosX = 0;
	float oldMousePosY = 0;
	float deltaMousePosX = 0;
	float deltaMousePosY = 0;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    // za LeaveCurrentLevelMessage
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
    /// <summary>
    /// Yes and No sit at X -135 and 135, symmetric about 0 and 270 apart, on the same Y -160.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    float timeOfAnimationLeaveCurrentLevel;

    // za TimesUpMessage
    const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
    const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
    /// <summary>
    /// The title and rows run down from Y 200 through 120, 60, -20 and -80, all centered on X 0,
    /// with the button lowest at -190.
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

    // za LevelFinishedMessage
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
    /// <summary>
    /// The first row is offset to X -160, unlike the centered title and button.
    /// </summary>
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    float timeOfAnimationLevelFinished;

    // za WatchOutMessage

    const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
    const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;
    const float WATCH_OUT_OK_KOORDINATA_X = 687f;
    const float WATCH_OUT_OK_KOORDINATA_Y = -140f;
    const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
    const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
    const float WATCH_OUT_BRZINA_STRELICE = 10f;
    /// <summary>
    /// An amplitude of 20 means a swing of at most ±20 units around the arrow's base position.
    /// </summary>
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
    /// <summary>
    /// Public and false by default, like every bool without an initializer.
    /// </summary>
    public bool watchOutJeAktiviran;

    // za Relaxed Mode
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;
    const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;
    /// <summary>
    /// The toggle sits at X 487, 110 units left of the dialog center 597, and the fifth row at 657
    /// is 60 units right of it.
    /// </summary>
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

    // definisanje finalnih pozicija za zvezdice za Level Completed
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
    const float ROTACIJA_ZVEZDICA1 = 20f; // u poziciji koordinata -170, -40 rotacija 20 stepeni
    const float ROTACIJA_ZVEZDICA3 = (-20f); // u poziciji koordinata 170, -40 rotacija -20 stepeni
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f; // u sekundama
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;  // pretvaranje svakog time u score, svake sekunde 15 poena
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// Za Level Completed
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    /// <summary>
    /// Each star has its own placed flag, in-progress flag and timer, all false or 0 at start.
    /// </summary>
    bool postavljenaZvezdica1 = false;
    bool postavljenaZvezdica2 = false;
    bool postavljenaZvezdica3 = false;
    bool animiranjeZvezdice1UToku = false;
    bool animiranjeZvezdice2UToku = false;
    bool animiranjeZvezdice3UToku = false;
    float timeOfAnimationZvezdica1;
    float timeOfAnimationZvezdica2;
    float timeOfAnimationZvezdica3;


    /// <summary>
    /// Three separate point totals, all explicitly 0.
    /// </summary>
    int brojPoenaIgracaLevelCompleted = 0;
    int brojPoenaIgracaLevelCompletedIzTimedMode = 0;
    int brojPoenaIgracaLevelCompletedIzRelaxedMode = 0;

    int ukupanPrebaceniBrojPoena;
    int brojPoenaKojiSePrikazujuUScore;
    int vremeKojeSePrikazujeUTime;
    int brojPoenaIgracaIzScore;
    int brojPoenaIgracaIzTime;
    /// <summary>
    /// A minimum of 0.01 s between steps allows at most 100 transfer steps per second.
    /// </summary>
    const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

    int indexPoslednjeIspusteneZvezdiceScore;
    int indexPoslednjeIspusteneZvezdiceTime;
    bool animiranjeUTokuIzScore;
    bool animiranjeUTokuIzTime;

    bool cekamoPrikazPoena = false;

    float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;

    /// <summary>
    /// Caps of 300 for score stars and 1000 for time stars.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300; // za inicijalne vrednosti, ove vrednosti i nize samo za Score
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697; // pocetna
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;  // pocetna
    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000; // za inicijalne vrednosti, ove vrednosti i nize samo za Time
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697; // pocetna
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;  // pocetna

    /// <summary>
    /// At 60 frames per second, 20000 frames is about 333 seconds.
    /// </summary>
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    int indexZaCekanje;

    /// ***** za animaciju klika u prazno
    const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// Both start values are 0.
    /// </summary>
    const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
    float klikUPraznoKoordinataX;
    float klikUPraznoKoordinataY;
    float klikUPraznoSkriveneLokacijeKoordinataX;
    float klikUPraznoSkriveneLokacijeKoordinataY;
    float timeOfAnimationKlikUPrazno;
    /// <summary>
    /// False at start.
    /// </summary>
    bool animacijaUTokuKlikUPrazno;

    /// <summary>
    /// Public template references assigned in the Inspector; an unassigned one is null.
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
    /// Private references, null until code assigns them. Many come in pairs, one plain and one with
    /// the SkrivenaLokacija suffix. Each member of a pair is a separate reference that must be
    /// assigned and handled on its own.
    /// </summary>
    GameObject pozadina;
    GameObject podlogaZaHint;
    GameObject podlogaZaImenaPredmeta;
    GameObject zoomIn;
    GameObject zoomInSkrivenaLokacija;
    GameObject backToMainMenu;
    GameObject score;
    GameObject time;
    GameObject portDoSkrivenePozadine;  // GameObject Port koji vodi u skrivenu lokaciju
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
    /// <summary>
    /// Public, so these three can be wired in the Inspector; LevelTimedRelaxedModeScript is
    /// referenced by type.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;


    /// ***** za Level Completed press *****
    GameObject zvezdica1Velika;
    GameObject zvezdica2Velika;
    GameObject zvezdica3Velika;
    GameObject zvezdica1VelikaGhost;
    GameObject zvezdica2VelikaGhost;
    GameObject zvezdica3VelikaGhost;

    /// <summary>
    /// Two separate objects, matching the separate coordinate pairs klikUPraznoKoordinata and
    /// klikUPraznoSkriveneLokacijeKoordinata.
    /// </summary>
    GameObject klikUPrazno;
    GameObject klikUPraznoSkriveneLokacije;

    /// <summary>
    /// Written with the full UnityEngine.UI.Image name, although the using directive would also
    /// allow plain Image.
    /// </summary>
    public UnityEngine.UI.Image[] images;

    // za detekciju da igrac klikne u skrivenu pozadinu
    private RaycastHit2D[] hits;

}
