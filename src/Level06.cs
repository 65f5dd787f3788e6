/*
 * Holds the state of one Level06 MonoBehaviour, which also implements ILevelScript: layout
 * constants for a 2048 by 1152 design area, timing and scale constants for its many animations,
 * Inspector-assigned prefabs and UI references, and private slots for GameObjects. No methods are
 * declared here, so the file only defines what the level keeps between frames. Public fields are
 * serialized by Unity and set in the Inspector, while the private GameObject fields start as null.
 * Several HUD positions are derived at compile time from SIRINA_EKRANA and VISINA_EKRANA, so
 * changing those two values moves the top and bottom rows with them.
 */
using UnityEngine;
using UnityEngine.UI;



public partial class Level06 : MonoBehaviour, ILevelScript {

	/// <summary>
	/// Being static, this one string is shared by every Level06 instance rather than held per
	/// component.
	/// </summary>
	public static string docpath;

	/// <summary>
	/// Public, so Unity serializes it and it is assigned in the Inspector; left empty there, it is
	/// null.
	/// </summary>
	public Camera kameraZaSkrivenuPozadinu;

	/// <summary>
	/// Position constants below run from -1024 to 1024 in x and from -576 to 576 in y, which are
	/// half of these two values, so the origin sits at the centre of the design area.
	/// </summary>
	public const float SIRINA_EKRANA = 2048;
	public const float VISINA_EKRANA = 1152;
	/// <summary>
	/// 1024 by 768 is exactly half the design width and two thirds of its height.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768;
	public const float SIRINA_SKRIVENE_POZADINE = 1024;
	/// <summary>
	/// Together with the next constant this places the second camera at (10000, 0), far outside the
	/// ±1024 range used by the main layout constants.
	/// </summary>
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;

	/// <summary>
	/// Mutable public counterparts of the two camera constants above; they start at 0 until
	/// written.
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
	/// Declared without an initializer, so it is null until an array is assigned.
	/// </summary>
	RaycastHit2D[] hits;

	// Broj bajtova podataka o progresu igraca 
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	/// <summary>
	/// Private with no initializer, so it starts as false.
	/// </summary>
	private bool cheat;

	/// <summary>
	/// Same number as VISINA_EKRANA, but typed as int instead of float.
	/// </summary>
	private const int VISINA_KAMERE = 1152;

	private const int UKUPAN_BROJ_NIVOA = 120;
	/// <summary>
	/// 45 plus 15 equals 60, so the two split counts below must be changed together with this
	/// total.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
	/// <summary>
	/// 10 plus 2 equals 12, and each share stays within its picture's total: 10 of 45 and 2 of 15.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	public string stringZaLokalizacijuHiljada;
	public string stringTimeDveTacke;
	public string stringRELAXED;

	// Inicijalna pozicija pozadine
	private const int POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// Together with the x constant, the background starts at the origin (0, 0).
	/// </summary>
	private const int POZADINA_KOORDINATA_Y = 0;

	// Inicijalna pozicija podloge za hint
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = - 1024 + 97;
	/// <summary>
	/// VISINA_EKRANA / 2 is 576f, negated to -576f and cast to int, and adding 64 gives -512. The
	/// cast is allowed in a const because the float value is exact.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = (int) -(VISINA_EKRANA / 2) + 64;

	// Inicijalna pozicija podloge za predmete 
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	/// <summary>
	/// -576 plus 96 gives -480, and x 0 centres it horizontally.
	/// </summary>
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = (int) -(VISINA_EKRANA / 2) + 96;

	// Inicijalna pozicija dugmeta za HINT
	private const int HINT_KOORDINATA_X = - 1024 + 97;
	/// <summary>
	/// These equal the hint pad constants (-927, -512), so the button and its pad share one
	/// position.
	/// </summary>
	private const int HINT_KOORDINATA_Y = (int) -(VISINA_EKRANA / 2) + 64;

	// Inicijalna pozicija dugmeta za BACK TO MAIN MENU
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 1024 - 96;
	/// <summary>
	/// x is 1024 minus 96, which gives 928, and y is -576 plus 32, which gives -544.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = (int) -(VISINA_EKRANA / 2) + 32;

	// Inicijalna pozicija dugmeta za ZOOM IN
	private const int ZOOM_IN_KOORDINATA_X = 1024 - 96; 
	/// <summary>
	/// Same x of 928 as the back button, with y -576 plus 96, which gives -480: 64 above it and
	/// level with the item pad.
	/// </summary>
	private const int ZOOM_IN_KOORDINATA_Y = (int) -(VISINA_EKRANA / 2) + 96; 

