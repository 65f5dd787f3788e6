/*
 * Declares the state of one level as a Unity MonoBehaviour. It holds fixed layout and timing
 * constants, public fields that Unity serializes and fills from the Inspector (GameObject
 * templates, Text, Button, Toggle and Image references), and private fields for runtime objects,
 * timers and flags. All non-static fields are instance members, so their values last for the life
 * of the component. Several on-screen panels are declared twice: once as a plain private
 * GameObject and once as a twin whose name ends in SkrivenaLokacija. Changing a panel therefore
 * usually means touching both fields and its coordinate constants.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour, ILevelScript
{
	/// <summary>
	/// Static, so one value is shared by every Level15 instance and can be read without an
	/// instance. Like any unassigned static string, it stays null until set.
	/// </summary>
	public static string docpath;

    //kamera za skrivenu pozadinu
    public Camera kameraZaSkrivenuPozadinu;

    /// <summary>
    /// 2048 by 1152 is a 16:9 ratio (2048 / 1152 ≈ 1.78). The half sizes, 1024 and 576, bound the
    /// widget placement constants at the end of this class.
    /// </summary>
    public const float SIRINA_EKRANA = 2048;
    public const float VISINA_EKRANA = 1152;
	/// <summary>
	/// Int copy of the same 1152 value as VISINA_EKRANA. If the layout height changes, both must be
	/// changed together.
	/// </summary>
	const int VISINA_KAMERE = 1152;

    /// <summary>
    /// 1024 by 768 is a 4:3 ratio, unlike the 16:9 main layout. Its width is exactly half of
    /// SIRINA_EKRANA (2048 / 2 = 1024).
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768;
    public const float SIRINA_SKRIVENE_POZADINE = 1024;

    /// <summary>
    /// Fixed x/y for the hidden-background camera. An x of 10000 lies far beyond the ±1024 half
    /// width of the main layout.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;
    /// <summary>
    /// Mutable public counterparts of the const pair above. Other scripts and the Inspector can
    /// read and overwrite them.
    /// </summary>
    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;

    //da li igrac ima cheat ukljucen ili iskljucen
    private bool cheat;

    /// <summary>
    /// Public GameObject fields are serialized by Unity and assigned in the Inspector. If left
    /// unassigned they are null at runtime.
    /// </summary>
    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;

    //stringovi za ispis u level score i time
    public Text textScore;
    public Text textTime;

    /// <summary>
    /// Panel object and Text are separate references, so showing the panel and changing its text
    /// are independent operations.
    /// </summary>
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;

    public GameObject slikaZaMenijeULevelu;

    const int UKUPAN_BROJ_NIVOA = 120; //broj stvarnih levela u igri
    const int UKUPAN_BROJ_PREDMETA = 60; //ukupan broj predmeta u igri
    /// <summary>
    /// 45 + 15 = 60, which equals UKUPAN_BROJ_PREDMETA, so the two per-image counts split the full
    /// item total. Changing either count breaks that sum unless the total changes too.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45; //broj predmeta za svaki level
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15; //za svako od hidden places mesta
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    /// <summary>
    /// 10 + 2 = 12, matching UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. That is 10 of the 45 main-image
    /// items and 2 of the 15 second-image items.
    /// </summary>
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;

    const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    /// <summary>
    /// Serialized strings whose text is supplied in the Inspector rather than in code.
    /// </summary>
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;

    public GameObject slikaZaMenijeULeveluSkrivenaLokacija;

    /// <summary>
    /// Fully qualified UnityEngine.UI.Image even though that namespace is imported above. The array
    /// length is set in the Inspector.
    /// </summary>
    public UnityEngine.UI.Image [] images;

    /// <summary>
    /// A fixed byte count, held as an int constant.
    /// </summary>
    const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    /// <summary>
    /// Serialized templates. The private fields just below (pozadina, podlogaZaHint,
    /// podlogaZaImenaPredmeta) are separate references of the same type, not the templates
    /// themselves.
    /// </summary>
    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;

    /// <summary>
    /// Array form lets the Inspector supply several objects, while
    /// mustraZvezdiceZaPortDoSkrivenePozadine and the rest are single references.
    /// </summary>
    public GameObject[] mustraPortDoSkrivenePozadine;
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;
    public GameObject mustraSkrivenaPozadina;
	public GameObject mustraOkvirSkrivenePozadine;
    private GameObject pozadina;
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;

    //za pogodjavanje objekata
    private RaycastHit2D[] hits;

    #region PARAMETRI
    //za pomeranje pozadine
    private float pozadinaCentarXOsa;
    /// <summary>
    /// Pairs with pozadinaCentarXOsa. Each background's centre has an enlarged twin further down
    /// under the Uvecan names.
    /// </summary>
    private float pozadinaCentarYOsa;
    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;

    /// <summary>
    /// Despite their upper-case constant-style names, these four are ordinary mutable private
    /// floats, not const, and can change at runtime. The UVECAN pair is a second coordinate set
    /// next to the normal one.
    /// </summary>
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;
    /// <summary>
    /// Current-position pair kept separately from the PORT_DO_SKRIVENE_POZADINE values above.
    /// </summary>
    private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    private float aktuelnaPozicijaYPortaDoSkrivenePozadine;

    /// <summary>
    /// Current and starting position pairs for the hidden background.
    /// KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE has an x value only, with no matching y field.
    /// </summary>
    private float aktuelnaPozicijaXSkrivenePozadine;
    private float aktuelnaPozicijaYSkrivenePozadine;
    private float pocetnaPozicijaXSkrivenePozadine;
    private float pocetnaPozicijaYSkrivenePozadine;
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

    /// <summary>
    /// Public bool field, false until something sets it.
    /// </summary>
    public bool skrivenaPozadinaAktivna;

    //za animaciju jedne zvezdice skrivene pozadine
    const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;
    /// <summary>
    /// Upper bound of 30. Thirty waits at the 0.05 s minimum below add up to 1.5 s, the same as
    /// TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    /// <summary>
    /// 1.5 s duration against a 1 s value for VREME_KADA_POCINJE_GASENJE_ZVEZDICE leaves a 0.5 s
    /// span between the two.
    /// </summary>
    const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;
	/// <summary>
	/// Wait range of 0.05 to 0.1 s between stars, stored in vremeCekanjaDoNaredneZvezdice.
	/// </summary>
	const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
	const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
	/// <summary>
	/// Scale range of 0.35 to 0.55.
	/// </summary>
	const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
    const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;
    /// <summary>
    /// Starting offset limit of 5 units from the pointer position.
    /// </summary>
    const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;

    /// <summary>
    /// Public flag plus two private timers. These persist between frames because they are fields
    /// rather than locals.
    /// </summary>
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;
    private float protekloVremeOdPrethodneIspusteneZvezdice;
    private float vremeCekanjaDoNaredneZvezdice;

	//parametri za ispis skora na mustru
    private int currentPlayerBrojPoena;
    /// <summary>
    /// Public int and private float for remaining time. The float can hold fractions of a second
    /// that the int cannot.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    /// <summary>
    /// Public int, so it is visible to other scripts and the Inspector, unlike the neighbouring
    /// private score fields.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;
    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    //za animiranje ispisa nadjenog predmeta
    const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
    /// <summary>
    /// 370 / 18 ≈ 20.6, so roughly 20 characters of average width fit in
    /// SIRINA_ZA_ISPIS_IMENA_PREDMETA.
    /// </summary>
    const float PROSECNA_SIRINA_SLOVA = 18; //na osnovu ove srednje vrednosti i stvarne duzine stringa predmeta racuna se duzina ispisa reci
    const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    /// <summary>
    /// Fade durations: 0.25 s for both general fades and 1.2 s for item names. The next name is
    /// delayed by 0.05 s.
    /// </summary>
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
	const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    public bool animiranjeNadjenogPredmeta;
    private float timeOfAnimationFadeIn;
    private float timeOfAnimationFadeInSkrivenaPozadina;

    //za animiranje prebacivanja poena i zvezdica
    const int SCORE_VELICINA_FONTA = 40;
    const int TIME_VELICINA_FONTA = 40;
    const int SCORE_TEXT_POMERAJ_X = 190;
    const int SCORE_TEXT_POMERAJ_Y = 53;
    const int TIME_TEXT_POMERAJ_X = 110;
    const int TIME_TEXT_POMERAJ_Y = 53;
    /// <summary>
    /// Speed of 1200 units per second alongside two durations, 0.25 s and 0.5 s.
    /// </summary>
    const float BRZINA_POMERANJA_POENA = 1200f;
    const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    /// <summary>
    /// At most 50 stars per point.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    /// <summary>
    /// Public flags, readable by other scripts, each paired with separate timers.
    /// </summary>
    public bool animiranjePoena;
    public bool animiranjeScore;
    private float timeOfAnimationScore;
    public bool animiranjeZvezdicaPoen;

    //za animiranje jedne zvezdice poen
    const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
    /// <summary>
    /// The 0.003 s minimum pause is one tenth of DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN (0.03
    /// s).
    /// </summary>
    const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    /// <summary>
    /// Equal x and y offsets of 20 units.
    /// </summary>
    const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    const float BRZINA_PADANA_ZVEZDICA_POEN = 10f; //ovo je odnos izmedju brzine pomeranja score i padanja zvezdica poen

    //za hint dugme
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    /// <summary>
    /// ColorBlock is Unity's set of tints for a Selectable's normal, highlighted, pressed and
    /// disabled states, such as the Button above. Being public, it is editable in the Inspector.
    /// </summary>
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    private GameObject hintHint;
    /// <summary>
    /// 8 stars with a 0.12 s stagger. If each star starts one step after the previous one, the
    /// eighth starts 7 × 0.12 = 0.84 s after the first.
    /// </summary>
    const int BROJ_ZVEZDICA_ZA_HINT = 8;
    const float KASNJENJE_ZVEZDICE = 0.12f;
    /// <summary>
    /// Three durations that grow from 2 s to 5 s to 7 s.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;
    /// <summary>
    /// Rotation radius of 50 units, with one turn taking 0.38 s.
    /// </summary>
    const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;
    const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    /// <summary>
    /// Public index and fill time, so other scripts can read or set them.
    /// </summary>
    public int redniBrojPredmetaNaKojiPokazujeHint;
    public float trenutnoVremePunjenjaHint;
    /// <summary>
    /// Start and end point pairs for the hint, kept as fields so they survive between frames.
    /// </summary>
    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;
    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;
    private float timeOfAnimationHintTotal;
    public bool hintUToku;

    //za animiranje cudnog leptira
    const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
    const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;
    const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    /// <summary>
    /// The butterfly appears after a delay of 20 to 22 s.
    /// </summary>
    const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
    const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;
    /// <summary>
    /// An x of ±1300 lies beyond the ±1024 half width of the 2048 layout. This one runs from +1300
    /// to −1300.
    /// </summary>
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;

    /// <summary>
    /// Mirror of the values above: the blue one runs from −1300 to +1300, the opposite direction.
    /// </summary>
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;

    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;
    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;
    private bool zanimacijaUTokuLeptir;
    private float protekloVremeOdPrethodneZanimacijeLeptir;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
    private float protekloVremeNakonPromeneSmeraLeptira;
    /// <summary>
    /// Position, timing and count fields for the butterfly. Start, end and current position are
    /// each stored as separate x/y floats.
    /// </summary>
    private int redniBrojZanimacijeLeptir;
    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;
    private float trenutnaPozicijaXZanimacijeLeptir;
    private float trenutnaPozicijaYZanimacijeLeptir;
    private float timeOfAnimationZanimacijeLeptir;

    /// <summary>
    /// Normal scale constant of 0.7. scaleLeptir is a separate mutable value.
    /// </summary>
    const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir;

    //zumiranje
    const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    /// <summary>
    /// Zoom range of 1× to 2×, reached over 0.5 s.
    /// </summary>
    const float MIN_ZUMIRANJE = 1f;
    const float MAX_ZUMIRANJE = 2f;

    //ukljucivanje i iskljucivanje mode-a zoom-iranja
    public GameObject[] mustraZoomIn;
    private GameObject zoomIn;
    private GameObject zoomInSkrivenaLokacija;
    private float timeOfAnimationZoomIn;
    /// <summary>
    /// Three distinct public flags: plain, SkrivenaLokacija and SkriveneLokacije. Setting one
    /// leaves the others unchanged.
    /// </summary>
    public bool zumiranjeUkljuceno;
    public bool zumiranjeUkljucenoSkrivenaLokacija;
    public bool zumiranjeUkljucenoSkriveneLokacije;

    /// <summary>
    /// Enlarged counterparts of the centre coordinates declared in the PARAMETRI block above.
    /// </summary>
    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;
    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan;

    /// <summary>
    /// Current, old and delta pointer positions are independent fields. Nothing keeps the delta
    /// equal to current minus old unless code assigns it.
    /// </summary>
    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;

    /// <summary>
    /// Edge margins of 150 units on each axis, with a 1000-unit displacement cap.
    /// </summary>
    const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    const float MAX_POMERAJ_JURENJA_HINTA = 1000;

    /// <summary>
    /// Per-axis maximum distances, stored as mutable private floats.
    /// </summary>
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    //za wathc out animaciju
    const float WATCH_OUT_POZADINA_KOORDINATA_X = 687; 
	/// <summary>
	/// Panel and OK button share x = 687. The arrow sits 10 units further right at 697.
	/// </summary>
	const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
	const float WATCH_OUT_OK_KOORDINATA_X = 687; 
	const float WATCH_OUT_OK_KOORDINATA_Y = -140;
	const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
	const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
    /// <summary>
    /// Arrow speed of 10 with an amplitude of 20 units.
    /// </summary>
    const float WATCH_OUT_BRZINA_STRELICE = 10f;
    const float AMPLITUDA_STRELICE = 20f;
    const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
    const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687;
    /// <summary>
    /// Text rows step down by 60 units: 160, 100, 40, −20.
    /// </summary>
    const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
	
    /// <summary>
    /// Serialized templates. The private fields below hold the plain and SkrivenaLokacija objects
    /// for the panel, the OK button and the arrow.
    /// </summary>
    public GameObject mustraWatchOutPozadina;
    public GameObject [] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;
    private GameObject watchOutPozadina;
    private GameObject watchOutPozadinaSkrivenaLokacija;
    private GameObject watchOutOK;
    private GameObject watchOutOKSkrivenaLokacija;
    private GameObject watchOutStrelica;
    private GameObject watchOutStrelicaSkrivenaLokacija;
    /// <summary>
    /// Current arrow position and two animation timers, kept across frames.
    /// </summary>
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;
    private float timeOfAnimationStrelica;
    private float timeOfAnimationWatchOut;
    /// <summary>
    /// Public flag, false by default.
    /// </summary>
    public bool watchOutJeAktiviran;

    //za leave current level animaciju
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
    /// <summary>
    /// Yes and No buttons mirror each other at x = ±135 on the same y of −160.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
    /// <summary>
    /// Title at 150, with rows at 30 and −30, symmetric about zero.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

	public GameObject mustraLeaveCurrentLevelPozadina;
    /// <summary>
    /// Arrays for the buttons. The plain and SkrivenaLokacija twins are held in separate private
    /// fields.
    /// </summary>
    public GameObject [] mustraLeaveCurrentLevelYes;
    public GameObject [] mustraLeaveCurrentLevelNo;
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelYesSkrivenaLokacija;
    private GameObject leaveCurrentLevelNo;
    private GameObject leaveCurrentLevelNoSkrivenaLokacija;
    private float timeOfAnimationLeaveCurrentLevel;

    //za timesUp animaciju
    const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
    /// <summary>
    /// The panel is centred at 0,0 and the Try Again button sits at −190.
    /// </summary>
    const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
    /// <summary>
    /// Row y values are 120, 60, −20, −80. The gap is 60 within each pair and 80 between the pairs.
    /// </summary>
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

	public GameObject mustraTimesUpPozadina;
    /// <summary>
    /// Array template for Try Again, with plain and SkrivenaLokacija private twins.
    /// </summary>
    public GameObject [] mustraTimesUpTryAgain;
    private GameObject timesUpPozadina;
    private GameObject timesUpPozadinaSkrivenaLokacija;
    private GameObject timesUpTryAgain;
    private GameObject timesUpTryAgainSkrivenaLokacija;
    private float timeOfAnimationTimesUp;

    //za levelFinished animaciju
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;
    /// <summary>
    /// Continue button at −190 and title at 200, matching the times-up layout. The single text row
    /// is offset left to x = −160.
    /// </summary>
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    /// <summary>
    /// Unlike the other panels, this one has no SkrivenaLokacija twin fields.
    /// </summary>
    public GameObject mustraLevelFinishedPozadina;
    public GameObject [] mustraLevelFinishedContinue;
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;
    private float timeOfAnimationLevelFinished;

    //za relaxed level animaciju
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    /// <summary>
    /// Panel, OK button and title share x = 597. The toggle sits 110 units left at 487, and the
    /// fifth row 60 units right at 657.
    /// </summary>
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
    const float RELAXED_MODE_OK_KOORDINATA_X = 597; 
	const float RELAXED_MODE_OK_KOORDINATA_Y = -210;
    const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
    const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;
    const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597;
    const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
    /// <summary>
    /// Rows at 200 and 140, then 60 and 0, each pair 60 apart.
    /// </summary>
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    public GameObject mustraRelaxedModePozadina;
    public GameObject [] mustraRelaxedModeOK;
    private GameObject relaxedModePozadina;
    private GameObject relaxedModePozadinaSkrivenaLokacija;
    private GameObject relaxedModeOK;
    private GameObject relaxedModeOKSkrivenaLokacija;
    /// <summary>
    /// Only a SkrivenaLokacija toggle field exists. The plain toggle is the public
    /// levelTimedRelaxedModeToggle below.
    /// </summary>
    public GameObject [] mustraRelaxedModeToggleSkrivenaLokacija;
    private GameObject relaxedModeToggleSkrivenaLokacija;
    private float timeOfAnimationRelaxedMode;

    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    /// <summary>
    /// Public references assigned in the Inspector. LevelTimedRelaxedModeScript is a project type.
    /// </summary>
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    //za level completed animaciju
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
    /// <summary>
    /// Stars 1 and 3 mirror each other at x = ±170 on y = −40, with star 2 centred higher at 0,0.
    /// Their rotations are also mirrored at +20 and −20.
    /// </summary>
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
    const float ROTACIJA_ZVEZDICA1 = 20f;
    const float ROTACIJA_ZVEZDICA3 = -20f;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;
    /// <summary>
    /// Each of the three stars has a normal and a Ghost object, created from the two templates.
    /// </summary>
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;
    /// <summary>
    /// One placed flag, one running flag and one timer for each of the three stars.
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


    //za animaciju score i time od samog pocetka levela
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    /// <summary>
    /// Stars travel with an amplitude of 500 units over 1.5 s, released 0.1 s apart, with alpha
    /// going no lower than 0.5.
    /// </summary>
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// Integer rates per second: 15, 4000 and 400.
    /// </summary>
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// Scale factor of 1.1 and minimum alpha of 0.5 over 0.5 s.
    /// </summary>
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	
    /// <summary>
    /// The completed-level total and its timed and relaxed parts are stored as three separate ints.
    /// </summary>
    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;

    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;
    
    /// <summary>
    /// Minimum step of 0.01 s, checked against ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena.
    /// </summary>
    const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;
    private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;
	private bool cekamoPrikazPoena;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	
	/// <summary>
	/// Up to 300 stars start at −697, 544, the same point as SCORE_KOORDINATA.
	/// </summary>
	const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
	/// <summary>
	/// Up to 1000 stars start at 697, 544, the same point as TIME_KOORDINATA.
	/// </summary>
	const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
	/// <summary>
	/// Frame cap of 20000, with indexZaCekanje as its counter field.
	/// </summary>
	const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    private int indexZaCekanje;

    public GameObject[] mustraBackToMainMenu;
    public GameObject[] mustraPredmeti;
    public GameObject mustraZvezdicaZaHint;
    public GameObject[] mustraPrikazPoena;
    public GameObject mustraZvezdicaPoen;
    public GameObject mustraScore;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraTime;
    public GameObject mustraZvezdicaTime;
    public GameObject mustraKrugZaVaranje;
    public GameObject mustraKlikUPrazno;
    /// <summary>
    /// 0.4 s duration. Starting size and alpha are both 0.
    /// </summary>
    const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;
    private GameObject portDoSkrivenePozadine;
    private GameObject krugZaVaranjePortaSkrivenePozadine;
    private GameObject skrivenaPozadina;
	private GameObject okvirSkrivenePozadine;
    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;
    /// <summary>
    /// Separate position pairs for the plain and SkrivenaLokacija objects.
    /// </summary>
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;
    private float timeOfAnimationKlikUPrazno;
    private bool animacijaUTokuKlikUPrazno;

	/// <summary>
	/// Placement constants. Each lies within ±1024 by ±576, half of SIRINA_EKRANA and
	/// VISINA_EKRANA. The hint shares the −927, −512 point of its base, and score/time mirror each
	/// other at x = ±697.
	/// </summary>
	const int POZADINA_KOORDINATA_X = 0;
	const int POZADINA_KOORDINATA_Y = 0;
	const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
	const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
	const int HINT_KOORDINATA_X = -927;
	const int HINT_KOORDINATA_Y = -512;
	const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	/// <summary>
	/// Same x as BACK_TO_MAIN_MENU (928), and the same y as PODLOGA_ZA_PREDMETE (−480).
	/// </summary>
	const int ZOOM_IN_KOORDINATA_X = 928;
	const int ZOOM_IN_KOORDINATA_Y = -480;
	const int SCORE_KOORDINATA_X = -697;
	const int SCORE_KOORDINATA_Y = 544;
	const int TIME_KOORDINATA_X = 697;
	const int TIME_KOORDINATA_Y = 544;
	
    #endregion PARAMETRI
}
