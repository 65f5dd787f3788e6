using UnityEngine;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour, ILevelScript
{
    public static string docpath;

    public Camera kameraZaSkrivenuPozadinu;

    /// <summary>
    /// The design canvas is 2048 by 1152, a 16:9 frame, and the layout coordinates below are
    /// measured from its centre. Its half extents are 1024 by 576, so an x near ±1024 or a y near
    /// ±576 sits on an edge.
    /// </summary>
    public const float SIRINA_EKRANA = 2048f;
    public const float VISINA_EKRANA = 1152f;
    public const float VISINA_SKRIVENE_POZADINE = 768f;
    /// <summary>
    /// The hidden scene is 1024 by 768, a 4:3 frame. It is half the canvas width and two thirds of
    /// its height, so it cannot fill the main view at 1:1.
    /// </summary>
    public const float SIRINA_SKRIVENE_POZADINE = 1024f;
    /// <summary>
    /// The hidden-scene camera sits at x = 10000, far to the right of the main canvas, which spans
    /// only -1024 to 1024. This keeps the two scenes from overlapping in world space.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0.0f;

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

    private RaycastHit2D[] hits;

    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// This equals VISINA_EKRANA, so the camera's vertical extent matches the 1152-unit canvas
    /// height.
    /// </summary>
    private const int VISINA_KAMERE = 1152;

    //cheat za local testiranja svih nivoa
    private bool cheat;

    private const int UKUPAN_BROJ_NIVOA = 120;
    private const int UKUPAN_BROJ_PREDMETA = 60;
    /// <summary>
    /// 45 main-picture items plus the 15 items on the next line give the 60 in
    /// UKUPAN_BROJ_PREDMETA. Keep the three values consistent when changing any of them.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    /// <summary>
    /// 10 sought in the main picture plus 2 in the hidden scene give the 12 sought items above. The
    /// same sum rule applies to these three values.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    //teksutualna stringova za lokalizacije
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;

    //==============================================
    //1 - deo struktura
    //==============================================
    #region deo struktura

    //koordinate prilikom instanciranja
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The hint button shares the coordinates of its backing panel, so the two stay stacked. Move
    /// them together.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;

    /// <summary>
    /// The back and zoom buttons share x = 928, which is 96 units inside the right edge at 1024.
    /// They are stacked 64 units apart vertically.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;

    /// <summary>
    /// Score and time mirror each other about the vertical centre line, at ±697. The y of 544 is 32
    /// units below the top edge at 576.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;

    private float pozadinaCentarXOsa;
    private float pozadinaCentarYOsa;
    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;

    //dimenzije prozora za skrivenu pozadinu
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

    //skrivena lokacija
    private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    private float aktuelnaPozicijaYPortaDoSkrivenePozadine;
    private float aktuelnaPozicijaXSkrivenePozadine;
    private float aktuelnaPozicijaYSkrivenePozadine;
    private float pocetnaPozicijaXSkrivenePozadine;
    private float pocetnaPozicijaYSkrivenePozadine;
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
    public bool skrivenaPozadinaAktivna;

    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30.00f;

    /// <summary>
    /// At the shortest spawn gap of 0.05 s, a star lifetime of 1.50 s gives 1.50 / 0.05 = 30 stars
    /// alive at once. That matches this cap. At the 0.10 s gap, about 15 stars are alive.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    /// <summary>
    /// The fade starts at 1.00 s and the star lives until 1.50 s, so every star fades over its last
    /// 0.5 s. VREME_KADA_POCINJE_GASENJE_ZVEZDICE must stay below this duration.
    /// </summary>
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.50f;
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.00f;
    /// <summary>
    /// The next star's wait is taken from this 0.05 to 0.10 s range, so a new star appears 10 to 20
    /// times per second.
    /// </summary>
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.10f;
    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3.00f;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2.00f;
    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5.00f;
    #endregion

    //da li je u toku animacija bar jedne zvezdice skrivene pozadine
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;

    //broj vremena od prethodne ispustene zvezdice
    private float protekloVremeOdPrethodneIspusteneZvezdice;
    //vreme cekanja do naredne zvezdice
    private float vremeCekanjaDoNaredneZvezdice;

    //sve sto se vidi na score line
    private int currentPlayerBrojPoena;
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;
    private int currentPlayerOsvojenBrojZvezdica;

    private int brojZvezdica;

    #region deo koodinata

    //vreme animiranja
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    #endregion

    //vreme animiranja
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.20f;

    //kasnjenje ispisa imena predmeta
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    //dimenzije prozora za predmete
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370.00f;
    private const float PROSECNA_SIRINA_SLOVA = 18.0f;

    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.90f;

    //ukupno vreme animiranja
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    private float timeOfAnimationFadeIn;
    private float timeOfAnimationFadeInSkrivenaPozadina;

    #region SCORE and TIME animations
    //font
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;

    /// <summary>
    /// These are the text offsets from the score and time images. Score uses 190 and time uses 110,
    /// so the two labels are not mirrored even though their images are.
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    /// <summary>
    /// At 1200 units per second, a point crossing from the centre to the score corner travels about
    /// 880 units, which takes roughly 0.7 s.
    /// </summary>
    private const float BRZINA_POMERANJA_POENA = 1200.00f;
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.50f;

    //koliko ima zvezdica na jedan poen
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

    //zvezdice koje prate pomeranje boda
    //pocetna pozicija
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

    //min i max scale
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.30f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.60f;

    public bool animiranjePoena;
    public bool animiranjeScore;

    //da li je u toku animiranje pojedinacne zvezdice koja prati pomeranje poena
    public bool animiranjeZvezdicaPoen;

    //vreme animiranja jedne zvezdice
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;

    //minimalna vrednost koja predstavlja pauzu izmedju susednih zvezdica
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;

    //razlika u vremenu izmedju izbacivanja dve susedne zvezdice
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.030f;

    //mala promena u pravcu x ose i u pravcu y ose u skladu sa pozicijom
    //trenutne zvezdice u odnosu na to gde se nalazi polje za broj poena
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.00f;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.00f;

    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10.00f;

    private float timeOfAnimationScore;
    #endregion

    #region HiNT animation

    //hint dugme na level-u
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    public ColorBlock theColor;

    //izgled hint objekta
    public GameObject[] mustraHint;

    //hint pojava
    private GameObject hintHint;

    //broj razbacanih zvezdica na jedan hint i kasnjenje
    //one se pojavljuju u roju i slede svoj pravac
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    private const float KASNJENJE_ZVEZDICE = 0.12f;

    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.00f;

    public int redniBrojPredmetaNaKojiPokazujeHint;
    public float trenutnoVremePunjenjaHint;

    //pocetna pozicija x,y hinta, krajnja pozicija x,y hinta
    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;
    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;

    //koliko treba da se yvrsi animacija
    private float timeOfAnimationHintTotal;
    public bool hintUToku;

    //tri druga su trajanja HINT1, HINT2 i HINT3 self explanatory
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.00f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.00f;
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.00f;

    #endregion

    #region Leptir animation

    //ukupno vreme animiranja leptira
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.00f;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.00f;
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.20f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.30f;

    //minimalno vreme izmedju dve animacije i maksimalno
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.00f;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.00f;

    //pocetna x i y pozicija
    //X
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.00f;
    //Y
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.00f;
    //X
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.00f;

    /// <summary>
    /// The blue butterfly makes the same crossing mirrored, from left to right.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.00f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.00f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.00f;

    //da li se trenutno izvrsava jedna animacija leptira
    private bool zanimacijaUTokuLeptir;

    //protekno vreme od prethodne zanimacije leptir
    private float protekloVremeOdPrethodneZanimacijeLeptir;

    //vreme nakon koga se pojavljuje animacija
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir;

    //pomocna varijabla za pomeranje leptira naviskle
    private float protekloVremeNakonPromeneSmeraLeptira;

    private int redniBrojZanimacijeLeptir;

    //pocetna i krajnja pozicija animacije
    //x i y
    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    //x i y
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;

    //trenutna pozicija animacije
    //x i y
    private float trenutnaPozicijaXZanimacijeLeptir;
    private float trenutnaPozicijaYZanimacijeLeptir;

    //vreme animiranja
    private float timeOfAnimationZanimacijeLeptir;

    //scale za animaciju
    private const float SCALE_NORMAL_LEPTIR = 0.70f;
    private float scaleLeptir;
    #endregion

    //da li je pronadjen jedan od predmeta koji se traze
    public bool animiranjeNadjenogPredmeta;

    #region Zoom in and Zoom out animations
    //total vreme za animaciju
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.50f;

    //minimalna i maxiamalna vrednost zoom-a
    private const float MIN_ZUMIRANJE = 1.00f;
    private const float MAX_ZUMIRANJE = 2.00f;

    /// <summary>
    /// When the hint chases the screen, it stops 150 units from each edge of the view.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150.0f;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150.0f;

    private const float MAX_POMERAJ_JURENJA_HINTA = 1000.00f;

    //ukupno vreme za zoom in
    private float timeOfAnimationZoomIn;

    //da li je zumiranje ukljuceno
    public bool zumiranjeUkljuceno;

    //da li smo u operacijama skrivene lokacije
    public bool zumiranjeUkljucenoSkrivenaLokacija;

    //da li je ukljucena zumiranje za ikone u skrivenoj lokaciji
    public bool zumiranjeUkljucenoSkriveneLokacije;

    //centar x i y ose uvecane
    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;
    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan;

    //pravac pomeranja mouse-a - delta pomeranje mouse-a x i y ose
    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;

    //maksimalno rastojanje od centra ekrana do objekta na koji pokazuje hint
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
    #endregion

    #region Leave Current Level animations
    //koordinate
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.00f;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.00f;
    /// <summary>
    /// Yes and No mirror each other at ±135 on one row. The two text rows sit 60 units apart, at
    /// +30 and -30.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.00f;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.00f;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.00f;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.00f;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.00f;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.00f;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.00f;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.00f;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.00f;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.00f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel;
    #endregion

    #region Time's up level

    //koordinate
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.00f;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.00f;
    /// <summary>
    /// The title, the four text rows and the button are stacked top to bottom, from y = 200 down to
    /// -190.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.00f;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190.00f;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.00f;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200.00f;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.00f;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120.00f;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.00f;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60.00f;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0.00f;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20.00f;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0.00f;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80.00f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    private float timeOfAnimationTimesUp;
    #endregion

    #region Level finished animations
    //koordinate
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.00f;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.00f;
    /// <summary>
    /// The Continue button and the title use the same y values as the time's-up menu, 200 and -190,
    /// so the two panels line up.
    /// </summary>
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.00f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.00f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.00f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.00f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.00f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.00f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished;
    #endregion

    #region Watch out animations
    //uvecana pozadina i tekst
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687.00f;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.00f;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687.00f;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140.00f;

    //strelice i x i y koordinata strelice
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697.00f;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.00f;

    //brzina i amplituda strelice
    private const float WATCH_OUT_BRZINA_STRELICE = 10.00f;
    private const float AMPLITUDA_STRELICE = 20.00f;

    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;

    private float timeOfAnimationStrelica;

    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687.00f;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.00f;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687.00f;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160.00f;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687.00f;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100.00f;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687.00f;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40.00f;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687.00f;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20.00f;

    //ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    private float timeOfAnimationWatchOut;

    public bool watchOutJeAktiviran;
    #endregion

    #region RelaxedMode animations
    //koordinate
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597.00f;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.00f;
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597.00f;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210.00f;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487.00f;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120.00f;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597.00f;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.00f;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597.00f;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.00f;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597.00f;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.00f;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597.00f;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.00f;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597.00f;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.00f;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657.00f;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.00f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    private float timeOfAnimationRelaxedMode;
    #endregion
    #region Level completed animations

    //pocetne pozicije X svake od 3 zvezdice
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;

    //pocetne pozicije Y svake od 3 zvezdice
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.00f;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.00f;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.00f;

    //rotacije zvezdica 1 i 3
    private const float ROTACIJA_ZVEZDICA1 = 20.00f;
    private const float ROTACIJA_ZVEZDICA3 = -20.00f;

    //pocetne pozicija X i Y teksta level completed
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;

    //minimalna alpha zvezdice score odnosno time
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

    //amplituda putanje jedne zvezdice score time, osa x
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.00f;

    //ukupno vreme animiranja jedne zvezdice
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.50f;

    //vreme izmedju dve susedne zvezdice za level completed animaciju
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    //koliko poena dobijamo za jednu sekundu
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    //koliko poena skidamo za jednu sekundu
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;

    //koliko vremena skidamo za jednu sekundu
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    //ovo su dimenzije na kraju animacije za zvezdice123
    private const float UVECANJE_ZVEZDICE123 = 1.10f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

    //ukupno vreme animiranja zvezdica123
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;

    private bool animiranjeZvezdice1UToku;
    private bool animiranjeZvezdice2UToku;
    private bool animiranjeZvezdice3UToku;

    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    private int ukupanPrebaceniBrojPoena;

    //broj poena koji se prikazuje u score
    private int brojPoenaKojiSePrikazujuUScore;
    //vreme koje se prikazuje u time
    private int vremeKojeSePrikazujeUTime;

    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;

    //minimalno proteklo vreme za novu obradu prebacivanja poena
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;

    //ukupno proteklo vreme od prethodnog prebacivanja poena
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

    //redni broj prethodno ispustene zvezdice u score
    private int indexPoslednjeIspusteneZvezdiceScore;

    //redni broj prethodno ispustene zvezdice u time
    private int indexPoslednjeIspusteneZvezdiceTime;

    //da li se izvrsava jedna od animacija
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;

    //da li cekamo prikaz poena u score
    private bool cekamoPrikazPoena;

    //vreme do ispustanja naredne zvezdice u time
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    //maksimalni broj zvezdica koji moze pratiti kretanje score
    //level completed od 300
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;

    //pocetna pozicija zvezdice koja prati score
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697.00f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544.00f;

    //maksimalni broj zvezdica koji moze pratiti kretanje time
    //level completed od 1000
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;

    //pocetna pozicija zvezdice koja prati time
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697.00f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544.00f;

    /// <summary>
    /// This is an upper bound of 20000 frames for indexZaCekanje.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    private int indexZaCekanje;
    #endregion

    #region KlikUPrazno animacija
    //ukupno vreme animacije
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.40f;
    /// <summary>
    /// The empty-click marker grows from size 0 and alpha 0 over 0.40 s. The main picture and the
    /// hidden scene each keep their own coordinates for it.
    /// </summary>
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0.00f;

    //pocetna alpha vrednost je 0.0f
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0.00f;

    //pocetna koordinata X i Y
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;

    //vreme animiranja objekta klikUPrazno
    private float timeOfAnimationKlikUPrazno;

    //da li je animacija u toku
    private bool animacijaUTokuKlikUPrazno;
    #endregion

    //prva slika koja se pojavljuje u level
    public GameObject mustraPozadina;

    //  druga i treca pozadina na mestu HINT, PREDMETI
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;

    //port do skrivene pozadine
    public GameObject[] mustraPortDoSkrivenePozadine;

    //skrivena pozadina i zvezdice
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;
    public GameObject mustraSkrivenaPozadina;
    public GameObject mustraOkvirSkrivenePozadine;

    //slike zoom in
    public GameObject[] mustraZoomIn;

    //slike back to main menu
    public GameObject[] mustraBackToMainMenu;

    //slike predmeta
    public GameObject[] mustraPredmeti;

    //zvezdica za hint
    public GameObject mustraZvezdicaZaHint;

    //score i time na vrhu prozora
    public GameObject mustraScore;
    public GameObject mustraTime;

    //krug za varanje porta skrivene pozadine
    public GameObject mustraKrugZaVaranje;

    //slike koje prikazuju poene
    public GameObject[] mustraPrikazPoena;

    //slika koja prati kretanje broja poena
    public GameObject mustraZvezdicaPoen;

    //animacija leptira
    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;

    //leave current level slajder animacija
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;

    //time's up slajder animacija
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;

    //level finished slajder animacija
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;

    //watch out slajder animacija
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;

    //relaxed mode slajder animacija
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija;

    //tri zvezdice na kraju levela
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;

    //zvezdice koje prate score
    public GameObject mustraZvezdicaScore;

    //zvezdice koje prate time
    public GameObject mustraZvezdicaTime;

    //slikica koja se pojavljuje na klik u prazno
    public GameObject mustraKlikUPrazno;

    //pozadina slike koje se pojavljuju u levelu
    private GameObject pozadina;

    //podloga na kojoje se pojavljuju hint i predmeti
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;

    //zoom in i zoom out slika
    private GameObject zoomIn;
    private GameObject zoomInSkrivenaLokacija;

    //back to main menu slika
    private GameObject backToMainMenu;

    //slika scora u gornjem levom uglu
    private GameObject score;

    //slika time u gornjem desnom uglu
    private GameObject time;

    //port do skrivene pozadine odnosno port do druge slike
    private GameObject portDoSkrivenePozadine;

    //krug za varanje porta skrivene pozadine
    private GameObject krugZaVaranjePortaSkrivenePozadine;

    //skrivena pozadina u skrivenoj lokaciji
    private GameObject skrivenaPozadina;

    //okvir skrivene pozadine
    private GameObject okvirSkrivenePozadine;

    //slika koja se krece kroz backgroun
    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;

    //slike pri leave current level
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelYesSkrivenaLokacija;
    private GameObject leaveCurrentLevelNo;
    private GameObject leaveCurrentLevelNoSkrivenaLokacija;

    //slike pri time's up
    private GameObject timesUpPozadina;
    private GameObject timesUpPozadinaSkrivenaLokacija;
    private GameObject timesUpTryAgain;
    private GameObject timesUpTryAgainSkrivenaLokacija;

    //slike pri level finished
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;

    //slike pri watch out
    private GameObject watchOutPozadina;
    private GameObject watchOutPozadinaSkrivenaLokacija;
    private GameObject watchOutOK;
    private GameObject watchOutOKSkrivenaLokacija;
    private GameObject watchOutStrelica;
    private GameObject watchOutStrelicaSkrivenaLokacija;

    //slike pri relaxed mode
    private GameObject relaxedModePozadina;
    private GameObject relaxedModePozadinaSkrivenaLokacija;
    private GameObject relaxedModeOK;
    private GameObject relaxedModeOKSkrivenaLokacija;
    private GameObject relaxedModeToggleSkrivenaLokacija;

    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    //tri velike zvezdice na kraju levela
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    //objekat klikUPrazno
    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;
}