	// Inicijalna pozicija ispisa SCORE 
	private const int SCORE_KOORDINATA_X = (int) -(SIRINA_EKRANA / 2) + 327;
	/// <summary>
	/// The cast binds to VISINA_EKRANA alone, so 1152 / 2 is integer division giving 576, and
	/// subtracting 32 gives 544. With x at -1024 plus 327, which gives -697, Score sits at (-697,
	/// 544).
	/// </summary>
	private const int SCORE_KOORDINATA_Y = (int) VISINA_EKRANA / 2 - 32; 

	// Inicijalna pozicija ispisa TIME 
	private const int TIME_KOORDINATA_X = (int) (SIRINA_EKRANA / 2) - 327;
	/// <summary>
	/// Mirror of Score: x is 1024 minus 327, which gives 697, so Time sits at (697, 544).
	/// </summary>
	private const int TIME_KOORDINATA_Y = (int) VISINA_EKRANA / 2 - 32; 

	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;
	private float skrivenaPozadinaCentarXOsa;
	private float skrivenaPozadinaCentarYOsa;
	/// <summary>
	/// Upper-case like constants, but these are ordinary private floats, so they can be written at
	/// runtime and start at 0.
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
	/// Also a mutable float despite its constant-style name.
	/// </summary>
	private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

	// Skrivena pozadina 
	public bool skrivenaPozadinaAktivna;
	private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30;
	private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
	/// <summary>
	/// 1.0 lies inside this 1.5 span, so 0.5 of it remains after
	/// VREME_KADA_POCINJE_GASENJE_ZVEZDICE.
	/// </summary>
	private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
	private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f;
	/// <summary>
	/// Lower bound of a 0.05 to 0.1 range; the next constant is the upper bound.
	/// </summary>
	private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
	private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
	/// <summary>
	/// Scale bounds run from 0.35 to 0.55.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
	private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
	private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 180 / 60; 
	private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 120 / 60;
	/// <summary>
	/// 300 / 60 is evaluated in int arithmetic before conversion to float and gives 5; it divides
	/// exactly, so nothing is lost.
	/// </summary>
	private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 300 / 60;

	// Da li je ukljucena za prikaz Skrivene Pozadine
	public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;

	private float protekloVremeOdPrethodneIspusteneZvezdice;
	private float vremeCekanjaDoNaredneZvezdice;

	private int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;
	/// <summary>
	/// Float companion to the public int remaining time, so fractional time can be kept separately
	/// from the whole number.
	/// </summary>
	private float currentPlayerFloatPreostaloVreme;
	// Da li je ukljucen relaxedMode
	public int currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica;
	private int brojZvezdica;

	/// <summary>
	/// 370 divided by the 18 below is about 20.6.
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
	private const float PROSECNA_SIRINA_SLOVA = 18f;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
	/// <summary>
	/// Most fade and menu durations in this class are 0.25; the item-name fade at 1.2 is the long
	/// exception.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private float timeOfAnimationFadeIn;
	private float timeOfAnimationFadeInSkrivenaPozadina;
	// Prikaz poena
	private const int SCORE_VELICINA_FONTA = 40;
	/// <summary>
	/// Score and Time use the same font size of 40.
	/// </summary>
	private const int TIME_VELICINA_FONTA = 40;
	/// <summary>
	/// The (int) casts on int literals change nothing. Score is offset by (190, 53) and Time by
	/// (110, 53), so only x differs.
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = (int) 190;
	private const int SCORE_TEXT_POMERAJ_Y = (int) 53; 
	private const int TIME_TEXT_POMERAJ_X = (int) 110;
	private const int TIME_TEXT_POMERAJ_Y = (int) 53; 
	private const float BRZINA_POMERANJA_POENA = 1200;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
	// Pada zvezdica poen
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	/// <summary>
	/// Scale bounds run from 0.3 to 0.6.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
	/// <summary>
	/// 0.03 here sits above the 0.003 minimum on the line before.
	/// </summary>
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;

	private float timeOfAnimationScore;

	// Hint
	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// ColorBlock is a Unity UI struct that holds the tint colours for a selectable's states, plus
	/// a multiplier and fade duration. As a value type, it is copied on assignment.
	/// </summary>
	public ColorBlock theColor;
	public GameObject[] mustraHint;
	private GameObject hintHint;

	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	/// <summary>
	/// Eight stars are paired with a radius of 50.
	/// </summary>
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;

	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;
	private float timeOfAnimationHintTotal;
	public bool hintUToku;
	/// <summary>
	/// The three hint durations rise as 2, 5 and 7 seconds.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;

