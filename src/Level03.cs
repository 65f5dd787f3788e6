/*
 * Holds the constants, Inspector references and runtime state of one part of the partial
 * MonoBehaviour Level03, which also implements ILevelScript. The constants fix layout positions on
 * a 2048 by 1152 design space, the durations of UI and particle animations, and item and star
 * counts. The public GameObject fields are serialized and can be set in the Unity Inspector. The
 * private GameObject fields are not serialized, so they hold null until code assigns them. Every
 * field here is visible to all parts of Level03, so any part can read or change this state.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Globalization; //za konverziju stringa u float, za parsiranje
using UnityEngine;
using System.Security.Cryptography;

public partial class Level03 : MonoBehaviour, ILevelScript
{

	/// <summary>
	/// Static, so a single value is shared by every Level03 instance rather than stored per object.
	/// </summary>
	public static string docpath;

	/// <summary>
	/// Public and serialized, so it is set in the Inspector; it is separate from the main scene
	/// camera.
	/// </summary>
	public Camera kameraZaSkrivenuPozadinu;

	/// <summary>
	/// 2048 by 1152 is a 16:9 design space (2048 / 1152 ≈ 1.78), so positions below span about
	/// ±1024 horizontally and ±576 vertically around the origin.
	/// </summary>
	public const float SIRINA_EKRANA = 2048;
	public const float VISINA_EKRANA = 1152;

	/// <summary>
	/// 1024 by 768 is a 4:3 area, half the width of the main 2048-wide space.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768;
	public const float SIRINA_SKRIVENE_POZADINE = 1024;

	/// <summary>
	/// An x of 10000 lies far outside the ±1024 horizontal range of the main layout, so this
	/// camera's position is well away from it.
	/// </summary>
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0f;
	/// <summary>
	/// Unlike the two constants above, these are mutable public fields, so the camera's current
	/// position can differ from its starting position.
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
	RaycastHit2D[] hits;
	
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000; //koliko bajtova  da se rezervise nizom koji se cuva na disku

	private const int VISINA_KAMERE = 1152; //1152 je 1080, samo sto se ovde pomera koordinatni sistem

	bool cheat = false;

	private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_PREDMETA = 60; //broj ponudjenih predmeta, na ekranu ima sve ovo, izmedju ostalih pojavljuju se i predmeti koji su za pretragu, ponekad ima predmeta koji se pojavljuju na obe pozadine
	/// <summary>
	/// The two per-background counts add up to UKUPAN_BROJ_PREDMETA: 45 + 15 = 60.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
	/// <summary>
	/// The two per-background search counts add up to the total searched: 10 + 2 = 12.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
	/// <summary>
	/// Ten menu rows, while the BROJ_U_MUSTRI constants below run from 0 to 10, which is eleven
	/// values.
	/// </summary>
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	/// <summary>
	/// Each BROJ_U_MUSTRI constant equals its own suffix, so BROJ_U_MUSTRI_7 is 7.
	/// </summary>
	private const int BROJ_U_MUSTRI_0 = 0;
	private const int BROJ_U_MUSTRI_1 = 1;
	private const int BROJ_U_MUSTRI_2 = 2;
	private const int BROJ_U_MUSTRI_3 = 3;
	private const int BROJ_U_MUSTRI_4 = 4;
	private const int BROJ_U_MUSTRI_5 = 5;
	private const int BROJ_U_MUSTRI_6 = 6;
	private const int BROJ_U_MUSTRI_7 = 7;
	private const int BROJ_U_MUSTRI_8 = 8;
	private const int BROJ_U_MUSTRI_9 = 9;
	private const int BROJ_U_MUSTRI_10 = 10;

	/// <summary>
	/// Public and serialized, so these text values come from the Inspector and stay empty until set
	/// there or by code.
	/// </summary>
	public String stringZaLokalizacijuHiljada;
	public String stringTimeDveTacke;
	public String stringRELAXED;

	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// Same x and y as HINT_KOORDINATA below (-927, -512), so the hint button sits exactly on its
	/// pad; changing one pair without the other moves them apart.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X =  - 927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = -0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	private const int HINT_KOORDINATA_X =  - 927;
	private const int HINT_KOORDINATA_Y =  -512;

	/// <summary>
	/// y = -544 is 32 units above the bottom edge at -576, and x = 928 is 96 units in from the
	/// right edge at 1024.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

	/// <summary>
	/// Same x as the back button and 64 units higher (-480 against -544), so the two form one
	/// column.
	/// </summary>
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// Score and time are mirrored about x = 0 (-697 and 697) at y = 544, 32 units below the top
	/// edge at 576.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697; //data varijabla
	private const int SCORE_KOORDINATA_Y = 544;

	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;


	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;

	private float skrivenaPozadinaCentarXOsa;
	private float skrivenaPozadinaCentarYOsa;

	/// <summary>
	/// Upper-case like the constants, but these are ordinary mutable instance floats: they start at
	/// 0 and hold whatever value code last assigned.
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
	float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

	/// <summary>
	/// Public and therefore serialized, so a value saved in the Inspector can override this false
	/// default.
	/// </summary>
	public bool skrivenaPozadinaAktivna = false;

	/// <summary>
	/// Limits for the star particles of the hidden background port, with speed in units and times
	/// in seconds.
	/// </summary>
	private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;
	private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
	/// <summary>
	/// At the shortest spawn wait of 0.05 s and a lifetime of 1.5 s, 1.5 / 0.05 = 30 stars could
	/// overlap, the same figure as MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE.
	/// </summary>
	private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
	/// <summary>
	/// Of the 1.5 s lifetime, 1 s passes before fading starts, which leaves 0.5 s for the fade.
	/// </summary>
	private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;
	private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
	private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
	/// <summary>
	/// Star scale stays between 0.35 and 0.55.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
	private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
	private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
	private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;
	private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;



	public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
	float protekloVremeOdPrethodneIspusteneZvezdice = 0f;
	float vremeCekanjaDoNaredneZvezdice = 0f;



	
	/// <summary>
	/// Whole-number score and remaining time, as shown in the score and time texts.
	/// </summary>
	int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;

	/// <summary>
	/// An int and a float copy of remaining time exist side by side; assigning one does not update
	/// the other.
	/// </summary>
	float currentPlayerFloatPreostaloVreme;
	public int currentPlayerTimedRelaxedMode; //0 za Timed, 1 za Relaxed
	int currentPlayerOsvojenBrojZvezdica;
	/// <summary>
	/// The stars earned equal 3 minus this value; for example, 1 means 2 stars.
	/// </summary>
	int brojZvezdica; //0 za 3 zvezice, 1 za 2 zvezdice, 2 za 1 zvezdicu, 3 za 0 zvezdica

	/// <summary>
	/// At the average letter width of 18, a 370-wide name field fits about 370 / 18 ≈ 20 letters.
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
	private const float PROSECNA_SIRINA_SLOVA = 18f; //18 je prosecna sirina nekog slova
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
	
	/// <summary>
	/// Fade durations in seconds; the item-name fade (1.2 s) is almost five times longer than the
	/// others (0.25 s).
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

	/// <summary>
	/// Elapsed-time accumulators for the two fades, to be compared with the durations above.
	/// </summary>
	float timeOfAnimationFadeIn;
	float timeOfAnimationFadeInSkrivenaPozadina;

	/// <summary>
	/// Score and time use the same font size, 40.
	/// </summary>
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	
	/// <summary>
	/// Score and time text offsets share y = 53 and differ in x (190 against 110).
	/// </summary>
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;

	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;

	
	//ANIMACIJA_PROMENE_BROJA_POENA
	private const float BRZINA_POMERANJA_POENA = 1200.0f; //MOZDA BI TREBALO DA BUDE JOS BRZE// DA NE BI POSTOJALA PAUZA IZMEDJU POCETKA TIKOVANJA I POCETKA ANIMACIJE

	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

	/// <summary>
	/// Public flags, serialized, so they can be seen and changed in the Inspector while the game
	/// runs.
	/// </summary>
	public bool animiranjePoena = false;
	public bool animiranjeScore = false;
	public bool animiranjeZvezdicaPoen = false;

	/// <summary>
	/// At most 50 point stars per award, scaled between 0.3 and 0.6.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	
	/// <summary>
	/// Point stars run for 2 s, with at least 0.003 s between neighbours and 20-unit offsets on
	/// each axis.
	/// </summary>
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;
	
	
	float timeOfAnimationScore;
	//ANIMACIJA_PROMENE_BROJA_POENA_KRAJ


	public GameObject slikaZaHint;
	/// <summary>
	/// Assigned in the Inspector, like the other public UI references here.
	/// </summary>
	public Button buttonZaHint;
	public ColorBlock theColor;
	/// <summary>
	/// An array of objects, so one hint slot can hold several objects.
	/// </summary>
	public GameObject[] mustraHint; //indeksi
	GameObject hintHint;
	/// <summary>
	/// Eight hint stars on a circle of radius 50, about 314 units round, with a 0.12 s delay
	/// between stars.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = 0.12f;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

	/// <summary>
	/// Index of the item the hint points to, as its name says; public, so it is also shown in the
	/// Inspector.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint;
	 
	public float trenutnoVremePunjenjaHint;
	
	float pocetnaPozicijaXHint;
	float pocetnaPozicijaYHint;
	float krajnjaPozicijaXHint;
	float krajnjaPozicijaYHint;

	float timeOfAnimationHintTotal;
	public bool hintUToku = false;

	/// <summary>
	/// The three hint phases last 2 s, 5 s and 7 s.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;


	//ANIMACIJE U LEVELU S
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	/// <summary>
	/// Passes are spaced 20 to 22 s apart, more than the 15 s a pass lasts, so one pass ends before
	/// the next is due.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;

	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;

	/// <summary>
	/// The blue butterfly uses the mirrored path, from -1300 to 1300.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;

	/// <summary>
	/// Runtime state of one butterfly pass: whether it runs, elapsed times, and start, end and
	/// current positions.
	/// </summary>
	bool zanimacijaUTokuLeptir = false;
	float protekloVremeOdPrethodneZanimacijeLeptir = 0f;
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
	/// Normal butterfly scale is 0.7; scaleLeptir holds the scale in use now.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	float scaleLeptir;

	//ANIMACIJE U LEVELU E

	public bool animiranjeNadjenogPredmeta = false;
	
	/// <summary>
	/// Zoom runs between factors 1 and 2 and takes 0.5 s.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	private const float MIN_ZUMIRANJE = 1f;
	private const float MAX_ZUMIRANJE = 2f;
	/// <summary>
	/// Margin from the screen edges (150 units on each axis) and largest shift (1000 units) used
	/// when the view follows the hint.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
	private const float MAX_POMERAJ_JURENJA_HINTA = 1000f;

	float timeOfAnimationZoomIn;
	/// <summary>
	/// Three separate public zoom flags, one for the main view and two named for the hidden
	/// location.
	/// </summary>
	public bool zumiranjeUkljuceno = false;
	public bool zumiranjeUkljucenoSkrivenaLokacija = false;
	public bool zumiranjeUkljucenoSkriveneLokacije = false;
	/// <summary>
	/// Background centres while enlarged, kept apart from the normal centres declared above.
	/// </summary>
	float pozadinaCentarXOsaUvecan;
	float pozadinaCentarYOsaUvecan;

	float skrivenaPozadinaCentarXOsaUvecan;
	float skrivenaPozadinaCentarYOsaUvecan;

	/// <summary>
	/// Current and previous mouse position, with deltas, stored as separate x and y floats.
	/// </summary>
	float mousePosX;
	float mousePosY;
	float oldMousePosX;
	float oldMousePosY;
	float deltaMousePosX;
	float deltaMousePosY;
	/// <summary>
	/// Largest x and y distances from screen centre to the object the hint points to.
	/// </summary>
	float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// Yes and No sit 270 units apart (-135 and 135) at y = -160; the "- 0" terms leave the values
	/// unchanged.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135 - 0;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160 - 0;

	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135 - 0;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160 - 0;

	/// <summary>
	/// Title at y = 150, then rows at 30 and -30, 60 units apart.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;

	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;

	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

	float timeOfAnimationLeaveCurrentLevel;

	/// <summary>
	/// Times-up dialog: title at 200, rows at 120, 60, -20 and -80, and Try Again at -190.
	/// </summary>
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

	float timeOfAnimationTimesUp;

	/// <summary>
	/// Level-finished dialog: title at 200 and Continue at -190, the same heights as in the
	/// times-up dialog.
	/// </summary>
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

	/// <summary>
	/// This first row (-160, 115) and TEXT_LEVEL_COMPLETED (130, 115) share a y, so they sit on one
	/// line.
	/// </summary>
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

	float timeOfAnimationLevelFinished;

	
	/// <summary>
	/// Watch-out elements use x = 687, on the time side of the screen; the rows step down by 60
	/// from 160 to -20.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

	private const float WATCH_OUT_OK_KOORDINATA_X = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

	/// <summary>
	/// The arrow's x (697) matches TIME_KOORDINATA_X, so it lines up with the time display and sits
	/// 124 units below it (420 against 544).
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
	/// <summary>
	/// Speed 10 and amplitude 20 for the arrow's motion; its current position and time are held in
	/// the fields below.
	/// </summary>
	private const float WATCH_OUT_BRZINA_STRELICE = 10f;
	private const float AMPLITUDA_STRELICE = 20f;
	float trenutnaPozicijaXWatchOutStrelica;
	float trenutnaPozicijaYWatchOutStrelica;
	float timeOfAnimationStrelica;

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

	float timeOfAnimationWatchOut;
	public bool watchOutJeAktiviran = false;



	
	/// <summary>
	/// Relaxed-mode dialog: rows at 200, 140, 60 and 0, a fifth row shifted right to 657 at -80,
	/// the toggle at (487, -120) and OK at -210.
	/// </summary>
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;

	private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = - 210;

	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;

	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;

	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;

	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y =  60;

	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;

	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

	float timeOfAnimationRelaxedMode;
	

	/// <summary>
	/// The middle star is 40 units higher than the outer ones at ±170, and the outer ones are
	/// tilted by +20 and -20.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

	private const float ROTACIJA_ZVEZDICA1 = 20f;
	private const float ROTACIJA_ZVEZDICA3 = -20f;
	

	//TEXT_LEVEL_COMPLETED = NADJENO 123...
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

	//SCORE_TIME_PENDING_TO_COMPLETED
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	/// <summary>
	/// The two removal rates, 4000 and 400, differ by a factor of ten.
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	

	//ANIMACIJA_ZVEZDICA123
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	
	
	/// <summary>
	/// Each of the three big stars has its own placed flag, running flag and timer.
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
	/// Point totals at level completion, kept separately for the timed and relaxed modes.
	/// </summary>
	int brojPoenaIgracaLevelCompleted;
	int brojPoenaIgracaLevelCompletedIzTimedMode;
	int brojPoenaIgracaLevelCompletedIzRelaxedMode;
	int ukupanPrebaceniBrojPoena;

	/// <summary>
	/// The numbers shown in score and time, kept apart from the player's own totals.
	/// </summary>
	int brojPoenaKojiSePrikazujuUScore;
	int vremeKojeSePrikazujeUTime;
	int brojPoenaIgracaIzScore;
	int brojPoenaIgracaIzTime;

	/// <summary>
	/// The shortest gap, 0.01 s, before another step of moving points.
	/// </summary>
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

	/// <summary>
	/// Index of the last star released from score and from time.
	/// </summary>
	int indexPoslednjeIspusteneZvezdiceScore;
	int indexPoslednjeIspusteneZvezdiceTime;

	bool animiranjeUTokuIzScore = false;
	bool animiranjeUTokuIzTime = false;
	float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;



	/// <summary>
	/// Up to 300 stars can come from score and up to 1000 from time.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;

	/// <summary>
	/// Equal to the score and time positions, (-697, 544) and (697, 544); moving a display moves
	/// its star origin with it.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;

	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y;

	/// <summary>
	/// Flag, counter and 20000-frame limit for waiting on the points display.
	/// </summary>
	bool cekamoPrikazPoena = false;
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
	int indexZaCekanje;

	//KLIK_U_PRAZNO
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;

	/// <summary>
	/// Separate click coordinates for the main view and for the hidden location.
	/// </summary>
	float klikUPraznoKoordinataX;
	float klikUPraznoKoordinataY;
	float klikUPraznoSkriveneLokacijeKoordinataX;
	float klikUPraznoSkriveneLokacijeKoordinataY;
	float timeOfAnimationKlikUPrazno;
	bool animacijaUTokuKlikUPrazno = false;
	
	
	/// <summary>
	/// Serialized references assigned in the Inspector; the array fields can hold several objects
	/// for one element.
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

	public GameObject mustraZvezdicaVelika; //1, 2 i 3, sve tri se nalaze u istom gameobejktu
	public GameObject mustraZvezdicaVelikaGhost; //1, 2 i 3, sve tri se nalaze u istom gameobejktu	
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;


	public GameObject mustraKlikUPrazno;
	


	/// <summary>
	/// Private and not serialized, so each field is null until code assigns it.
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

	/// <summary>
	/// Each leave-level object has a SkrivenaLokacija counterpart, so both must be kept in step
	/// when either changes.
	/// </summary>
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

	
	/// <summary>
	/// Unlike the dialogs around it, the level-finished objects have no SkrivenaLokacija
	/// counterpart.
	/// </summary>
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
	/// Public references to the mode panel, its toggle and its LevelTimedRelaxedModeScript, set in
	/// the Inspector.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	/// <summary>
	/// Three big stars and three ghost copies, matching the two prefabs that each hold stars 1, 2
	/// and 3.
	/// </summary>
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;
	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;


	/// <summary>
	/// A click-marker object for the main view and one for the hidden location.
	/// </summary>
	GameObject klikUPrazno;
	GameObject klikUPraznoSkriveneLokacije;
}
