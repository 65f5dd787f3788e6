/*
 * Holds the declared state of Level18, a MonoBehaviour that also implements ILevelScript. It
 * declares compile-time layout constants for a 2048 by 1152 scene and a 1024 by 768 hidden
 * background, plus timing, count and scale constants for the star, hint, butterfly, zoom, score
 * and dialog animations. It also declares the mutable fields those features keep between frames.
 * Public fields are serialized by Unity, so the prefab templates (the mustra fields), UI Text and
 * Image references, the camera and the localized strings are supplied in the Inspector. The static
 * docpath is the one piece of state shared by every instance.
 */
using UnityEngine;
using UnityEngine.UI;



public partial class Level18 : MonoBehaviour, ILevelScript {

	/// <summary>
	/// Static and shared by every Level18 instance; each file read or write sets it to
	/// Application.persistentDataPath first.
	/// </summary>
	public static string docpath;

	/// <summary>
	/// Assigned in the Inspector. The related constants POZICIJA_X/Y_KAMERE_ZA_SKRIVENU_POZADINU
	/// name the point (10000, 0), far outside the -1024 to 1024 span that a 2048-wide area covers
	/// around the origin.
	/// </summary>
	public Camera kameraZaSkrivenuPozadinu;

	/// <summary>
	/// The two screen constants give a 16:9 ratio (2048 / 1152 = 1.777...). As public const values
	/// they are copied into any code that reads them at compile time, so a change here needs that
	/// code rebuilt.
	/// </summary>
	public const float SIRINA_EKRANA = 2048;
	public const float VISINA_EKRANA = 1152;
	/// <summary>
	/// The hidden background is half the screen width (2048 / 2 = 1024) and two thirds of its
	/// height (1152 * 2 / 3 = 768), which makes a 4:3 area.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768;  //NE MENJAJ OVE DIMENZIJE
	public const float SIRINA_SKRIVENE_POZADINE = 1024; //NE MENJAJ OVE DIMENZIJE
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;
	/// <summary>
	/// These are public and serialized, so a value saved in the Inspector replaces the default of 0
	/// when the component loads.
	/// </summary>
	public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
	public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;

	/// <summary>
	/// UI references that are null until set in the Inspector or assigned at run time.
	/// </summary>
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
	/// Has no initializer, so it is null until an array is assigned, and indexing it before then
	/// throws NullReferenceException.
	/// </summary>
	private RaycastHit2D[] hits;

	/// <summary>
	/// Fixed byte count for player-progress data. Spread evenly over the 120 levels of
	/// UKUPAN_BROJ_NIVOA, it leaves 4000 / 120 = 33 whole bytes per level.
	/// </summary>
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	/// <summary>
	/// An int holding the same 1152 as the float VISINA_EKRANA, so integer and float code see one
	/// height.
	/// </summary>
	private const int VISINA_KAMERE =  1152; //mora da bude kao i Screen.height i VISINA_EKRANA

	/// <summary>
	/// Private and not marked for serialization, so the Inspector cannot switch it on, and only
	/// code in the class can set it to true.
	/// </summary>
	private bool cheat = false; //PUSTI MI DA IGRAM SVAKI LEVEL POSLE PRVOG BEZ POTREBE DA PRELAZIM SVE NADJENE PREDMETE IZ PRETHODNIH NIVOA
	


	private const int UKUPAN_BROJ_NIVOA = 120; //30 nivoa iz prvog dela igre + 30 iz treceg dela igre + 60 iz cetvrtog dela igre
	private const int UKUPAN_BROJ_PREDMETA = 60; //trazi se jedan predmet u svakom nivou
	/// <summary>
	/// The per-image counts add up to the total: 45 + 15 = 60 = UKUPAN_BROJ_PREDMETA.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12; 
	/// <summary>
	/// Likewise 10 + 2 = 12 = UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, which is a fifth of the 60
	/// objects.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	

	/// <summary>
	/// Localized text pieces supplied through the Inspector; their contents are not set here.
	/// </summary>
	public string stringZaLokalizacijuHiljada;
	public string stringTimeDveTacke;
	public string stringRELAXED;


	//POZICIJE ILI USLOVI KOJI IMAJU UTICAJ NA PROMENU POZICIJE 


