/*
 * Declares the state of a Unity MonoBehaviour level script that also implements ILevelScript:
 * screen and layout coordinates, timing and count constants for its animations, public template
 * objects and UI references that can be set in the Unity inspector, and private fields that hold
 * live scene objects, timers and flags. The constants fix a 2048 by 1152 main screen and a
 * separate 1024 by 768 hidden background with its own camera placed far to the right. Many live
 * objects come in pairs, one plain and one with the SkrivenaLokacija suffix, so a panel can exist
 * both on the main screen and at the hidden background.
 */
using UnityEngine;
using UnityEngine.UI; 

public partial class Level09 : MonoBehaviour, ILevelScript {
	/// <summary>
	/// Static, so one value is shared by every Level09 instance rather than held per object; with
	/// no initializer it starts as null.
	/// </summary>
	public static string docpath;
	/// <summary>
	/// Public, so Unity serializes it and it can be wired in the inspector; it is a camera separate
	/// from the main view, matched by the POZICIJA_*_KAMERE_ZA_SKRIVENU_POZADINU constants below.
	/// </summary>
	public Camera kameraZaSkrivenuPozadinu;
	/// <summary>
	/// A 2048 by 1152 frame is 16:9, so when centred on the origin its side edges sit at -1024 and
	/// +1024 and its top and bottom at +576 and -576.
	/// </summary>
	public const float SIRINA_EKRANA = 2048;
	public const float VISINA_EKRANA = 1152;
	/// <summary>
	/// The hidden background is 1024 by 768, a 4:3 frame, half the main screen's width and two
	/// thirds of its height.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768f;
	public const float SIRINA_SKRIVENE_POZADINE = 1024f;
	/// <summary>
	/// An X of 10000 lies far beyond the main screen's ±1024 horizontal extent, so anything placed
	/// around it cannot overlap the 2048-wide main frame; Y stays level with the main screen at 0.
	/// </summary>
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0f;
	/// <summary>
	/// Public and without an initializer, so these start at 0 rather than at the 10000 constant
	/// above unless set in the inspector or by code.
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
	/// The array length is whatever the inspector holds, so code indexing it cannot rely on a fixed
	/// count.
	/// </summary>
	public Image[] images;
	/// <summary>
	/// A private array with no initializer, so it is null until assigned.
	/// </summary>
	private RaycastHit2D[] hits;
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	/// <summary>
	/// The same 1152 as VISINA_EKRANA but declared as int, so the two must be kept in step by hand
	/// if the screen height changes.
	/// </summary>
	private const int VISINA_KAMERE = 1152;
	/// <summary>
	/// Starts false; being private, Unity does not show it in the inspector, so only the class's
	/// own code can change it.
	/// </summary>
	private bool cheat = false;
	//NIVOI			
	private const int UKUPAN_BROJ_NIVOA = 120;
	/// <summary>
	/// The item counts agree with each other: 45 in the main picture plus 15 in the second equals
	/// the 60 total.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
	/// <summary>
	/// The 12 sought items likewise split as 10 from the main picture's 45 and 2 from the second
	/// picture's 15.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;  
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	/// <summary>
	/// Localizable strings set in the inspector; left unset there, they are null.
	/// </summary>
	public string stringZaLokalizacijuHiljada;
	public string stringTimeDveTacke;
	public string stringRELAXED;
		
	//KOCNICE PO X I Y OSI
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// Layout positions share the units of the 2048 by 1152 screen: X values such as -927 and 928
	/// lie near the ±1024 side edges, and -544 and 544 lie 32 inside the ±576 top and bottom.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;	
	/// <summary>
	/// The same -927, -512 as the hint base just above, so the two stack on one spot; moving one
	/// without the other separates them.
	/// </summary>
	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;
	/// <summary>
	/// Score and time mirror each other about the vertical centre line, at X -697 and +697 with the
	/// same Y of 544.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;
	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;
	
	/// <summary>
	/// Centres of the main and hidden backgrounds, with ...Uvecan counterparts further down; all
	/// are private floats that start at 0.
	/// </summary>
	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;
	
	private float skrivenaPozadinaCentarXOsa;
	private float skrivenaPozadinaCentarYOsa;
		
