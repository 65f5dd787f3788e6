/*
 * Declares the shared state of the partial Level11 MonoBehaviour, which implements ILevelScript.
 * It holds layout coordinates and timing constants for the level's on-screen elements, and public
 * prefab references that the Unity inspector fills in. It also holds private GameObject slots for
 * the instances this level uses, and runtime fields for animations, hints, score, time and a
 * secondary background with its own camera and zoom state. The fields carry no initialization
 * order, so any value not given an initializer here starts at the C# default (0, false or null)
 * until assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11: MonoBehaviour, ILevelScript {
	/// <summary>
	/// Being static, this path is shared by every Level11 instance and is not serialized by Unity,
	/// so it keeps its value only while the program runs.
	/// </summary>
	public static string docpath;  // Ovo je putanja do DOKUMENTS foldera iPhone-a

	/// <summary>
	/// Public, so Unity serializes it and it can be assigned in the inspector; it stays null until
	/// assigned.
	/// </summary>
	public Camera kameraZaSkrivenuPozadinu;

	/// <summary>
	/// A 1024 by 768 area, which is smaller than the 2048 by 1152 screen constants declared below.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768.0f;
	public const float SIRINA_SKRIVENE_POZADINE = 1024.0f;

	/// <summary>
	/// Its x value of 10000 is far outside the ±1024 range implied by SIRINA_EKRANA, while y stays
	/// at 0.
	/// </summary>
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000.0f;
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0.0f;

	/// <summary>
	/// Unlike the const values above these are plain serialized fields, so their inspector value or
	/// runtime assignments can differ from the constants.
	/// </summary>
	public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
	public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;

	/// <summary>
	/// UI references assigned in the inspector; textScore and textTime are UnityEngine.UI Text
	/// components.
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
	/// Because it is serialized, its length comes from the inspector data, not from code.
	/// </summary>
	public Image[] images;

	/// <summary>
	/// Buffer for 2D physics raycast results; it is null until some code assigns an array.
	/// </summary>
	private RaycastHit2D[] hits;

	/// <summary>
	/// 4000 bytes, compared with GENERAL_GAME_DATA_SIZE of 37 declared further down.
	/// </summary>
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	/// <summary>
	/// Equal in value to VISINA_EKRANA (1152).
	/// </summary>
	private const int VISINA_KAMERE = 1152;

	/// <summary>
	/// Private and initialized to false, so the inspector cannot switch it on.
	/// </summary>
	private bool cheat = false;

	/// <summary>
	/// 120 levels; the per-level prefab arrays below are sized 120 + 1 = 121, so indices 0 through
	/// 120 are valid.
	/// </summary>
	private const int UKUPAN_BROJ_NIVOA = 120;

	/// <summary>
	/// The two scene counts add up to the total: 45 + 15 = 60.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;

	/// <summary>
	/// Likewise 10 + 2 = 12 for the searched-for items, a subset of the 60 items.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;

	/// <summary>
	/// Ten rows, and the row at index 0 is the title one per INDEX_NASLOVA_U_MENIJU.
	/// </summary>
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	private const int INDEX_NASLOVA_U_MENIJU = 0;
	/// <summary>
	/// A shared z of 1 for menu objects, with (0, 0) as the position used when a menu text is not
	/// shown.
	/// </summary>
	private const float POZICIJA_U_Z_OSI_ZA_SVE_OBJEKTE_U_MENIJU_NA_LEVELU = 1f;
	private const float POZICIJA_X_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN = 0f;
	private const float POZICIJA_Y_AKO_TEXT_OBJEKAT_U_MENIJU_ZA_LEVEL_NIJE_PRIKAZAN = 0f;

	/// <summary>
	/// Public strings edited in the inspector, used as localized text pieces.
	/// </summary>
	public string stringZaLokalizacijuHiljada;
	public string stringTimeDveTacke;
	public string stringRELAXED;

	/// <summary>
	/// Screen reference size 2048 x 1152; half-extents are 1024 and 576.
	/// </summary>
	public const float SIRINA_EKRANA = 2048.0f;
	public const float VISINA_EKRANA = 1152.0f;

	/// <summary>
	/// The background sits at (0, 0); the other layout coordinates are offsets in the same space.
	/// </summary>
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// The hint pad and the hint itself share the same coordinates (-927, -512).
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// The item name pad is centered on x at 0, at y = -480.
	/// </summary>
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	/// <summary>
	/// Hint coordinates are identical to PODLOGA_ZA_HINT, so changing one pair without the other
	/// separates hint from its pad.
	/// </summary>
	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// Back-to-menu and zoom-in share x = 928 and are 64 units apart vertically (-544 vs -480).
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// Score and time sit mirrored about x = 0 at (±697, 544), and the level-completed star start
	/// positions further down reuse these same pairs.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;

	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;

	/// <summary>
	/// Computed center values, zero until set at runtime.
	/// </summary>
	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;

	/// <summary>
	/// Same for the secondary background center.
	/// </summary>
	private float skrivenaPozadinaCentarXOsa;
	private float skrivenaPozadinaCentarYOsa;

	// Pozicija & velicina porta do skrivene pozadine
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
	/// <summary>
	/// Although written in upper case, these are mutable instance fields, not constants, and start
	/// at 0.
	/// </summary>
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

	/// <summary>
	/// The enlarged counterparts of the port coordinates, also runtime-set and zero by default.
	/// </summary>
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

	/// <summary>
	/// Current position of the port, which can differ from its base coordinates above.
	/// </summary>
	private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
	private float aktuelnaPozicijaYPortaDoSkrivenePozadine;

	private float aktuelnaPozicijaXSkrivenePozadine;
	private float aktuelnaPozicijaYSkrivenePozadine;

	private float pocetnaPozicijaXSkrivenePozadine;
	private float pocetnaPozicijaYSkrivenePozadine;

	/// <summary>
	/// Another upper-case but writable field with a default of 0.
	/// </summary>
	private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

	/// <summary>
	/// Public and serialized, so a value saved in the scene overrides this false initializer.
	/// </summary>
	public bool skrivenaPozadinaAktivna = false;

	/// <summary>
	/// Star effect limits: at most 30 stars, each with a 1.5 second lifetime.
	/// </summary>
	private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;

	private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;

	/// <summary>
	/// 1.5 seconds of total life, with 1.0 as the moment the fade-out value is tied to, which
	/// leaves 0.5 seconds for it.
	/// </summary>
	private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;

	private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f;

	/// <summary>
	/// Random wait range of 0.05 to 0.1 seconds, which at most gives 10 to 20 stars per second.
	/// </summary>
	private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
	private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;

	/// <summary>
	/// Scale range 0.35 to 0.55.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
	private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;

	private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
	private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;

	/// <summary>
	/// Initial max distance of 5 units from the pointer.
	/// </summary>
	private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;

	/// <summary>
	/// Flag shared with the star timing fields below; public so other components can read it.
	/// </summary>
	public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;

	/// <summary>
	/// Elapsed time since the last star and the wait target for the next one.
	/// </summary>
	private float protekloVremeOdPrethodneIspusteneZvezdice;
	private float vremeCekanjaDoNaredneZvezdice;

	private int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;  // Preostalo vreme ovog nivoa u sekundama 

	/// <summary>
	/// Float companion to the int seconds field above, so fractions of a second can be tracked
	/// between frames.
	/// </summary>
	private float currentPlayerFloatPreostaloVreme;  // Preostalo vreme do isteka levela 

	/// <summary>
	/// HideInInspector keeps this public field out of the inspector while Unity still serializes
	/// it.
	/// </summary>
	[HideInInspector]
	public int currentPlayerTimedRelaxedMode;  // Timed mode = 0 / Relaxed mode = 1 

	/// <summary>
	/// One of the four listed values, 0 through 3.
	/// </summary>
	private int currentPlayerOsvojenBrojZvezdica;  // 0, 1, 2, ili 3 

	private int brojZvezdica;


	/// <summary>
	/// With an average letter width of 18, the 370-unit name area fits about 20 letters (370 / 18 ≈
	/// 20.6).
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370.0f;
	private const float PROSECNA_SIRINA_SLOVA = 18.0f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

	/// <summary>
	/// Fade-in durations: 0.25 s for general and hidden-background fades, 1.2 s for item names,
	/// 0.05 s between consecutive names.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	/// <summary>
	/// Colour components are in the 0 to 1 range used by Unity Color, with 0 also used as the
	/// darkening value and the zero alpha.
	/// </summary>
	private const float ZATAMNI_RGB = 0f;
	private const float ALPHA_NULA = 0f;
	private const float MIN_RGB_VREDNOST = 0f;
	private const float MAX_RGB_VREDNOST = 1f;

	/// <summary>
	/// Same value as UKUPNO_VREME_ANIMIRANJA_FADE_IN; six constants in this file are defined from
	/// it, so changing it alters every one.
	/// </summary>
	private const float TOTAL_TIME_OF_ANIMATION = UKUPNO_VREME_ANIMIRANJA_FADE_IN;

	private float timeOfAnimationFadeIn;
	private float timeOfAnimationFadeInSkrivenaPozadina;

	/// <summary>
	/// Both score and time use font size 40.
	/// </summary>
	private const int SCORE_VELICINA_FONTA = 40;

	private const int TIME_VELICINA_FONTA = 40;

	/// <summary>
	/// Text offsets differ on x (190 for score, 110 for time) but share y = 53.
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;

	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;


	/// <summary>
	/// Speed of 1200 units per second-scale step, with the score animation lasting 0.5 s.
	/// </summary>
	private const float BRZINA_POMERANJA_POENA = 1200.0f;

	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	/// <summary>
	/// Up to 50 stars per point, starting at (0, 0) with scale between 0.3 and 0.6.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// These public flags are serialized, so scene data can override the false initializers.
	/// </summary>
	public bool animiranjePoena = false;  // Da li je score u pokretu 
	public bool animiranjeScore = false;
	public bool animiranjeZvezdicaPoen = false;

	/// <summary>
	/// Stars of a point animate for 2 s, with 0.03 s between neighbours and a 0.003 s floor.
	/// </summary>
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;

	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;

	/// <summary>
	/// Offsets of 20 units on each axis from the point.
	/// </summary>
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;

	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10.0f;

	private float timeOfAnimationScore;



	/// <summary>
	/// Hint UI references set in the inspector.
	/// </summary>
	public GameObject slikaZaHint;

	public Button buttonZaHint;

	/// <summary>
	/// A serialized UnityEngine.UI ColorBlock holding the button's state colours.
	/// </summary>
	public ColorBlock theColor;

	/// <summary>
	/// Three hint prefabs, matching the three hint durations below; the inspector size takes
	/// precedence over this initializer.
	/// </summary>
	public GameObject[] mustraHint = new GameObject[3];

	private GameObject hintHint;

	/// <summary>
	/// Eight stars on a radius of 50 units.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;

	/// <summary>
	/// 0.12 s delay between stars.
	/// </summary>
	private const float KASNJENJE_ZVEZDICE = 0.12f;

	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;

	/// <summary>
	/// Public so other components can read which item the hint refers to.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint;  // Koji predmet se trenutno trazi 

	/// <summary>
	/// Public float tracking the hint refill value.
	/// </summary>
	public float trenutnoVremePunjenjaHint;  // Posle svakog hinta, puni se 

	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;

	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;

	private float timeOfAnimationHintTotal;

	public bool hintUToku = false;

	/// <summary>
	/// Three hint durations: 2 s, 5 s and 7 s, with 0.38 s for one star turn in the second.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;

	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;

	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;


	// Leptir
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
	/// <summary>
	/// Flight height can change by up to 80 units.
	/// </summary>
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;

	/// <summary>
	/// Direction change interval lies between 0.2 and 0.3 s.
	/// </summary>
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

	/// <summary>
	/// Wait range 20 to 22 s, which is longer than the 15 s animation length.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.0f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.0f;

	/// <summary>
	/// The 1300 start and -1300 end exceed the half screen width of 1024.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.0f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.0f;

	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.0f;

	/// <summary>
	/// The blue variant runs the mirrored path, from -1300 to 1300.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.0f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.0f;

	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.0f;

	/// <summary>
	/// Runtime state of the current flight, all zero or false until set.
	/// </summary>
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
	/// Normal scale 0.7, with scaleLeptir holding the current value.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;

	/// <summary>
	/// Public flag for the found-item animation.
	/// </summary>
	public bool animiranjeNadjenogPredmeta = false;  // Da li je objekat koji je pronadjen u pokretu 
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;

	/// <summary>
	/// Zoom ranges from 1 to 2, animated over 0.5 s.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2.0f;

	/// <summary>
	/// 150-unit edge margins on both axes and a 1000-unit maximum shift.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150.0f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150.0f;
	private const float MAX_POMERAJ_JURENJA_HINTA = 1000.0f;

	private float timeOfAnimationZoomIn;
	/// <summary>
	/// Public serialized zoom flags; the three are separate booleans with no enforced link between
	/// them.
	/// </summary>
	public bool zumiranjeUkljuceno = false;  // Da li je in - uključeno zumiranje 
	public bool zumiranjeUkljucenoSkrivenaLokacija = false;
	public bool zumiranjeUkljucenoSkriveneLokacije = false;  // Koristi se samo kada se sluzimo porta do skrivene pozadine 

	/// <summary>
	/// Enlarged center values for both backgrounds, zero until computed.
	/// </summary>
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;

	private float skrivenaPozadinaCentarXOsaUvecan;
	private float skrivenaPozadinaCentarYOsaUvecan;

	/// <summary>
	/// Current and previous pointer positions plus their differences; keep them updated together,
	/// since the deltas are stored separately, not recomputed.
	/// </summary>
	private float mousePosX;
	private float mousePosY;

	private float oldMousePosX;
	private float oldMousePosY;

	private float deltaMousePosX;
	private float deltaMousePosY;

	/// <summary>
	/// Maximum distances on each axis from the screen center to the hinted object.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;


	// Leave current level
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
	/// <summary>
	/// The leave-level dialog is centered at (0, 0), with Yes and No mirrored at x = ±135, y =
	/// -160.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;

	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;

	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;

	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;

	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;

	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;

	/// <summary>
	/// Tied to UKUPNO_VREME_ANIMIRANJA_FADE_IN (0.25 s).
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = UKUPNO_VREME_ANIMIRANJA_FADE_IN;

	private float timeOfAnimationLeaveCurrentLevel;


	// Times up
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
	/// <summary>
	/// Time-up dialog rows sit at y = 200, 120, 60, -20 and -80, with the try-again control at
	/// -190.
	/// </summary>
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;

	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f;

	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200f;

	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120f;

	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60f;

	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20f;

	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0f;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80f;

	/// <summary>
	/// Also 0.25 s via UKUPNO_VREME_ANIMIRANJA_FADE_IN.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = UKUPNO_VREME_ANIMIRANJA_FADE_IN;

	private float timeOfAnimationTimesUp;


	// Level finished
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
	/// <summary>
	/// Level-finished dialog is centered, with continue at y = -190 like try-again.
	/// </summary>
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;

	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;

	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;

	/// <summary>
	/// The first row is shifted left to x = -160, unlike the centered title.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X  = -160f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

	/// <summary>
	/// Also 0.25 s via the fade-in constant.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = UKUPNO_VREME_ANIMIRANJA_FADE_IN;

	private float timeOfAnimationLevelFinished;


	// Watch out for them (arrows) 
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
	/// <summary>
	/// Watch-out panel is placed right of center at x = 687.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;

	private const float WATCH_OUT_OK_KOORDINATA_X = 687f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140f;

	// Ova u stvari stojii strelica koja trepce 
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
	/// <summary>
	/// The arrow's x of 697 equals TIME_KOORDINATA_X, putting it in the same column as the time
	/// display.
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
	/// <summary>
	/// Arrow motion speed 10 and amplitude 20 units.
	/// </summary>
	private const float WATCH_OUT_BRZINA_STRELICE = 10f;
	private const float AMPLITUDA_STRELICE = 20f;

	/// <summary>
	/// Current arrow position and its own animation timer.
	/// </summary>
	private float trenutnaPozicijaXWatchOutStrelica;
	private float trenutnaPozicijaYWatchOutStrelica;

	private float timeOfAnimationStrelica;


	/// <summary>
	/// Watch-out rows go 240, 160, 100, 40, -20: an 80-unit gap under the title, then steps of 60.
	/// </summary>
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

	/// <summary>
	/// Also 0.25 s via the fade-in constant.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = UKUPNO_VREME_ANIMIRANJA_FADE_IN;

	private float timeOfAnimationWatchOut;

	/// <summary>
	/// Public serialized flag.
	/// </summary>
	public bool watchOutJeAktiviran;  // Za animiranje bljeskanja na strelicu 



	// Relaxed mode
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
	/// <summary>
	/// Relaxed mode panel is at x = 597, with the toggle moved 110 units left to 487.
	/// </summary>
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;

	private const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210f;

	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120f;

	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290f;

	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200f;

	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140f;

	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60f;

	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0f;

	/// <summary>
	/// The fifth row sits 60 units right of the others, at x = 657.
	/// </summary>
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 597f + 60f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80f;

	/// <summary>
	/// Also 0.25 s via the fade-in constant.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = UKUPNO_VREME_ANIMIRANJA_FADE_IN;
	private float timeOfAnimationRelaxedMode;
	/// <summary>
	/// Two-state index codes: 0 for default or off, 1 for custom or on.
	/// </summary>
	private const int MUSTRA_OK_POZICIJA_PO_DEFAULTU = 0;
	private const int MUSTRA_OK_POZICIJA_CUSTOM = 1;
	private const int MUSTRA_TOGGLE_POZICIJA_OFF = 0;
	private const int MUSTRA_TOGGLE_POZICIJA_ON = 1;
	private const int KOD_ZA_RELAXED_OK_DUGME = 1;
	private const int OFF = 0;
	private const int ON = 1;
	/// <summary>
	/// 37 values, against the 4000-byte progress constant above.
	/// </summary>
	private const int GENERAL_GAME_DATA_SIZE = 37;


	// Level completed (3 zvezdice)
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
	/// <summary>
	/// Stars 1 and 3 mirror each other at x = ±170, y = -40, with star 2 at (0, 0) above them.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;

	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 0f + 170f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;

	/// <summary>
	/// Star 3 rotation is defined as the negation of star 1, so it is -20.
	/// </summary>
	private const float ROTACIJA_ZVEZDICA1 = 20f;
	private const float ROTACIJA_ZVEZDICA3 = -ROTACIJA_ZVEZDICA1;

	/// <summary>
	/// Level-completed text at (130, 115), level with the first row at y = 115.
	/// </summary>
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;

	/// <summary>
	/// Score/time stars keep at least 0.5 alpha, with a 500-unit path amplitude and 1.5 s per star.
	/// </summary>
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;

	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;

	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

	/// <summary>
	/// Three rate values: 15, 4000 and 400 per second, each a separate constant.
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;

	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	/// <summary>
	/// 1.1 enlargement, 0.5 minimum alpha and 0.5 s duration for the big stars.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

	/// <summary>
	/// Each of the three big stars has its own placed flag, running flag and timer.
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
	/// Split into timed and relaxed mode parts by the two fields that follow.
	/// </summary>
	private int brojPoenaIgracaLevelCompleted;  // Vrednost koja se preko zvezdica prebacuje iz score & time counter-a 

	private int brojPoenaIgracaLevelCompletedIzTimedMode;
	private int brojPoenaIgracaLevelCompletedIzRelaxedMode;

	private int ukupanPrebaceniBrojPoena;

	/// <summary>
	/// Display counters and transfer totals kept in separate fields for score and time.
	/// </summary>
	private int brojPoenaKojiSePrikazujuUScore;  // koliko je poena skinuto u toku animacije iz score-a 
	private int vremeKojeSePrikazujeUTime;  // koliko je skinuto sekundi u toku animacije "time-a" 

	private int brojPoenaIgracaIzScore;  // Koliko je ukupno poena prebaceno iz score-a 
	private int brojPoenaIgracaIzTime;  // Koliko je ukupno poena prebaceno iz "time-a" 

	/// <summary>
	/// A 0.01 s minimum between transfer steps, with the accumulated time kept in the next field.
	/// </summary>
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

	/// <summary>
	/// Index of the last star released from each source.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceScore;
	private int indexPoslednjeIspusteneZvezdiceTime;

	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;

	/// <summary>
	/// Private flag with no initializer, so false by default.
	/// </summary>
	private bool cekamoPrikazPoena;

	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

	/// <summary>
	/// Up to 300 stars from score, starting at the score coordinates (-697, 544).
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;

	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

	/// <summary>
	/// Up to 1000 stars from time, starting at the time coordinates (697, 544).
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;

	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = +697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

	/// <summary>
	/// A 20000 ceiling paired with indexZaCekanje.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
	private int indexZaCekanje;


	/// <summary>
	/// The empty-click effect lasts 0.4 s, starting from size 0 and alpha 0 at z = 0.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;

	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
	private const float POZICIJA_Z_KOORDINATA_ZA_KLIK_U_SVE_OBJEKTE = 0f;

	/// <summary>
	/// Separate empty-click positions for the main view and the secondary location.
	/// </summary>
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;

	private float klikUPraznoSkriveneLokacijeKoordinataX;
	private float klikUPraznoSkriveneLokacijeKoordinataY;

	private float timeOfAnimationKlikUPrazno;
	/// <summary>
	/// Private flag, false by default.
	/// </summary>
	private bool animacijaUTokuKlikUPrazno;  // Animira se samo jednom, prilikom klika u prazno 


	// Ovde kreiramo svaki od potrebnih GameObject-a 
	public GameObject mustraPozadina;
	/// <summary>
	/// Prefab references assigned in the inspector; these are templates, not the instances below.
	/// </summary>
	public GameObject mustraPodlogaZaHint;
	public GameObject mustraPodlogaZaImenaPredmeta;
	/// <summary>
	/// Per-level prefab arrays of 121 slots; the serialized inspector array replaces this
	/// initializer when present.
	/// </summary>
	public GameObject[] mustraPortDoSkrivenePozadine = new GameObject[120+1];
	public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;
	public GameObject mustraSkrivenaPozadina;
	public GameObject mustraOkvirSkrivenePozadine;
	public GameObject[] mustraZoomIn = new GameObject[120+1];
	public GameObject[] mustraBackToMainMenu = new GameObject[120+1];
	/// <summary>
	/// 61 slots, one more than UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public GameObject[] mustraPredmeti = new GameObject[UKUPAN_BROJ_PREDMETA + 1];
	public GameObject mustraZvezdicaZaHint;

	public GameObject mustraScore;
	public GameObject mustraTime;

	public GameObject mustraKrugZaVaranje;

	/// <summary>
	/// Also 61 slots.
	/// </summary>
	public GameObject[] mustraPrikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA + 1];
	public GameObject mustraZvezdicaPoen;

	public GameObject mustraZanimacijaLeptir;
	public GameObject mustraZanimacijaLeptirBlue;

	public GameObject mustraLeaveCurrentLevelPozadina;
	/// <summary>
	/// Yes and No each have their own 121-slot array.
	/// </summary>
	public GameObject[] mustraLeaveCurrentLevelYes = new GameObject[120+1];
	public GameObject[] mustraLeaveCurrentLevelNo = new GameObject[120+1];

	public GameObject mustraTimesUpPozadina;
	public GameObject[] mustraTimesUpTryAgain = new GameObject[120+1];

	public GameObject mustraLevelFinishedPozadina;
	public GameObject[] mustraLevelFinishedContinue = new GameObject[120+1];

	public GameObject mustraWatchOutPozadina;
	public GameObject[] mustraWatchOutOK = new GameObject[120+1];
	public GameObject mustraWatchOutStrelica;

	public GameObject mustraRelaxedModePozadina;
	public GameObject[] mustraRelaxedModeOK = new GameObject[120+1];
	public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija = new GameObject[120+1];

	public GameObject mustraZvezdicaVelika;
	/// <summary>
	/// Solid and ghost variants of the big star prefab.
	/// </summary>
	public GameObject mustraZvezdicaVelikaGhost;
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;

	public GameObject mustraKlikUPrazno;


	// Ovde kreiramo gameObject-a potrebne za ovaj nivo
	private GameObject pozadina;
	/// <summary>
	/// Private instance slots, null until created at runtime.
	/// </summary>
	private GameObject podlogaZaHint;
	private GameObject podlogaZaImenaPredmeta;
	private GameObject zoomIn;
	private GameObject zoomInSkrivenaLokacija;
	private GameObject backToMainMenu;
	private GameObject score;
	private GameObject time;

	/// <summary>
	/// Port instance and its helper circle.
	/// </summary>
	private GameObject portDoSkrivenePozadine;
	private GameObject krugZaVaranjePortaSkrivenePozadine;

	private GameObject skrivenaPozadina;
	private GameObject okvirSkrivenePozadine;

	private GameObject zanimacijaLeptir;
	private GameObject zanimacijaLeptirBlue;

	private GameObject leaveCurrentLevelPozadina;
	/// <summary>
	/// Several dialogs keep a second instance for the secondary location.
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
	/// <summary>
	/// Only the secondary-location toggle instance is declared for relaxed mode.
	/// </summary>
	private GameObject relaxedModeToggleSkrivenaLokacija;
	/// <summary>
	/// Public UI references for the timed/relaxed mode panel, set in the inspector.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	/// <summary>
	/// Three big stars, each with a matching ghost below.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;

	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;

	/// <summary>
	/// Two empty-click instances, one per location.
	/// </summary>
	private GameObject klikUPrazno;
	private GameObject klikUPraznoSkriveneLokacije;
	
}