	//POZADINA
	private const int POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// The background sits at the origin, the centre of the 2048 by 1152 area, so it spans -1024 to
	/// 1024 horizontally and -576 to 576 vertically.
	/// </summary>
	private const int POZADINA_KOORDINATA_Y = 0;

	//PODLOGA ZA HINT
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	/// <summary>
	/// The same pair (-927, -512) as HINT_KOORDINATA_X/Y below: 97 units inside the left edge at
	/// -1024 and 64 above the bottom edge at -576.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	
	//PODLOGA ZA PREDMETE
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	/// <summary>
	/// Centred horizontally, 96 units above the bottom edge (-576 + 96 = -480).
	/// </summary>
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	//HINT U ODNOSU NA PODLOGU ZA HINT
	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	//dugme za povratak u glavni mmeni u odnosu na pozadinu
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	/// <summary>
	/// Shares x = 928 with the zoom button below but sits 64 lower (-544 against -480). The value
	/// 928 is 96 inside the right edge at 1024.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	
	//dugme za double zoom in - out u odnosu na pozadinu
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;


	//VREDNOSTI ZA SCORE IZ LEVELA
	private const int SCORE_KOORDINATA_X = -697;
	/// <summary>
	/// Score and time mirror each other about the vertical axis (-697 and 697) at the same height
	/// of 544, which is 32 below the top edge at 576.
	/// </summary>
	private const int SCORE_KOORDINATA_Y = 544;

	//VREDNOSTI ZA TIME IZ LEVELA
	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;




	private float pozadinaCentarXOsa; //odnosi se na pozadinu koja je trenutna za level ili uvecanje unutar jednog leverl
	private float pozadinaCentarYOsa;
	private float skrivenaPozadinaCentarXOsa;
	private float skrivenaPozadinaCentarYOsa;


	//VREDNOSTI ZA DVA DODATNA OKVIRA KADA SE POZADINA PORTALA ZA PRONALAZENJE SKRIVENIH MESTA UVECA

	//PORT DO SKRIVENE POZADINE
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X; 
	/// <summary>
	/// Named like constants but declared as mutable floats with no initializer, so they start at 0
	/// and get their values at run time.
	/// </summary>
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

	//PORT DO SKRIVENE POZADINE UVECAN
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

	//PODATCI SKRIVENE POZADINE
	private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
	private float aktuelnaPozicijaYPortaDoSkrivenePozadine;


	//POZICIJE KOJE SU PROMENLJIVE I KOJE MENJAJU VREDNOST KOORDINATA U ODNOSU NA TEKUCU POZICIJU
	private float aktuelnaPozicijaXSkrivenePozadine;
	private float aktuelnaPozicijaYSkrivenePozadine;


	/// <summary>
	/// Start positions default to 0. KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE is likewise a plain field
	/// despite its upper-case name.
	/// </summary>
	private float pocetnaPozicijaXSkrivenePozadine;
	private float pocetnaPozicijaYSkrivenePozadine;
	private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

	/// <summary>
	/// Public, so a saved Inspector value can start it as true despite the false initializer.
	/// </summary>
	public bool skrivenaPozadinaAktivna = false; //da li je prikazana skrivena pozadina








	
	private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30;


	private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
	/// <summary>
	/// If fading runs from VREME_KADA_POCINJE_GASENJE_ZVEZDICE to the end of
	/// TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE, the last 1.5 - 1 = 0.5 is the fade span.
	/// </summary>
	private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
	private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;
	/// <summary>
	/// If each star lives 1.5 and the next follows after at least 0.05, at most 1.5 / 0.05 = 30
	/// overlap, which equals MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE. At the 0.1 upper wait, about 15
	/// overlap.
	/// </summary>
	private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
	private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
	private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
	private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
	private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3;
	private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2;
	/// <summary>
	/// Initial spread of up to 5 around the mouse position.
	/// </summary>
	private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5;


	public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
	/// <summary>
	/// A pair of timers defaulting to 0: the elapsed time since the previous star and the wait
	/// chosen for the next one.
	/// </summary>
	private float protekloVremeOdPrethodneIspusteneZvezdice;
	private float vremeCekanjaDoNaredneZvezdice;




	//INFO U TRENUTNOJ PARTIJI
	
	//SCORE:
	private int currentPlayerBrojPoena;