	// Animacija Leptira 
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
	/// <summary>
	/// 80 is paired with the 0.2 to 0.3 range on the next two lines.
	/// </summary>
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	/// <summary>
	/// A range of 20 to 22, whose lower and upper bounds are on this line and the next.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.0f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.0f;
	/// <summary>
	/// 1300 is 276 beyond the half width of 1024, so both the start and end x lie outside the ±1024
	/// range. The end is -1300, a span of 2600.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f; 
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.0f; 
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f; 
	/// <summary>
	/// The blue variant mirrors the first: it starts at -1300 and ends at 1300.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f; 
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.0f; 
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
	/// <summary>
	/// Normal scale is 0.7; the separate float below holds the current value.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;


	// Animacija sija nadjenog objekta 
	public bool animiranjeNadjenogPredmeta;

	// Zoom In
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom is bounded between 1 and 2.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	/// <summary>
	/// Both axes use a margin of 150, with 1000 as the largest displacement on the third line.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_POMERAJ_JURENJA_HINTA = 1000;

	private float timeOfAnimationZoomIn;
	public bool zumiranjeUkljuceno;
	public bool zumiranjeUkljucenoSkrivenaLokacija;
	public bool zumiranjeUkljucenoSkriveneLokacije;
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
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

	// Leave Current Level
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0; 
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// Yes and No sit symmetrically at x -135 and 135 on the same y of -160.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135; 
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135; 
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0; 
	/// <summary>
	/// The title is at y 150, and the two rows at 30 and -30 are 60 apart.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0; 
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0; 
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30; 
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

	private float timeOfAnimationLeaveCurrentLevel;

	// Times Up
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0; 
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0; 
	/// <summary>
	/// Same y of -190 as the Level Finished continue button.
	/// </summary>
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0; 
	/// <summary>
	/// Row y values run 200, 120, 60, -20, -80, so the gaps alternate 80, 60, 80, 60.
	/// </summary>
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

	// Level Finished
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0; 
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0; 
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0; 
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160; 
	/// <summary>
	/// Same y of 115 as TEXT_LEVEL_COMPLETED, with x -160 against 130.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

	private float timeOfAnimationLevelFinished;

	// Watch Out
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	/// <summary>
	/// Everything in this menu uses x 687, except the arrow at 697, which is 10 to the right.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50 ;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	/// <summary>
	/// At y 420 the arrow is the highest item, above the title at 240.
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	private const float WATCH_OUT_BRZINA_STRELICE = 10;
	/// <summary>
	/// Amplitude 20 is paired with a speed of 10.
	/// </summary>
	private const float AMPLITUDA_STRELICE = 20;
	private float trenutnaPozicijaXWatchOutStrelica;
	private float trenutnaPozicijaYWatchOutStrelica;
	private float timeOfAnimationStrelica;
	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
	/// <summary>
	/// Rows fall 240, 160, 100, 40, -20: a gap of 80, then three gaps of 60.
	/// </summary>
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
	// Kada se pojavljuje strelica 
	public bool watchOutJeAktiviran;

	// Relaxed Mode 
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597; 
	/// <summary>
	/// This menu uses x 597, which is 90 left of the Watch Out x of 687.
	/// </summary>
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
	private const float RELAXED_MODE_OK_KOORDINATA_X = 597; 
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;

	/// <summary>
	/// 597 minus 110 gives 487 for the toggle; the fifth row uses 597 plus 60, which gives 657.
	/// </summary>
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 597 - 110; 
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597; 
	/// <summary>
	/// Row y values run 290, 200, 140, 60, 0, -80.
	/// </summary>
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597; 
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597; 
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597; 
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60; 
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597; 
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0; 
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 597 + 60; 
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80; 

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

	private float timeOfAnimationRelaxedMode;


	// Pozicije zvezdica u Level Cimpleted ekranu 
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	/// <summary>
	/// The three stars sit at (-170, -40), (0, 0) and (170, -40), mirrored about x 0 with the
	/// middle one raised 40.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	// Rotacija zvezdice 1 i zvezdice 3 
	private const float ROTACIJA_ZVEZDICA1 = 20;
	/// <summary>
	/// The outer stars tilt by opposite angles of 20 and -20, matching their mirrored positions.
	/// </summary>
	private const float ROTACIJA_ZVEZDICA3 = -20;