	/// <summary>
	/// Despite the upper-case constant style these are mutable instance fields, not const, so they
	/// can be set at run time.
	/// </summary>
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;
		
	/// <summary>
	/// Kept apart from the PORT_DO_SKRIVENE_POZADINE start pair so the starting point is not lost
	/// while the current position changes.
	/// </summary>
	private float aktuelnaPozicijaXPortaDoSkrivenePozadine;  //naravno, ovo se menja jer port ide gore u odnosu na start poz
	private float aktuelnaPozicijaYPortaDoSkrivenePozadine;
		
	private float aktuelnaPozicijaXSkrivenePozadine; //obrada toga kako se skrivena pozadina lageno uvecava dok se ovi broje od max do min broja
	private float aktuelnaPozicijaYSkrivenePozadine;
	private float pocetnaPozicijaXSkrivenePozadine;
	private float pocetnaPozicijaYSkrivenePozadine;
	/// <summary>
	/// Only an X end value exists for the hidden background; there is no matching Y end field.
	/// </summary>
	private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
		
	/// <summary>
	/// Public, so it is serialized and visible in the inspector; it defaults to false.
	/// </summary>
	public bool skrivenaPozadinaAktivna;
		
	//skrivena pozadina
	private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;
	/// <summary>
	/// Up to 30 stars at once, each lasting 1.5 s; fading begins at 1.0 s, which leaves a 0.5 s
	/// fade window.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
	private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
	private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f;
	/// <summary>
	/// Waits range from 0.05 to 0.1 s; if one star is released per wait, a 1.5 s lifetime gives
	/// about 1.5 / 0.1 = 15 to 1.5 / 0.05 = 30 stars alive together, which the cap of 30 can hold.
	/// </summary>
	private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
	private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
	private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
	private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
	private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3.0f;           //pomeraj po pravcu jer tu dosta zavisi i od brzine
	private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2.0f;
	private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5.0f;	
	public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;
	private float protekloVremeOdPrethodneIspusteneZvezdice;
	private float vremeCekanjaDoNaredneZvezdice; 
	/// <summary>
	/// Remaining time exists both as this int and as the float below; they are separate fields, so
	/// a change to one is not seen in the other unless code copies it.
	/// </summary>
	private int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme, currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica, brojZvezdica;
	private float currentPlayerFloatPreostaloVreme; //za traang kada je relaxed mode ukljucen
	//animiranje eklasa u ugornjem levom cosku
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
	private const float PROSECNA_SIRINA_SLOVA = 18;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
	/// <summary>
	/// Fade-ins take 0.25 s and item names 1.2 s; with a 0.05 s stagger, 12 names would start over
	/// 11 × 0.05 = 0.55 s and all be shown after 1.75 s.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private float timeOfAnimationFadeIn, timeOfAnimationFadeInSkrivenaPozadina;
		
	
	//SCORE
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;
	//klasa na Score-u
	private const float BRZINA_POMERANJA_POENA = 1200f;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50; 
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;
	/// <summary>
	/// Stars get 2.0 s, spaced 0.03 s apart with a 0.003 s floor; at the 0.03 s spacing about 66
	/// would fit in 2 s, more than the cap of 50 per point.
	/// </summary>
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20; 
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;
	private float timeOfAnimationScore;
		
	//hint
	public GameObject slikaZaHint;
	public Button buttonZaHint;
	/// <summary>
	/// A Unity ColorBlock holds the per-state tints of a selectable UI element, here exposed beside
	/// the hint button.
	/// </summary>
	public ColorBlock theColor;
	public GameObject[] mustraHint;
	private GameObject hintHint;
	/// <summary>
	/// 8 stars released 0.12 s apart span 7 × 0.12 = 0.84 s from first to last, on a circle of
	/// radius 50.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;
	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;
	private float timeOfAnimationHintTotal;
	public bool hintUToku;		
	/// <summary>
	/// Hint durations step from 2.0 to 5.0 to 7.0 s; the 0.38 s turn time fits about 13 times into
	/// the 5.0 s one.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;
		