	//TIME:
	public int currentPlayerPreostaloVreme; //PREOSTALI BROJ SEKUNDI U TRENUTNOJ PARTIJI IGRACA
	/// <summary>
	/// A float keeps the fractions of a second, such as 0.016 per frame, that the int field above
	/// would drop.
	/// </summary>
	private float currentPlayerFloatPreostaloVreme; //KORISTI SE KAO POMOCNA PROMENLJIVA
	
	//TIME RELAXED MODE:
	public int currentPlayerTimedRelaxedMode;
	/// <summary>
	/// Star counts for the current run, both 0 until set.
	/// </summary>
	private int currentPlayerOsvojenBrojZvezdica;
	private int brojZvezdica;



	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
	private const float PROSECNA_SIRINA_SLOVA = 18.0f;
	/// <summary>
	/// Working the formula in the comment: 370 / 18 = 20.56 letters, times 1 / 23 = 0.894, rounded
	/// to 0.9.
	/// </summary>
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f; // ->> 370 / 18 * (1 / 23); 
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA =  0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	/// <summary>
	/// If names appear one after another with this delay, the last of the 12 searched objects
	/// starts 11 * 0.05 = 0.55 after the first, well inside the 1.2 name fade.
	/// </summary>
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

	/// <summary>
	/// The same 0.25 as the short fades and every dialog animation in this class.
	/// </summary>
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

	/// <summary>
	/// Elapsed-time counters for the two fades, both defaulting to 0.
	/// </summary>
	private float timeOfAnimationFadeIn;
	private float timeOfAnimationFadeInSkrivenaPozadina;



	


	//SCORE

	private const int SCORE_VELICINA_FONTA = 40;
	/// <summary>
	/// Score and time text share font size 40 and vertical offset 53; only the horizontal offsets
	/// differ, 190 against 110.
	/// </summary>
	private const int TIME_VELICINA_FONTA = 40;
	
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;

	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;

	//za pomeranje broja 500 prilikom animiranja
	private const float BRZINA_POMERANJA_POENA = 1200;

	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	/// <summary>
	/// Up to 50 stars per point popup, spawned around (0, 0) at scales from 0.3 to 0.6.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	/// <summary>
	/// Three public flags, one per part of the point animation, all false by default.
	/// </summary>
	public bool animiranjePoena = false;
	public bool animiranjeScore = false;
	public bool animiranjeZvezdicaPoen = false;
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2;
	/// <summary>
	/// At the 0.03 spacing, the 50-star cap spans 49 * 0.03 = 1.47, inside the 2 of
	/// VREME_ANIMIRANJA_ZVEZDICA_POEN. The 0.003 value is the smallest allowed gap.
	/// </summary>
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10;


	private float timeOfAnimationScore;






	//HINT DECLARE PART
	public GameObject slikaZaHint;
	/// <summary>
	/// Both come from the Inspector. ColorBlock is a struct, so theColor is its own copy and
	/// editing it does not reach a button until it is assigned back to that button's colors.
	/// </summary>
	public Button buttonZaHint;
	public ColorBlock theColor;

	/// <summary>
	/// Hint prefab variants. hintHint is the private slot for a created hint and is null until
	/// then.
	/// </summary>
	public GameObject[] mustraHint;
	private GameObject hintHint;




	/// <summary>
	/// If the eight hint stars are spread evenly on the circle of radius 50, they sit 360 / 8 = 45
	/// degrees apart. With a 0.12 delay per star, the eighth starts 7 * 0.12 = 0.84 after the
	/// first.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;
	/// <summary>
	/// Both are serialized, so a saved Inspector value replaces the initializer.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint = 0;


	/// <summary>
	/// Start and end of a hint move plus the phase timer, all defaulting to 0.
	/// </summary>
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;
	private float timeOfAnimationHintTotal; //ukupno vreme traganja unutar jedne faze za hint
	


	public bool hintUToku = false;

	//HINT 1 PART
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2; //u sekundama
	
	//HINT 2 ZVEZDICA PART
	//ovo je broj u sekundama
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5;
	/// <summary>
	/// The three hint phases last 2, 5 and 7 seconds, 14 in total. At 0.38 per star turn, about 5 /
	/// 0.38 = 13 turns fit in phase two.
	/// </summary>
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;


	//HINT 3 LETECE ZVEZDICE Ka MESTU SA KOGA ZOVE HINT PART
	//ovo je broj u sekundama
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7;
	