	// Koordinate teksta u Level Completed ekranu 
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

	/// <summary>
	/// The minimum alpha of 0.5 is paired with an amplitude of 500 and a per-star time of 1.5.
	/// </summary>
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;

	// Vreme izmegju puštanja svake sledece zvezdice 
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15; // score za preostalo vreme
	/// <summary>
	/// 4000 divided by the 400 on the next line is 10.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	/// <summary>
	/// The same 0.5 appears as this minimum alpha and as the animation time below.
	/// </summary>
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	// Da li je postavljena zvezdica 
	private bool postavljenaZvezdica1;
	/// <summary>
	/// These three flags, the three below and the three timers form parallel sets for stars 1 to 3
	/// and should be kept in step.
	/// </summary>
	private bool postavljenaZvezdica2;
	private bool postavljenaZvezdica3;
	// Da li je animiranje postavljene zvezdice u toku
	private bool animiranjeZvezdice1UToku;
	private bool animiranjeZvezdice2UToku;
	private bool animiranjeZvezdice3UToku;
	// Vreme animiranja postavljenih zvezdica ( rotiranja oko svoje ose) 
	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;

	private int brojPoenaIgracaLevelCompleted;
	private int brojPoenaIgracaLevelCompletedIzTimedMode; // Koliko igrac poena osvaja od preostalog vremena
	/// <summary>
	/// The two components above plus other points make up the level total; each is an int starting
	/// at 0.
	/// </summary>
	private int brojPoenaIgracaLevelCompletedIzRelaxedMode; // Koliko igrac poena osvaja za najbrze nadjene predmete, zbog resavanja u relaxed modu ( ako resava u relaxed modu, ne osvaja taj broj poena )

	private int ukupanPrebaceniBrojPoena ;
	private int brojPoenaKojiSePrikazujuUScore; // Koliko poena se trenutno prikazuje u Score gde se osvajaju poeni od preostalog vremena igraca 
	private int vremeKojeSePrikazujeUTime; // Koliko vremena se trenutno prikazuje u Time gde se osvajaju poeni od preostalog vremena igraca 
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;

	/// <summary>
	/// 0.01 seconds; the float below is its running counter.
	/// </summary>
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

	/// <summary>
	/// The explicit 0 equals the default for an int field.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceScore = 0;
	private int indexPoslednjeIspusteneZvezdiceTime = 0;

	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;

	/// <summary>
	/// Private bool, false until set.
	/// </summary>
	private bool cekamoPrikazPoena;

	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime; // distanca preostala da se pusti naredna zvezdica 

	/// <summary>
	/// A cap of 300 for the Score stars against 1000 for the Time stars.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	/// <summary>
	/// Copies Score's position (-697, 544), converted from int to float.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	/// <summary>
	/// Copies Time's position (697, 544), converted from int to float.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y;

	// Maksimalan broj kadrova koje cekamo da se tabla skida da bi uopšte počeo da pada score 
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000; 
	/// <summary>
	/// No initializer, so it starts at 0.
	/// </summary>
	private int indexZaCekanje ;

	// Animacija klik u prazno 
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	/// <summary>
	/// Size and alpha both start at 0.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0.0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0.0f;

	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	/// <summary>
	/// A second coordinate pair kept apart from the one above, so each position is stored
	/// independently.
	/// </summary>
	private float klikUPraznoSkriveneLokacijeKoordinataX;
	private float klikUPraznoSkriveneLokacijeKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno;

	/// <summary>
	/// Public prefab references serialized by Unity; each is null if not assigned in the Inspector.
	/// </summary>
	public GameObject mustraPozadina;
	public GameObject mustraPodlogaZaHint;
	public GameObject mustraPodlogaZaImenaPredmeta;
	/// <summary>
	/// An array of prefabs whose length is set in the Inspector, like the other array-typed
	/// template fields here.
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

	/// <summary>
	/// Private GameObject slots, not serialized by Unity, so each starts as null.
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
	/// Several fields come in pairs whose second name adds SkrivenaLokacija, giving a separate
	/// object per pair member.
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
	/// These three are public and so are assigned in the Inspector, unlike the private slots around
	/// them.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	/// <summary>
	/// One GameObject per star slot, matching the three star coordinate constants.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	/// <summary>
	/// A ghost object for each of the three stars above, one per slot.
	/// </summary>
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;
	private GameObject klikUPrazno;
	/// <summary>
	/// Matches the separate coordinate pair kept for the second click position.
	/// </summary>
	private GameObject klikUPraznoSkriveneLokacije;
}
