/*
 * Declares the state of a Unity MonoBehaviour that implements ILevelScript. It holds
 * Inspector-assigned prefabs, UI elements and a camera, plus compile-time layout and timing
 * constants sized for a 2048 by 1152 screen. It also holds mutable timers, flags, counters and
 * GameObject slots that begin at zero, false or null. Unity serializes public fields, so a value
 * stored in the scene replaces the initializer written here. Private non-const fields are not
 * serialized and start from their initializers on every instance. The static docpath is one value
 * shared by all instances.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour, ILevelScript
{
	/// <summary>
	/// Being static, this belongs to the type rather than to any instance. Unity does not serialize
	/// it, so it cannot be set in the Inspector, and it starts as null until some code assigns it.
	/// </summary>
	public static string docpath;

	/// <summary>
	/// This camera is assigned in the Inspector and stays null if the scene leaves it empty.
	/// </summary>
	public Camera kameraZaSkrivenuPozadinu;

	/// <summary>
	/// 2048 by 1152 is a 16:9 area whose half extents are 1024 and 576. Every *_KOORDINATA pair
	/// below, except the butterfly start and end positions, falls within those bounds.
	/// </summary>
	public const float SIRINA_EKRANA = 2048;
	public const float VISINA_EKRANA = 1152;
	/// <summary>
	/// The hidden background is 1024 by 768, a 4:3 area that is exactly half of SIRINA_EKRANA and
	/// two thirds of VISINA_EKRANA.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768;
	public const float SIRINA_SKRIVENE_POZADINE = 1024;
	/// <summary>
	/// An x of 10000 lies far outside the ±1024 span given by half of SIRINA_EKRANA, so a camera
	/// placed there never overlaps that span.
	/// </summary>
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;

	/// <summary>
	/// HideInInspector keeps these fields public for other scripts but hides them in the Inspector.
	/// They are still serialized, so a value saved with the scene can replace the default of 0.
	/// </summary>
	[HideInInspector] public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
    [HideInInspector] public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;

    public GameObject slikaZaIspisPredmeta;
	public GameObject slikaZaOstaleTextoveULevelu;
	
	/// <summary>
	/// These Text components are set in the Inspector. Because they are public, a missing
	/// assignment shows up as null only when the field is read.
	/// </summary>
	public Text                        textScore;
	public Text                        textTime;
	
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;

	public GameObject slikaZaMenijeULevelu;
	public GameObject slikaZaMenijeULeveluSkrivenaLokacija;

	/// <summary>
	/// The type is written with its full namespace even though UnityEngine.UI is imported, so it is
	/// the same Image type that Text and Button come from.
	/// </summary>
	public UnityEngine.UI.Image[] images;

	/// <summary>
	/// This array is private and not serialized, so it stays null until code assigns it.
	/// </summary>
	private RaycastHit2D[] hits;

	/// <summary>
	/// As a const this byte count is fixed at compile time. Any stored data laid out with this size
	/// changes meaning if the constant is changed.
	/// </summary>
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	
	/// <summary>
	/// This has the same value as VISINA_EKRANA but is a separate private int, so editing one
	/// constant does not update the other.
	/// </summary>
	private const int VISINA_KAMERE = 1152;

	/// <summary>
	/// The field is private and unserialized, so it always starts false and cannot be switched on
	/// from the Inspector.
	/// </summary>
	private bool cheat;
	
	/// <summary>
	/// The counts add up: 45 + 15 = 60 equals UKUPAN_BROJ_PREDMETA, and 10 + 2 = 12 equals
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. Changing one part of either sum without adjusting the
	/// other breaks that equality.
	/// </summary>
	private const int UKUPAN_BROJ_NIVOA                                           = 120;
	private const int UKUPAN_BROJ_PREDMETA                                        = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI         = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI          = 15;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE                          = 12;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI          = 10;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI           = 2;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU                                 = 10;
	
	/// <summary>
	/// These strings are public and serialized, so their text comes from the scene or prefab.
	/// </summary>
	public string                      stringZaLokalizacijuHiljada;
	public string                      stringTimeDveTacke;
	
	public string                      stringRELAXED;
	
	/// <summary>
	/// HINT_KOORDINATA equals PODLOGA_ZA_HINT_KOORDINATA. ZOOM_IN shares x 928 with
	/// BACK_TO_MAIN_MENU and sits 64 higher. SCORE and TIME mirror each other at x ±697 with y 544,
	/// which is 32 below the 576 half-height.
	/// </summary>
	private const int POZADINA_KOORDINATA_X                         =       0;
	private const int POZADINA_KOORDINATA_Y                         =       0;
	private const int PODLOGA_ZA_HINT_KOORDINATA_X                  =    -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y                  =    -512;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X              =       0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y              =    -480;
	private const int HINT_KOORDINATA_X                             =    -927;
	private const int HINT_KOORDINATA_Y                             =    -512;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X                =     928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y                =    -544;
	private const int ZOOM_IN_KOORDINATA_X                          =     928;
	private const int ZOOM_IN_KOORDINATA_Y                          =    -480;
	private const int SCORE_KOORDINATA_X                            =    -697;
	private const int SCORE_KOORDINATA_Y                            =     544;
	private const int TIME_KOORDINATA_X                             =     697;
	private const int TIME_KOORDINATA_Y                             =     544;
	/// <summary>
	/// These centre values are mutable and start at 0; the Uvecan variants further down start the
	/// same way.
	/// </summary>
	private float pozadinaCentarXOsa                                =       0;
	private float pozadinaCentarYOsa                                =       0;
	
	private float skrivenaPozadinaCentarXOsa                        =       0;
	private float skrivenaPozadinaCentarYOsa                        =       0;
	
	/// <summary>
	/// Despite their upper-case names, these are ordinary private instance fields rather than const
	/// values. They start at 0 and can change at runtime.
	/// </summary>
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X            =       0;
	private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y            =       0;
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X     =       0;
	private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y     =       0;
	
	private float aktuelnaPozicijaXPortaDoSkrivenePozadine          =       0;
	private float aktuelnaPozicijaYPortaDoSkrivenePozadine          =       0;
	
	private float aktuelnaPozicijaXSkrivenePozadine                 =       0;
	private float aktuelnaPozicijaYSkrivenePozadine                 =       0;
	
	private float pocetnaPozicijaXSkrivenePozadine                  =       0;
	private float pocetnaPozicijaYSkrivenePozadine                  =       0;
	
	/// <summary>
	/// Like the PORT_DO_* fields, this is a mutable float that only looks like a constant. It
	/// starts at 0.
	/// </summary>
	private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE              =       0;
	
	/// <summary>
	/// This is public but hidden in the Inspector, so other scripts can read and set it. A
	/// serialized scene value can replace false.
	/// </summary>
	[HideInInspector] public bool skrivenaPozadinaAktivna           = false;
	
	
	/// <summary>
	/// The wait range of 0.05 to 0.1 seconds works out to between 10 and 20 intervals per second.
	/// The 30 in MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE is a separate cap.
	/// </summary>
	private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE  =   30;
	
	private const int   MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE                   =   30;
	
	/// <summary>
	/// VREME_KADA_POCINJE_GASENJE_ZVEZDICE (1) lies inside TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE
	/// (1.5), which leaves a 0.5-second span between the two values.
	/// </summary>
	private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE                   =    1.5f;
	
	private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE                   =    1;
	
	private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE     =    0.05f;
	private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE     =    0.1f;
	
	/// <summary>
	/// The scale bounds 0.35 and 0.55 differ by 0.2.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE                  =    0.35f;
	private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE                  =    0.55f;
	
	private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE                =    3;
	private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE                =    2;
	
	private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5;
	
	[HideInInspector] public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine  = false;
	
	/// <summary>
	/// These two private timers start at 0 on every instance because Unity does not serialize them.
	/// </summary>
	private float protekloVremeOdPrethodneIspusteneZvezdice                       = 0;
	private float vremeCekanjaDoNaredneZvezdice                                   = 0;
	
	
	private int currentPlayerBrojPoena          = 0;
	
	/// <summary>
	/// Remaining time is kept twice: as this public int and as the private float below, each with
	/// its own starting value of 0.
	/// </summary>
	[HideInInspector] public int currentPlayerPreostaloVreme      = 0;
	private float currentPlayerFloatPreostaloVreme  = 0;
	/// <summary>
	/// No initializer is given, so the field starts at int's default of 0 unless the scene stores
	/// another value.
	/// </summary>
	[HideInInspector] public int currentPlayerTimedRelaxedMode;
	private int currentPlayerOsvojenBrojZvezdica                  = 0;
	
	private int brojZvezdica                    = 0;
	
	/// <summary>
	/// 370 divided by 18 is about 20.5, so this width holds about 20 characters of
	/// PROSECNA_SIRINA_SLOVA each.
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA                        = 370;
	private const float PROSECNA_SIRINA_SLOVA                                 =  18;
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA                   =   0.9f;
	
	/// <summary>
	/// Three of these durations are 0.25 seconds, while
	/// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA is 1.2 seconds.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN                       =   0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA     =   0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA        =   1.2f;
	/// <summary>
	/// At 0.05 seconds per step, 12 steps (UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) spread over 11 ×
	/// 0.05 = 0.55 seconds.
	/// </summary>
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA                    =   0.05f;
	private const float TOTAL_TIME_OF_ANIMATION                               =   0.25f;
	
	private float timeOfAnimationFadeIn                                       =   0;
	private float timeOfAnimationFadeInSkrivenaPozadina                       =   0;
	
	/// <summary>
	/// SCORE and TIME share a font size of 40 and a y offset of 53. Their x offsets differ, at 190
	/// and 110.
	/// </summary>
	private const int SCORE_VELICINA_FONTA                                    =  40;
	private const int TIME_VELICINA_FONTA                                     =  40;
	private const int SCORE_TEXT_POMERAJ_X                                    = 190;
	private const int SCORE_TEXT_POMERAJ_Y                                    =  53;
	private const int TIME_TEXT_POMERAJ_X                                     = 110;
	private const int TIME_TEXT_POMERAJ_Y                                     =  53;
	
	
	/// <summary>
	/// A speed of 1200 kept up for the 0.5 seconds of UKUPNO_VREME_ANIMIRANJA_SCORE covers 600
	/// units.
	/// </summary>
	private const float BRZINA_POMERANJA_POENA                                = 1200;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE                         =    0.5f;
	
	private const int   MAX_BROJ_ZVEZDICA_PO_POENU                            = 50;
	
	private const int   ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA                 =  0;
	private const int   ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA                 =  0;
	/// <summary>
	/// The scale range for point stars runs from 0.3 to 0.6, so the largest is twice the smallest.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICA_POEN                               =  0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN                               =  0.6f;
	
	/// <summary>
	/// These flags are public and serialized, so the false initializers here can be replaced by
	/// values saved in the scene.
	/// </summary>
	public bool animiranjePoena                                               = false;
	
	public bool animiranjeScore                                               = false;
	
	public bool animiranjeZvezdicaPoen                                        = false;
	
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN                        = 2;
	
	/// <summary>
	/// The minimum pause of 0.003 seconds is one tenth of DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN
	/// (0.03).
	/// </summary>
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN             = 0.03f;

	/// <summary>
	/// The X and Y offsets are both 20, so their range is square.
	/// </summary>
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN        = 20;
	
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN        = 20;
	
	private const float BRZINA_PADANA_ZVEZDICA_POEN                           = 10;
	
	private float timeOfAnimationScore                                        = 0;

	/// <summary>
	/// These hint references are public and set in the Inspector.
	/// </summary>
	public GameObject slikaZaHint;
	public Button buttonZaHint;

	/// <summary>
	/// ColorBlock is the Unity UI struct that holds a Selectable's normal, highlighted, pressed and
	/// disabled colours, along with a colour multiplier and fade duration. Being public, it is
	/// edited in the Inspector.
	/// </summary>
	public ColorBlock theColor;
	
	public GameObject[] mustraHint;
	
	/// <summary>
	/// This private slot starts null.
	/// </summary>
	private GameObject hintHint;
	
	/// <summary>
	/// Eight stars spaced 0.12 seconds apart span 8 × 0.12 = 0.96 seconds.
	/// </summary>
	private const int   BROJ_ZVEZDICA_ZA_HINT                                 =       8;
	
	private const float KASNJENJE_ZVEZDICE                                    =    0.12f;
	
	/// <summary>
	/// A radius of 50 gives a circle with a circumference of about 314 units.
	/// </summary>
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT           =     50;
	
	/// <summary>
	/// The 0 to 11 range matches the 12 items counted by UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
	/// </summary>
	[HideInInspector] public int   redniBrojPredmetaNaKojiPokazujeHint                                 =       0; //od 0 do 11
	[HideInInspector] public float trenutnoVremePunjenjaHint                                           =       0;
	
	/// <summary>
	/// The start and end hint positions are private and start at 0.
	/// </summary>
	private float pocetnaPozicijaXHint                                        =       0;
	
	private float pocetnaPozicijaYHint                                        =       0;
	
	private float krajnjaPozicijaXHint                                        =       0;
	
	private float krajnjaPozicijaYHint                                        =       0;
	
	private float timeOfAnimationHintTotal                                    =       0;
	
	/// <summary>
	/// This is public and hidden, so other scripts can read or set it. A serialized scene value can
	/// replace false.
	/// </summary>
	[HideInInspector] public bool hintUToku                                   =       false;
	
	/// <summary>
	/// The three totals rise as 2, 5 and 7 seconds. VREME_OKRETANJA_ZVEZDICE_HINT2 (0.38) fits
	/// about 13 times into the 5 seconds of HINT2.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_HINT1                          =       2f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT2                          =       5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2                        =       0.38f;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3                          =       7f;
	
	
	/// <summary>
	/// The appearance range of 20 to 22 seconds is longer than the 15-second duration. The x values
	/// of ±1300 lie 276 units beyond the ±1024 half-width, and start to end spans 2600 units.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR             =  15;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA                       =  80;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER          =   0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER         =   0.3f;
	/// <summary>
	/// The direction-change range of 0.2 to 0.3 seconds fits between 50 and 75 times into the
	/// 15-second duration.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR          =  20;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR          =  22;
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR                  = 1300;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR                  =   0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR                  = -1300;
	
	/// <summary>
	/// The blue variant mirrors the first one, running from -1300 to 1300 instead of from 1300 to
	/// -1300.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE             = -1300;
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE             =   0;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE             = 1300;
	
	/// <summary>
	/// This butterfly state is private, unserialized, and starts at 0 or false on each instance.
	/// </summary>
	private bool zanimacijaUTokuLeptir                                        = false;
	private float protekloVremeOdPrethodneZanimacijeLeptir                    =  0;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir                  =  0;
	private float protekloVremeNakonPromeneSmeraLeptira                       =  0;
	private int redniBrojZanimacijeLeptir					              	  =  0;
	private float pocetnaPozicijaXZanimacijeLeptir				              =  0;
	private float pocetnaPozicijaYZanimacijeLeptir				              =  0;
	private float krajnjaPozicijaXZanimacijeLeptir			              	  =  0;
	private float krajnjaPozicijaYZanimacijeLeptir				              =  0;
    private float trenutnaPozicijaXZanimacijeLeptir                           =  0;
    private float trenutnaPozicijaYZanimacijeLeptir                           =  0;
	private float timeOfAnimationZanimacijeLeptir				              =  0;
	
	/// <summary>
	/// scaleLeptir is a mutable copy of the 0.7 constant, so it can change at runtime while
	/// SCALE_NORMAL_LEPTIR stays fixed.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR                  = 0.7f;
	private       float scaleLeptir                          = SCALE_NORMAL_LEPTIR;
	
	[HideInInspector] public bool animiranjeNadjenogPredmeta  	              = false; //info da li se animira upravo uhvaceni predmet
	
	/// <summary>
	/// The zoom range is 1 to 2. The edge margins are 150 units on each axis, and
	/// MAX_POMERAJ_JURENJA_HINTA is 1000.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN 			              = 0.5f;
	private const float MIN_ZUMIRANJE 							              = 1;
	private const float MAX_ZUMIRANJE 							              = 2;
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN         = 150;
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN         = 150;
	private const float MAX_POMERAJ_JURENJA_HINTA   				              = 1000;
	
	private float timeOfAnimationZoomIn							              =   0;
	
	/// <summary>
	/// There are three separate zoom flags. Two of them differ only in Lokacija versus Lokacije, so
	/// each name refers to a different field.
	/// </summary>
	[HideInInspector] public bool zumiranjeUkljuceno                          = false;
	[HideInInspector] public bool zumiranjeUkljucenoSkrivenaLokacija          = false;
	[HideInInspector] public bool zumiranjeUkljucenoSkriveneLokacije          = false;
	
	private float pozadinaCentarXOsaUvecan                                    =       0;
	private float pozadinaCentarYOsaUvecan                                    =       0;
	
	private float skrivenaPozadinaCentarXOsaUvecan                            =       0;
	private float skrivenaPozadinaCentarYOsaUvecan                            =       0;
	
	/// <summary>
	/// The current, old and delta mouse values are kept as three private pairs that all start at 0.
	/// </summary>
	private float mousePosX        =       0;
	private float mousePosY        =       0;
	
	private float oldMousePosX     =       0;
	private float oldMousePosY     =       0;
	
	private float deltaMousePosX   =       0;
	private float deltaMousePosY   =       0;
	
	
	/// <summary>
	/// These two maxima are private floats that start at 0.
	/// </summary>
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa         =       0;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa         =       0;
	
	
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
	/// <summary>
	/// The YES and NO buttons mirror each other at x ±135, both at y -160.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X      = -135;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y      = -160;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X       = 135;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y       = -160;
	
	/// <summary>
	/// The title and the two rows sit at x 0 with y values of 150, 30 and -30.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X    = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y    = 150;
	
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X  = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y  =  30;
	
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;
	
	/// <summary>
	/// This 0.25-second duration matches the other dialog durations below.
	/// </summary>
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	
	private float timeOfAnimationLeaveCurrentLevel                       = 0;
	
	private const float TIMES_UP_POZADINA_KOORDINATA_X               = 0;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y               = 0;
	/// <summary>
	/// TRY_AGAIN sits at y -190, the same as LEVEL_FINISHED_CONTINUE.
	/// </summary>
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X              = 0;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y              = -190;
	
	/// <summary>
	/// The title and the four rows run down through y 200, 120, 60, -20 and -80, all at x 0.
	/// </summary>
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X            = 0;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y            = 200;

	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X          = 0;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y          = 120;
	
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X         = 0;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y         = 60;
	
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X         = 0;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y         = -20;
	
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X       = 0;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y       = -80;
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP     = 0.25f;
	
	private float timeOfAnimationTimesUp                             = 0;
	
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X         = 0;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y         = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X         = 0;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y         = -190;
	
	/// <summary>
	/// The title at y 200 matches the TIMES_UP title. The first row is offset to x -160.
	/// </summary>
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X           = 0;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y           = 200;
	
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X         = -160;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y         = 115;
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	
	private float timeOfAnimationLevelFinished                       = 0;
	
	/// <summary>
	/// The WATCH_OUT block is centred at x 687, 10 left of TIME_KOORDINATA_X.
	/// </summary>
	private const float WATCH_OUT_POZADINA_KOORDINATA_X              = 687;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y              = 50;
	
	private const float WATCH_OUT_OK_KOORDINATA_X                    = 687;
	private const float WATCH_OUT_OK_KOORDINATA_Y                    = -140;
	
	/// <summary>
	/// The arrow's x of 697 equals TIME_KOORDINATA_X, and its y of 420 is 124 below
	/// TIME_KOORDINATA_Y (544). With an amplitude of 20, it moves between y 400 and 440 around that
	/// point.
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_X              = 697;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y              = 420;
	private const float WATCH_OUT_BRZINA_STRELICE                    = 10;
	private const float AMPLITUDA_STRELICE                           = 20;
	/// <summary>
	/// These arrow position and time fields are private and start at 0.
	/// </summary>
	private float trenutnaPozicijaXWatchOutStrelica                  = 0;
	private float trenutnaPozicijaYWatchOutStrelica                  = 0;
	private float timeOfAnimationStrelica                            = 0;
	
	/// <summary>
	/// The title and rows descend in 60 or 80 unit steps: 240, 160, 100, 40 and -20.
	/// </summary>
	private const float WATCH_OUT_NASLOV_KOORDINATA_X                = 687;
	private const float WATCH_OUT_NASLOV_KOORDINATA_Y                = 240;

	private const float WATCH_OUT_PRVI_RED_KOORDINATA_X              = 687;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y              = 160;
	
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X             = 687;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y             = 100;
	
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_X             = 687;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y             = 40;
	
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X           = 687;
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y           = -20;
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT    = 0.25f;
	
	private float timeOfAnimationWatchOut                            = 0;
	
	/// <summary>
	/// This flag is public but hidden in the Inspector, and it starts false.
	/// </summary>
	[HideInInspector] public bool watchOutJeAktiviran                = false;
	
	/// <summary>
	/// The RELAXED_MODE block is centred at x 597. The toggle is 110 to the left of that, and the
	/// fifth row is 60 to the right.
	/// </summary>
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X           = 597;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y           = 50;
	
	private const float RELAXED_MODE_OK_KOORDINATA_X                 = 597;
	private const float RELAXED_MODE_OK_KOORDINATA_Y                 = -210;
	
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X              = 487;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y              = -120;
	
	/// <summary>
	/// The title and rows run down through y 290, 200, 140, 60, 0 and -80, with OK lowest at -210.
	/// </summary>
	private const float RELAXED_MODE_NASLOV_KOORDINATA_X             = 597;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y             = 290;

	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X           = 597;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y           = 200;
	
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X          = 597;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y          = 140;
	
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X          = 597;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y          = 60;
	
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X        = 597;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y        = 0;

	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X           = 657;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y           = -80;

	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	
	private float timeOfAnimationRelaxedMode                             = 0;
	
	/// <summary>
	/// Stars 1 and 3 mirror each other at x ±170 and y -40, with star 2 at the origin.
	/// ROTACIJA_ZVEZDICA1 and ROTACIJA_ZVEZDICA3 mirror the same way at ±20.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X       = -170;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y       =  -40;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X       =    0;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y       =    0;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X       =  170;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y       =  -40;
	
	private const float ROTACIJA_ZVEZDICA1                           =   20;
	private const float ROTACIJA_ZVEZDICA3                           =  -20;
	
	/// <summary>
	/// This text position of (130, 115) is the x-mirror of LEVEL_FINISHED_PRVI_RED (-160, 115) only
	/// in y; the x values differ.
	/// </summary>
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X            =  130;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y            =  115;
	
	/// <summary>
	/// The alpha floor is 0.5, so the alpha never falls below half opacity.
	/// </summary>
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
	
	/// <summary>
	/// The 1.5-second duration of one star holds 15 gaps of VREME_IZMEDJU_SUSEDNIH_ZVEZDICA (0.1).
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	
	/// <summary>
	/// BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU (4000) is ten times
	/// VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU (400). Both are far larger than
	/// BROJ_POENA_ZA_JEDNU_SEKUNDU (15).
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	
	/// <summary>
	/// A scale of 1.1 enlarges by 10 percent, and the alpha of 0.5 and duration of 0.5 seconds are
	/// the same number.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123                 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123                = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123  = 0.5f;
	
	/// <summary>
	/// Each of the three stars has its own set flag, in-progress flag and timer, all of which start
	/// false or 0.
	/// </summary>
	private bool postavljenaZvezdica1           = false;
	private bool postavljenaZvezdica2           = false;
	private bool postavljenaZvezdica3           = false;
	
	private bool animiranjeZvezdice1UToku    = false;
	private bool animiranjeZvezdice2UToku    = false;
	private bool animiranjeZvezdice3UToku    = false;
	
	private float timeOfAnimationZvezdica1   = 0;
	private float timeOfAnimationZvezdica2   = 0;
	private float timeOfAnimationZvezdica3   = 0;
	
	/// <summary>
	/// The totals for timed mode and relaxed mode are kept in separate private counters that start
	/// at 0.
	/// </summary>
	private int brojPoenaIgracaLevelCompleted               = 0;
	private int brojPoenaIgracaLevelCompletedIzTimedMode    = 0;
	private int brojPoenaIgracaLevelCompletedIzRelaxedMode = 0;
	
	private int ukupanPrebaceniBrojPoena    = 0;

	/// <summary>
	/// The displayed score and displayed time are kept apart from the source values
	/// brojPoenaIgracaIzScore and brojPoenaIgracaIzTime.
	/// </summary>
	private int brojPoenaKojiSePrikazujuUScore    = 0;
	private int vremeKojeSePrikazujeUTime         = 0;
	
	private int brojPoenaIgracaIzScore    = 0;
	private int brojPoenaIgracaIzTime     = 0;
	
	/// <summary>
	/// A gap of 0.01 seconds is 100 gaps per second.
	/// </summary>
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	
	private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena  = 0;

	/// <summary>
	/// Separate indices for Score and Time let the two sequences run apart from each other.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceScore = 0;
	private int indexPoslednjeIspusteneZvezdiceTime  = 0;
	
	/// <summary>
	/// The starting size and alpha are both 0, and the duration is 0.4 seconds.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO       = 0f;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO          = 0f;
	
	/// <summary>
	/// The main view and the SkriveneLokacije view each keep their own coordinate pair.
	/// </summary>
	private float klikUPraznoKoordinataX                     = 0;
	private float klikUPraznoKoordinataY                     = 0;
	
	private float klikUPraznoSkriveneLokacijeKoordinataX     = 0;
	private float klikUPraznoSkriveneLokacijeKoordinataY     = 0;
	
	private float timeOfAnimationKlikUPrazno                 = 0;
	
	private bool animacijaUTokuKlikUPrazno                   = false;
	
	private bool animiranjeUTokuIzScore                      = false;
	private bool animiranjeUTokuIzTime                       = false;

	private bool cekamoPrikazPoena                           = false;

	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;

	/// <summary>
	/// The start positions equal SCORE_KOORDINATA (-697, 544) and TIME_KOORDINATA (697, 544). Their
	/// caps are 300 and 1000.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y =  544;
	
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y =  544;

	/// <summary>
	/// indexZaCekanje is a private int starting at 0. Its cap of 20000 is well within int range.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
	
	private int indexZaCekanje = 0;

	/// <summary>
	/// These are public prefab references set in the Inspector. Several button entries are arrays,
	/// each holding its own GameObjects.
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
	
	/// <summary>
	/// The big star and its Ghost twin are separate prefabs, which match the six zvezdica*Velika
	/// slots further down.
	/// </summary>
	public GameObject mustraZvezdicaVelika;
	public GameObject mustraZvezdicaVelikaGhost;
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;
	
	public GameObject mustraKlikUPrazno;
	
	/// <summary>
	/// These private slots are not serialized and start null. Many come in pairs whose second
	/// member ends in SkrivenaLokacija.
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
    /// These are public references, including one to a LevelTimedRelaxedModeScript component, all
    /// set in the Inspector.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	
	/// <summary>
	/// Each of the three stars has a normal slot and a Ghost slot, and all six start null.
	/// </summary>
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;
	
	/// <summary>
	/// This pair matches the two klikUPrazno coordinate pairs: one for the main view and one for
	/// SkriveneLokacije.
	/// </summary>
	private GameObject klikUPrazno;
	private GameObject klikUPraznoSkriveneLokacije;
}