	//ZANIMACIJA LEPTIR
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;

	//pri pocetku animacije definisem kolika je maksimalna razlika u visini od onoga kad se pojavi na kraju
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80; //u pikselima
	/// <summary>
	/// Direction changes every 0.2 to 0.3 seconds, which gives 50 to 75 changes over the 15 seconds
	/// of one pass.
	/// </summary>
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f; //u sekundama
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f; //u sekundama

	/// <summary>
	/// The 20 to 22 wait is longer than the 15-second pass, so passes cannot overlap if the wait is
	/// counted from the start of a pass.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;

	
	
	//ZA ANIMACIJU ZANIMACIJA LEPTIR
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
	/// <summary>
	/// The red butterfly's x runs from 1300 to -1300 and the blue one's is mirrored. 1300 is 276
	/// beyond the half-width of 1024, so both start and end outside the 2048-wide area.
	/// </summary>
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300; 

	//ZA ANIMACIJU ZANIMACIJA LEPTIR BLUE
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300; 
	
	/// <summary>
	/// Butterfly state: a running flag, timers since the last pass and since the last turn, the
	/// chosen wait, and a number selecting the pass.
	/// </summary>
	private bool zanimacijaUTokuLeptir = false;
	private float protekloVremeOdPrethodneZanimacijeLeptir;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
	private float protekloVremeNakonPromeneSmeraLeptira;
	private int redniBrojZanimacijeLeptir;

	/// <summary>
	/// Path endpoints and the current position default to 0 until a pass sets them.
	/// </summary>
	private float pocetnaPozicijaXZanimacijeLeptir;
	private float pocetnaPozicijaYZanimacijeLeptir;
	private float krajnjaPozicijaXZanimacijeLeptir;
	private float krajnjaPozicijaYZanimacijeLeptir;
	
	private float trenutnaPozicijaXZanimacijeLeptir;
	private float trenutnaPozicijaYZanimacijeLeptir;
	private float timeOfAnimationZanimacijeLeptir;



	

	/// <summary>
	/// Normal scale of 0.7. scaleLeptir holds the current value and starts at 0.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;


	//ANIMACIJA NADJENOG PREDMETA
	public bool animiranjeNadjenogPredmeta =false;



	//ZOOM IN AND ZOOM OUT
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	
	/// <summary>
	/// Zoom runs between 1x and 2x, a doubling.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;

	/// <summary>
	/// Margins of 150 on each axis against half-sizes of 1024 and 576 leave 874 and 426 of inner
	/// room; MAX_POMERAJ_JURENJA_HINTA caps a move at 1000.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
	private const float MAX_POMERAJ_JURENJA_HINTA = 1000;

	/// <summary>
	/// Zoom timer plus three public flags, one for the main view and two named for the hidden
	/// location, all false by default.
	/// </summary>
	private float timeOfAnimationZoomIn;
	public bool zumiranjeUkljuceno;
	public bool zumiranjeUkljucenoSkrivenaLokacija;
	public bool zumiranjeUkljucenoSkriveneLokacije;
	
	/// <summary>
	/// At 2x the 2048 by 1152 background covers 4096 by 2304, so a centre that keeps the screen
	/// filled can move up to (4096 - 2048) / 2 = 1024 horizontally and 576 vertically.
	/// </summary>
	private float pozadinaCentarXOsaUvecan; //ovaj centar pozadina u x osi za uvecanu sliku
	private float pozadinaCentarYOsaUvecan; //ovaj centar pozadina u y osi za uvecanu sliku
	private float skrivenaPozadinaCentarXOsaUvecan; //ovaj centar SKRIVENE lokacije pozadina u x osi za uvecanu sliku
	private float skrivenaPozadinaCentarYOsaUvecan; //ovaj centar SKRIVENE lokacije pozadina u y osi za uvecanu sliku


	/// <summary>
	/// Current and previous mouse positions with their differences below. All start at 0, so a
	/// delta taken before the old values are first stored is measured from (0, 0).
	/// </summary>
	private float mousePosX = 0;
	private float mousePosY = 0;
	private float oldMousePosX = 0;
	private float oldMousePosY = 0;



	
	private float deltaMousePosX = 0;
	private float deltaMousePosY = 0;