	//leptir klasa
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;	
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f; //promena za visinu leta leptira, to znaci da se leti po putanji koja je != od prave, MAX_LATANJE_LEPTIRA a TO -MAX
	//NAKO KOLIKO ZA SEKUNDE SE MENJA SMER PRAVCA DO KOJEG LETI LEPTIR																																																																																																																																																																															
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	/// <summary>
	/// The 20 to 22 s appearance waits are longer than the 15 s pass, so one pass can end before
	/// the next is due.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.0f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.0f;
	/// <summary>
	/// The two butterflies cross in opposite directions between X ±1300, 276 beyond each ±1024
	/// screen edge, so each starts and ends off screen; both start at Y 0.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;	
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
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
	/// Normal scale is 0.7, while scaleLeptir starts at 0 until set.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	private float scaleLeptir;
	
	//animacija kada se nadje predmet
	public bool animiranjeNadjenogPredmeta;
	//animacija za uvecavanje
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	/// <summary>
	/// Zoom runs between 1 and 2 over 0.5 s.
	/// </summary>
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	/// <summary>
	/// Keeping 150 from each edge of the 2048 by 1152 screen leaves ±874 horizontally and ±426
	/// vertically.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
	private const float UDALJENOST_ISPISA_POENA_OD_PREDMETA = 0f;
	private const float MAX_POMERAJ_JURENJA_HINTA = 1000f;
	private float timeOfAnimationZoomIn;
	/// <summary>
	/// Three zoom flags with near-identical names, two ending in SkrivenaLokacija and
	/// SkriveneLokacije; they are separate fields, so setting one leaves the others unchanged.
	/// </summary>
	public bool zumiranjeUkljuceno;
	public bool zumiranjeUkljucenoSkrivenaLokacija;
	public bool zumiranjeUkljucenoSkriveneLokacije;
	//za obradu zumiranja
	private float pozadinaCentarXOsaUvecan;
	private float pozadinaCentarYOsaUvecan;
	private float skrivenaPozadinaCentarXOsaUvecan;
	private float skrivenaPozadinaCentarYOsaUvecan;
	/// <summary>
	/// Current, old and delta mouse values are separate floats, all 0 at start, so a delta taken
	/// before the first stored old position would measure from the origin.
	/// </summary>
	private float mousePosX;
	private float mousePosY;
	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
	
	//leave_current_leve_l
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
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
	/// <summary>
	/// This and each other panel animation here, as well as TOTAL_TIME_OF_ANIMATION, last 0.25 s.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;	
	private float timeOfAnimationLeaveCurrentLevel;
	
	//times up
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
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
	
	//level finished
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
	
	//watch out
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
	private const float AMPLITUDA_STRELICE = 20.0f;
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
	
	//relaxed_mode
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
	/// Inspector-assigned pieces for the timed or relaxed choice: a container object, a Unity
	/// Toggle and a LevelTimedRelaxedModeScript component.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	
	//level_completed
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;	
	private const float ROTACIJA_ZVEZDICA1 = 20;
	private const float ROTACIJA_ZVEZDICA3 = -20;	
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;	            //POMERAJ TEXTA KOJI JE NA TABLICI DA ZAVRSIS LEVEL 
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;                                             
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;  
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f; 
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	/// <summary>
	/// The 4000 and 400 constants keep a 10 to 1 ratio, so at those rates 12000 points and 1200
	/// time units both take 3 s.
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15; 
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	/// <summary>
	/// Flags and timers are kept per star as separate fields rather than arrays, so each of the
	/// three stars must be updated on its own.
	/// </summary>
	private bool postavljenaZvezdica1, postavljenaZvezdica2, postavljenaZvezdica3;
	private bool animiranjeZvezdice1UToku, animiranjeZvezdice2UToku, animiranjeZvezdice3UToku;
	private float timeOfAnimationZvezdica1, timeOfAnimationZvezdica2, timeOfAnimationZvezdica3;
	/// <summary>
	/// A combined completed-level total plus separate timed-mode and relaxed-mode totals, all
	/// starting at 0.
	/// </summary>
	private int brojPoenaIgracaLevelCompleted, brojPoenaIgracaLevelCompletedIzTimedMode, brojPoenaIgracaLevelCompletedIzRelaxedMode;
	private int ukupanPrebaceniBrojPoena;
	private int brojPoenaKojiSePrikazujuUScore, vremeKojeSePrikazujeUTime, brojPoenaIgracaIzScore, brojPoenaIgracaIzTime;	
	/// <summary>
	/// Used as a minimum gap, 0.01 s allows at most 100 transfer steps per second whatever the
	/// frame rate.
	/// </summary>
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
	private int indexPoslednjeIspusteneZvezdiceScore, indexPoslednjeIspusteneZvezdiceTime;
	private bool animiranjeUTokuIzScore, animiranjeUTokuIzTime;
	private bool cekamoPrikazPoena;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	/// <summary>
	/// Caps of 300 stars from score and 1000 from time, starting from the same (-697, 544) and
	/// (697, 544) positions as the score and time displays.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
	/// <summary>
	/// A limit of 20000 frames; at 60 frames per second that is about 333 s.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
	private int indexZaCekanje;
	