	/// <summary>
	/// Largest distances from the screen centre to the hint's target on each axis.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;


	//LEAVE CURRENT LEVEL
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// Leave dialog: the panel sits at the origin, the Yes and No buttons mirror at x = -135 and
	/// 135 on y = -160, the title is at 150, and two rows sit 60 apart at 30 and -30.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
	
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
	
	
	//TIMES UP
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// Times-up dialog in a centred column: title at 200, rows at 120, 60, -20 and -80 (gaps of 60
	/// and 80 alternate), and Try Again at -190.
	/// </summary>
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
	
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






	
	//LEVEL FINISHED:
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	/// <summary>
	/// Continue sits at -190 like Try Again, and the title at 200. The first row starts left at x =
	/// -160, while TEXT_LEVEL_COMPLETED sits right at 130 and at the same height of 115.
	/// </summary>
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
	

	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;	

	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
	
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	
	private float timeOfAnimationLevelFinished;
	






	//WATCH OUT
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	/// <summary>
	/// Centred at x = 687, 10 left of the time display at 697. The arrow's x matches the time text,
	/// and its y is 124 below the time row at 544.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;


	private const float WATCH_OUT_BRZINA_STRELICE = 10;
	/// <summary>
	/// If the arrow swings about its base by AMPLITUDA_STRELICE, its y stays between 400 and 440.
	/// </summary>
	private const float AMPLITUDA_STRELICE = 20;
	private float trenutnaPozicijaXWatchOutStrelica;
	private float trenutnaPozicijaYWatchOutStrelica;
	private float timeOfAnimationStrelica;

	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
	/// <summary>
	/// The title sits 80 above the first row; rows then step down by 60 (160, 100, 40, -20).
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






	//UKUPNO VREME TRAJANJA ANIMACIJE WATCH OUT
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
	
	private float timeOfAnimationWatchOut;
	/// <summary>
	/// Public and serialized, false by default.
	/// </summary>
	public bool watchOutJeAktiviran;

	//RELAXED MODE:
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
	/// <summary>
	/// Relaxed-mode panel at x = 597, 90 left of the watch-out panel. The toggle is 110 left of
	/// centre at 487, and the fifth row is 60 right at 657.
	/// </summary>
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


	
	//UKUPNO VREME TRAJANJA ANIMACIJE RELAXED MODE
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	
	private float timeOfAnimationRelaxedMode;





	/// <summary>
	/// The two outer big stars sit at x = -170 and 170, 40 below the middle one at (0, 0), and
	/// ROTACIJA_ZVEZDICA1/3 tilt them by 20 and -20 into a mirrored fan.
	/// </summary>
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

	
	



	/// <summary>
	/// Score-time stars have an alpha floor of 0.5 and a path amplitude of 500. At 1.5 per star and
	/// 0.1 between stars, up to 1.5 / 0.1 = 15 are in flight at once.
	/// </summary>
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;

	//VREME ANIMIRANJA JEDNE ZVEZDICE
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;

	//VREME IZMEDJU SUSEDNIH ZVEZDICA
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;



	//PRE PRIKAZA ZVEZDICA SCORE TIME
	//UKUPNO VREME TRAJANJA ANIMACIJE ZVEZDICA123

	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15; 
	/// <summary>
	/// The two removal rates keep a 10 to 1 ratio (4000 / 400). BROJ_POENA_ZA_JEDNU_SEKUNDU is the
	/// separate rate of 15.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;


	/// <summary>
	/// Enlargement of 1.1, alpha floor of 0.5 and duration of 0.5, shared by big stars 1 to 3.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;





	/// <summary>
	/// Per-star placed and animating flags, all false, with matching timers starting at 0.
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




	//LEVEL COMPLETED
	private int brojPoenaIgracaLevelCompleted;
	/// <summary>
	/// Scores split by timed and relaxed mode. The three transfer counters below are explicitly 0.
	/// </summary>
	private int brojPoenaIgracaLevelCompletedIzTimedMode;
	private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
	private int ukupanPrebaceniBrojPoena=0;
	private int brojPoenaKojiSePrikazujuUScore=0;
	private int vremeKojeSePrikazujeUTime=0;
	
	//ISPISUJU se na samom kraju Level Completed kada se sve zavrsi
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;
	


	/// <summary>
	/// Minimum step of 0.01 between point transfers, checked against the accumulated time in the
	/// field that follows.
	/// </summary>
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	
	private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
	/// <summary>
	/// Indices of the last released score and time stars, plus the flags and timer for the
	/// transfer, all starting at 0 or false.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceScore = 0;
	private int indexPoslednjeIspusteneZvezdiceTime = 0;
	private bool animiranjeUTokuIzScore = false;
	private bool animiranjeUTokuIzTime = false;
	private bool cekamoPrikazPoena = false;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;


	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	/// <summary>
	/// Defined from SCORE_KOORDINATA_X/Y (-697, 544), and the time pair below from
	/// TIME_KOORDINATA_X/Y (697, 544). As const expressions, they follow any change to those
	/// constants.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y;




	/// <summary>
	/// A cap of 20000 frames for waiting; indexZaCekanje starts at 0.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
	private int indexZaCekanje;



	//KLIK U PRAZNO

	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	
	/// <summary>
	/// The empty-click effect starts at size 0 and alpha 0, with a 0.4 duration.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;



	/// <summary>
	/// Separate click coordinates for the main view and the hidden location.
	/// </summary>
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float klikUPraznoSkriveneLokacijeKoordinataX;
	private float klikUPraznoSkriveneLokacijeKoordinataY;
	
	
	
	
	
	
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno = false;










	//MUSTER PREFABRIKOVANI OBJEKTI
	
	public GameObject mustraPozadina;
	/// <summary>
	/// Prefab templates from the Inspector. The array-typed ones hold several variants whose count
	/// is set there.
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




	//USER INTERFACE
	
	
	//LEAVE CURRENT LEVEL INTERFACE
	public GameObject mustraLeaveCurrentLevelPozadina;
	public GameObject[] mustraLeaveCurrentLevelYes;
	public GameObject[] mustraLeaveCurrentLevelNo;



	//TIMES UP INTERFACE
	public GameObject mustraTimesUpPozadina;
	public GameObject[] mustraTimesUpTryAgain;



	//LEVEL FINISHED INTERFACE
	public GameObject mustraLevelFinishedPozadina;
	public GameObject[] mustraLevelFinishedContinue;






	//WATCHOUT INTERFACE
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
	/// Private slots, null until assigned; by name most pair with a mustra template above.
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






	//USER INTERFACE
	
	//LEAVE CURRENT LEVEL INTERFACE
	private GameObject leaveCurrentLevelPozadina;
	/// <summary>
	/// Dialog objects come with a separately named ...SkrivenaLokacija twin, so each view holds its
	/// own reference.
	/// </summary>
	private GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
	private GameObject leaveCurrentLevelYes;
	private GameObject leaveCurrentLevelYesSkrivenaLokacija;
	private GameObject leaveCurrentLevelNo;
	private GameObject leaveCurrentLevelNoSkrivenaLokacija;



	//TIMES UP INTERFACE
	private GameObject timesUpPozadina;
	private GameObject timesUpPozadinaSkrivenaLokacija;
	private GameObject timesUpTryAgain;
	private GameObject timesUpTryAgainSkrivenaLokacija;




	//LEVEL FINISHED INTERFACE
	private GameObject levelFinishedPozadina;
	private GameObject levelFinishedContinue;




	//WATCHOUT INTERFACE
	private GameObject watchOutPozadina;
	private GameObject watchOutPozadinaSkrivenaLokacija;
	private GameObject watchOutOK;
	private GameObject watchOutOKSkrivenaLokacija;
	private GameObject watchOutStrelica;
	private GameObject watchOutStrelicaSkrivenaLokacija;







	//RELAXED MODE INTERFACe
	private GameObject relaxedModePozadina;
	private GameObject relaxedModePozadinaSkrivenaLokacija;
	private GameObject relaxedModeOK;
	private GameObject relaxedModeOKSkrivenaLokacija;
	private GameObject relaxedModeToggleSkrivenaLokacija;
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	/// <summary>
	/// Relaxed-mode UI references from the Inspector, including the LevelTimedRelaxedModeScript
	/// component.
	/// </summary>
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;


	/// <summary>
	/// Three big stars plus three ghost copies, all null until created.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	//samo za Level Finished Stuff
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;



	private GameObject klikUPrazno;


	private GameObject klikUPraznoSkriveneLokacije;



}