	//klik u prazno
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;	
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;	
	private float klikUPraznoKoordinataX, klikUPraznoKoordinataY;
	private float klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno;		
	
	//opcije za galeriju Tunity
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
	public GameObject mustraLeaveCurrentLevelPozadina, mustraTimesUpPozadina, mustraLevelFinishedPozadina, mustraWatchOutPozadina, mustraRelaxedModePozadina;
	public GameObject[] mustraLeaveCurrentLevelYes, mustraLeaveCurrentLevelNo, mustraTimesUpTryAgain, mustraLevelFinishedContinue, mustraWatchOutOK, mustraRelaxedModeOK, mustraRelaxedModeToggleSkrivenaLokacija;
	public GameObject mustraWatchOutStrelica;
	public GameObject mustraZvezdicaVelika, mustraZvezdicaVelikaGhost, mustraZvezdicaScore, mustraZvezdicaTime, mustraKlikUPrazno;
	//stvarne opcije sa slike
	private GameObject pozadina;
	private GameObject podlogaZaHint;
	private GameObject podlogaZaImenaPredmeta;
	private GameObject zoomIn, zoomInSkrivenaLokacija;
	private GameObject backToMainMenu;
	private GameObject score;
	private GameObject time;
	private GameObject portDoSkrivenePozadine; 
	private GameObject krugZaVaranjePortaSkrivenePozadine;
	private GameObject skrivenaPozadina;
	private GameObject okvirSkrivenePozadine;
	private GameObject zanimacijaLeptir;
	private GameObject zanimacijaLeptirBlue;
	/// <summary>
	/// Most panel objects have a twin with the SkrivenaLokacija suffix so the panel can exist at
	/// both locations; the level-finished pieces have none, and the relaxed-mode toggle has only
	/// the SkrivenaLokacija form.
	/// </summary>
	private GameObject leaveCurrentLevelPozadina, leaveCurrentLevelPozadinaSkrivenaLokacija;
	private GameObject leaveCurrentLevelYes, leaveCurrentLevelYesSkrivenaLokacija;
	private GameObject leaveCurrentLevelNo, leaveCurrentLevelNoSkrivenaLokacija;
	private GameObject timesUpPozadina, timesUpPozadinaSkrivenaLokacija;
	private GameObject timesUpTryAgain, timesUpTryAgainSkrivenaLokacija;
	private GameObject levelFinishedPozadina;
	private GameObject levelFinishedContinue;
	private GameObject watchOutPozadina, watchOutPozadinaSkrivenaLokacija;
	private GameObject watchOutOK, watchOutOKSkrivenaLokacija;
	private GameObject watchOutStrelica, watchOutStrelicaSkrivenaLokacija;
	private GameObject relaxedModePozadina, relaxedModePozadinaSkrivenaLokacija;
	private GameObject relaxedModeOK, relaxedModeOKSkrivenaLokacija;
	private GameObject relaxedModeToggleSkrivenaLokacija;
	/// <summary>
	/// Each big star has a ghost counterpart; the three pairs match the three star coordinate pairs
	/// above.
	/// </summary>
	private GameObject zvezdica1Velika, zvezdica2Velika, zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost, zvezdica2VelikaGhost, zvezdica3VelikaGhost;
	/// <summary>
	/// One marker for the main screen and one for the hidden location, matching the two coordinate
	/// pairs stored for it.
	/// </summary>
	private GameObject klikUPrazno, klikUPraznoSkriveneLokacije;
	
}
