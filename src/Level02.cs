using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour, ILevelScript
{
    //------------------------- POCETAK DEFINICIJE KONSTANTI -----------------------------------------

    public static string docpath = "";
    #region  sve konstante
    public Camera kameraZaSkrivenuPozadinu;
    /// <summary>
    /// All layout coordinates below are in this 2048 x 1152 space, centred on (0, 0), so the screen
    /// edges sit at x = ±1024 and y = ±576.
    /// </summary>
    public const float SIRINA_EKRANA = 2048;
    public const float VISINA_EKRANA = 1152;

    /// <summary>
    /// The hidden picture is 1024 x 768: half the screen width and two thirds of its height.
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768;
    public const float SIRINA_SKRIVENE_POZADINE = 1024;

    /// <summary>
    /// The camera for the hidden picture sits 10000 units to the right of the main scene's centre.
    /// The main screen only reaches x = 1024, so objects placed around that camera stay out of the
    /// main view.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;

    /// <summary>
    /// These track where the hidden-picture camera currently is. They start from the constants
    /// above.
    /// </summary>
    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;

    //------------------------- KRAJ DEFINICIJE KONSTANTI --------------------------------------------

    //------------------------- POCETAK DEFINICIJE PROMENLJIVIH IZ INSPEKTORA------------------------------------------
    public GameObject slikaZaIspisPredmeta;

    /// <summary>
    /// Holds the score and time texts that are shown during play.
    /// </summary>
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;

    /// <summary>
    /// Holds the text that is shown when the level is completed.
    /// </summary>
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;

    /// <summary>
    /// Each menu is handled in two places, the main scene and the hidden picture. Keep this holder
    /// and its hidden-picture twin in step.
    /// </summary>
    public GameObject slikaZaMenijeULevelu;
    public GameObject slikaZaMenijeULeveluSkrivenaLokacija;

    public Image[] images;
    #endregion
    //------------------------- KRAJ DEFINICIJE PROMENLJIVIH IZ INSPEKTORA-------------------------------------------

    #region 
    private RaycastHit2D[] hits;

    #endregion 

    //-------------------------  POCETAK PODACI COUNTERA  -----------------------------------------
    #region

    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    #region
    //minimalna visina kamere:
    private const int VISINA_KAMERE = 1152;

    //cheat u igrici
    private bool cheat = false;

    //broj nivoa
    private const int UKUPAN_BROJ_NIVOA = 120;

    //ukupan broj predmeta
    private const int UKUPAN_BROJ_PREDMETA = 60;
    //koji se nalaze u GLNAVOJ slici
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    //koji se nalaze u DRUGOJ slici
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;

    //ukupan broj predmeta koji se traze
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    //koji se traze u GLNAVOJ slici
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    //koji se traze u DRUGOJ slici
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;

    //broj redova u menijima (npr. game complete, times up, relaxed mode je 10
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    #endregion

    //za ispis na text u Time
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;
    #endregion

    //-------------------------  KRAJ PODACI COUNTERA  --------------------------------------------


    //-------------------------  POCETAK SPRAJTOVI NA HERARHIJI SCENE -----------------------------

    #region 
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;

    /// <summary>
    /// The hint holder and the hint share one position: -1024 + 97 = -927 and -576 + 64 = -512.
    /// Move both together or the hint leaves its frame.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = (int)(0 - SIRINA_EKRANA / 2 + 97);
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = (int)(-VISINA_EKRANA / 2 + 64);

    /// <summary>
    /// The item-name strip is centred horizontally, 96 units above the bottom edge: -576 + 96 =
    /// -480.
    /// </summary>
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = (int)(-VISINA_EKRANA / 2 + 96);

    /// <summary>
    /// These match the hint holder's coordinates, (-927, -512).
    /// </summary>
    private const int HINT_KOORDINATA_X = (int)(0 - SIRINA_EKRANA / 2 + 97);
    private const int HINT_KOORDINATA_Y = (int)(-VISINA_EKRANA / 2 + 64);

    /// <summary>
    /// Bottom-right corner: 1024 - 96 = 928 and -576 + 32 = -544.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = (int)(SIRINA_EKRANA / 2 - 96);
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = (int)(-VISINA_EKRANA / 2 + 32);

    /// <summary>
    /// Same x as the main-menu button, (928, -480). It sits 64 units above that button.
    /// </summary>
    private const int ZOOM_IN_KOORDINATA_X = (int)(SIRINA_EKRANA / 2 - 96);
    private const int ZOOM_IN_KOORDINATA_Y = (int)(-VISINA_EKRANA / 2 + 96);

    /// <summary>
    /// Top-left: -1024 + 327 = -697 and 576 - 32 = 544. The score stars later start from the same
    /// point.
    /// </summary>
    private const int SCORE_KOORDINATA_X = (int)(-SIRINA_EKRANA / 2 + 327);
    private const int SCORE_KOORDINATA_Y = (int)(+VISINA_EKRANA / 2 - 32);

    /// <summary>
    /// Mirrors the score: 1024 - 327 = 697 at y 544. The time stars start from here.
    /// </summary>
    private const int TIME_KOORDINATA_X = (int)(SIRINA_EKRANA / 2 - 327);
    private const int TIME_KOORDINATA_Y = (int)(+VISINA_EKRANA / 2 - 32);
    #endregion

    //-------------------------  KRAJ SPRAJTOVI NA HERARHIJI SCENE --------------------------------

    //-------------------------  POCETAK STANJA PRED PANJENJE OPCIJA/PREDMETA/POZADINA/FORM  -------

    #region 

    //CENTRI POZADINA
    private float pozadinaCentarXOsa;
    /// <summary>
    /// These are the centres of the main and hidden pictures, used when zooming and panning.
    /// </summary>
    private float pozadinaCentarYOsa;

    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;

    //HIDDEN PORTAL LOKACIJA 
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    /// <summary>
    /// This is where the portal to the hidden picture sits on the main picture. The enlarged pair
    /// below is the same point at zoomed scale.
    /// </summary>
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

    //uvecana lokacija zbog recticula
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;

    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

    /// <summary>
    /// While this is true, input and dialogs go to the hidden-picture copies of objects.
    /// </summary>
    public bool skrivenaPozadinaAktivna;
   

    /// <summary>
    /// This is the portal's current position, which can differ from the base coordinates while
    /// zoomed.
    /// </summary>
    private float aktuelnaPozicijaXPortaDoSkrivenePozadine;

    private float aktuelnaPozicijaYPortaDoSkrivenePozadine;


    //aktuelna pozicija skrivene pozadine u animaciji
    private float aktuelnaPozicijaXSkrivenePozadine;

    private float aktuelnaPozicijaYSkrivenePozadine;

    //POCETNA POZICIJA SREDISNJE TACKE SKRIVENE POZADINE(DA SE PRELIVA OD SREDINE)
    private float pocetnaPozicijaXSkrivenePozadine;

    /// <summary>
    /// The hidden picture grows out from this centre point.
    /// </summary>
    private float pocetnaPozicijaYSkrivenePozadine;

    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

    //KONSTANTE ZA GRANICE
    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30; //Da bi se videlo udaljavanje zvezdice za skrivenu poazdinu!

    /// <summary>
    /// No more than 30 portal sparkles exist at once.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;

    /// <summary>
    /// Each sparkle lives for 1.5 s and starts fading at 1 s, so the fade takes the last 0.5 s.
    /// </summary>
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;

    //VREMENA PRE NAJAVE SLEDECE ZVEZDICE SKRIVENE POZADINE
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    /// <summary>
    /// The next sparkle appears after a random 0.05–0.1 s, so about 10–20 spawn per second. At a
    /// 1.5 s life, up to about 30 are alive at once, which matches the cap.
    /// </summary>
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;

    //SCALECI ZVEZDICA SKRIVENE POZADINE
    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    /// <summary>
    /// Sparkles are drawn at between 35% and 55% of their full size.
    /// </summary>
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;

    //KORIGOVANJE POMERAJA ZVEZDICE SKRIVENE POZADINE DA SE NE BI SUDARALE ZVEZDICE
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;

    //POCETNA Razdaljina ZVEZDICA SKRIVENE POZADINE Od misa (kada se ispuste) 
    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5;

    /// <summary>
    /// Stays true while at least one portal sparkle is still animating.
    /// </summary>
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;

    /// <summary>
    /// This counts up to the wait picked for the next sparkle.
    /// </summary>
    private float protekloVremeOdPrethodneIspusteneZvezdice;
    private float vremeCekanjaDoNaredneZvezdice;

    #endregion

    //-------------------------  KRAJ STANJA PRED PANJENJE OPCIJA/PREDMETA/POZADINA/FORM
    //-------------------------  POCETAK DINAMICNIH INFORMACIJA IGRACA ZBOG LAKSEG PRISTUPA 

    #region 

    private int currentPlayerBrojPoena;

    /// <summary>
    /// The whole-second value is shown in the time text. The float alongside it accumulates frame
    /// time, so fractions are not lost.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    //for floating counting
    private float currentPlayerFloatPreostaloVreme;

    /// <summary>
    /// This value selects the timed or relaxed mode.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;

    private int currentPlayerOsvojenBrojZvezdica;

    private int brojZvezdica;

    #endregion

    //-------------------------  KRAJ DINAMICNIH INFORMACIJA IGRACA ZBOG LAKSEG PRISTUPA

    //------------------------- POCETAK DEFINICIJE PROMENLJIVIH ZA TEXT I NJEGOVO SKALIRANJE ---------

    #region 
    //sirina u koju mora da stane neki kratak tekst
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
                                                              //prosecna sirina slova je 18 pixela
    private const float PROSECNA_SIRINA_SLOVA = 18;

    /// <summary>
    /// This is the usual item-name scale. At 18 px per letter, a 370-wide slot fits about 20
    /// letters; longer names need scaling down.
    /// </summary>
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;


    #endregion

    //------------------------- KRAJ DEFINICIJE PROMENLJIVIH ZA TEXT I NJEGOVO SKALIRANJE ------------

    //------------------------- POCETAK DEFINICIJE KONSTANTI ANIMACIJA -------------------------------------------
    #region 

    #endregion

    //------------------------- KRAJ DEFINICIJE KONSTANTI ZA ANIMACIJU -------------------------------------------

    //------------------------- POCETAK DEFINICIJE PROMENLJIVIH ZA ANIMACIJE -----------------------

    //------------------------- POCETAK DEFINICIJE VREMENA POTREBNOG ZA SVE FADE IN ANIMACIJE ------------------
    #region 
    //VREMENE ZA ANIMACIJU FADE IN-a
    private float timeOfAnimationFadeIn;
    private float timeOfAnimationFadeInSkrivenaPozadina;

    //UKUPNO VREME ANIMIRANJA
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;

    /// <summary>
    /// Item names fade in over 1.2 s, with each following name delayed 0.05 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;

    //VREME KASNJENJA ZA NEKE ANIMACIJE NIVOA KOJE NISU JEDNA IZA DRUGOG
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    // 0.25sec za sve animacije FADE IN I SVE (OSIM SPECIJALNIH)
    #endregion
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    //------------------------- KRAJ DEFINICIJE VREMENA POTREBNOG ZA SVE ANIMACIJE ------------------
    //------------------------- POCETAK DEFINICIJE KONSTANTI I PROMENLJIVIH ZA SCORE/TIME  ------------------
    //velicine fonta u Scoru i Time
    private const int SCORE_VELICINA_FONTA = 40;
    /// <summary>
    /// Score and time use the same font size. Their text offsets from the icons differ in x (190
    /// and 110) but share y 53.
    /// </summary>
    private const int TIME_VELICINA_FONTA = 40;
    //pomeraj za text u odnosu na kord ose ikonice

    #region
    private const int SCORE_TEXT_POMERAJ_X = (int)(0 + 190);
    private const int SCORE_TEXT_POMERAJ_Y = (int)(+53);
    private const int TIME_TEXT_POMERAJ_X = (int)(0 + 110);
    private const int TIME_TEXT_POMERAJ_Y = (int)(+53);

    //brzina pomeranja poena koji ulaze u score
    private const float BRZINA_POMERANJA_POENA = 1200f;

    //ukupna animacija vremena za animaciju Score u level complited
    #endregion
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

    //------------------------- KRAJ DEFINICIJE KONSTANTI I PROMENLJIVIH ZA SCORE/TIME ------------------
    //-------POCETAK DEFINICIJE KONSTANTI I PROMENLJIVIH ZA ANIMACIJU PORASTA POENJA -----------------
    #region

    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;

    /// <summary>
    /// These flags mark running point and score animations. Other logic can check them to avoid
    /// starting overlapping work.
    /// </summary>
    public bool animiranjePoena;

    public bool animiranjeScore;
    #endregion

    public bool animiranjeZvezdicaPoen;

    #region //POCETNE POZICIJE ZVEZDICA
    /// <summary>
    /// This is the start point for point stars, before random offsets are added.
    /// </summary>
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    #endregion

    //NAJOPTIMANIJA SCALECI
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    /// <summary>
    /// Point stars are drawn at 30%–60% of their full size and last 2 s.
    /// </summary>
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    //VREME TRAJANJA ANIMACIJE ZVEZDICA POEN
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2; //sekunde

    //KONSTANTE ZA PRIKAZ ZVEZDICA
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    /// <summary>
    /// Neighbouring point stars are spaced 0.03 s apart, and never less than 0.003 s. Each may be
    /// offset by up to 20 units in x and y from its point.
    /// </summary>
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;
    private float timeOfAnimationScore;

    //---------------- KRAJ KONSTANTI I PROMENLJIVIH ZA PRIKAZ ANIMACIJA PORASTA ZVEZDICE-------------

    //---------------------------------------- POCETAK DEFINICIJE KONSTANTI I PROMENLJIVIH ZA HINT ANIMACIJU --------                                        
    public GameObject slikaZaHint;

    public Button buttonZaHint;

    /// <summary>
    /// This holds the hint button's colour states.
    /// </summary>
    public ColorBlock theColor;

    /// <summary>
    /// These are hint templates; the array index chooses the variant.
    /// </summary>
    public GameObject[] mustraHint;

    private GameObject hintHint;

    /// <summary>
    /// The hint draws 8 stars, each starting 0.12 s after the previous, on a 50-unit radius circle.
    /// </summary>
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;

    private const float KASNJENJE_ZVEZDICE = 0.12f;

    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;

    /// <summary>
    /// This is the index of the item the hint currently points to.
    /// </summary>
    public int redniBrojPredmetaNaKojiPokazujeHint;

    /// <summary>
    /// The hint refills over time; this tracks how far it has refilled.
    /// </summary>
    public float trenutnoVremePunjenjaHint;

	//POCETNA POZICIJA X DA POCNU DA SE ISPUSTAJU ZVEZDICE
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;

	//KRAJNJA POZICIJA DO KOJE TREBA STIGNE ZVEZDICA
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;

    private float timeOfAnimationHintTotal;

    /// <summary>
    /// Set while a hint animation runs, so a second one cannot start on top of it.
    /// </summary>
    public bool hintUToku=false;

    /// <summary>
    /// The three hint stages last 2 s, 5 s and 7 s. In stage two each star turns once every 0.38 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;

    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;

    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;

    //---------------------------------------- KRAJ DEFINICIJE KONSTANTI I PROMENLJIVIH ZA HINT ANIMACIJU --------                                        
    //---------------------------------------- POCETAK DEFINICIJE KONSTANTI I PROMENLJIVIH ANIMACIJE LEPTIRA --------

    //konstante za animaciju leptira
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;


    //maximalno promena visine leta leptira
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;

    //maksimalno vreme i minimalno vreme nakon kog leptir menja smer leta
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

    //globalno vreme za pojavljivanje sledece ove animacije
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    /// <summary>
    /// A new butterfly flight is scheduled 20–22 s after the previous one. Since that is longer
    /// than the 15 s flight, two flights do not overlap.
    /// </summary>
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;

    //koordinate za putanje leptira
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;

    /// <summary>
    /// The blue butterfly flies the same path mirrored, from left to right.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;

    private bool zanimacijaUTokuLeptir = false;
    private float protekloVremeOdPrethodneZanimacijeLeptir;

    private float vremeNakonKogaSePojavljujeZanimacijaLeptir;

    //broju sekundi nakon kog se menja visina leta ove animacije
    private float protekloVremeNakonPromeneSmeraLeptira;

    /// <summary>
    /// This counter is used to alternate or choose between the two butterflies.
    /// </summary>
    private int redniBrojZanimacijeLeptir = 0;

    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;

    private float trenutnaPozicijaXZanimacijeLeptir;

    private float trenutnaPozicijaYZanimacijeLeptir;

    private float timeOfAnimationZanimacijeLeptir;


	/// <summary>
	/// This is the butterfly's normal scale; the current scale starts here.
	/// </summary>
	private const float SCALE_NORMAL_LEPTIR = 0.7f;

	private float scaleLeptir = SCALE_NORMAL_LEPTIR;

    //-------------------------  KRAJ PROMENLJIVIH ZA POSEBNE ANIMACIJE  --------------------------

    //-------------------------  POCETAK PROMENLJIVIH ZA POSEBNE ANIMACIJE  --------------------------

    public bool animiranjeNadjenogPredmeta;

    #region 

    //----------------------- POCETAK LEVEL ZOOM IN ANIMACIJE ---------------------
    //ZUMIRANJE I UMANJIVANJE
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;

    /// <summary>
    /// Zoom ranges from 1x to 2x and takes 0.5 s.
    /// </summary>
    private const float MIN_ZUMIRANJE = 1;
    private const float MAX_ZUMIRANJE = 2;

    /// <summary>
    /// When zoomed, the view follows the hint only when the target comes within 150 units of an
    /// edge. It moves at most 1000 units per step on each axis.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000;//za X i za Y

    private float timeOfAnimationZoomIn;
    public bool zumiranjeUkljuceno;

    /// <summary>
    /// There are separate zoom flags for the hidden picture. Keep them set in step with the main
    /// flag.
    /// </summary>
    public bool zumiranjeUkljucenoSkrivenaLokacija;

    public bool zumiranjeUkljucenoSkriveneLokacije;

    /// <summary>
    /// These are the picture centres at the zoomed scale.
    /// </summary>
    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;

    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan;

    //pozicije misa
    private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    /// <summary>
    /// This is the mouse movement since the last frame, used to pan while zoomed.
    /// </summary>
    private float deltaMousePosY;

    /// <summary>
    /// These are limits on how far the hinted object may be from the screen centre.
    /// </summary>
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    #endregion
    //--------------------- KRAJ ZOOM IN ZOOM OUT ANIMACIJE -------------------
    #region 
    //--------------------- POCETAK LEAVE CURENT LEVEL ANIMACIJE -------------------
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;

    /// <summary>
    /// The Yes and No buttons sit symmetrically at x ±135, both at y -160.
    /// </summary>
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
    /// All dialog open animations take 0.25 s.
    /// </summary>
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    
    private float timeOfAnimationLeaveCurrentLevel;
    //--------------------- KRAJ LEAVE CURENT LEVEL ANIMACIJE -------------------
    //--------------------- POCETAK TIMES UP ANIMACIJE -------------------

    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    /// <summary>
    /// The Try again button shares y -190 with the Continue button of the finished dialog.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;
    /// <summary>
    /// There is a larger gap before the third line (60 to -20) than between the others (60 units),
    /// which splits the dialog into two groups of lines.
    /// </summary>
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;


    private float timeOfAnimationTimesUp;
    //--------------------- KRAJ TIMES UP ANIMACIJE -------------------

    //--------------------- POCETAK LEVEL FINISHED ANIMACIJE -------------------

    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
    //stavka1
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;


    
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    private float timeOfAnimationLevelFinished;
    //--------------------- KRAJ LEVEL FINISHED ANIMACIJE -------------------

    //--------------------- POCETAK WATCH OUT ANIMACIJE -------------------
    //WATCH OUT OBJEKAT JE NA FIKSNOJ LOKACIJI NA EKRANU
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    //ZVEZDICA WATCH OTU KOJI IZGLEDA KAO STRELICA (PROMENLJIVA KOORDINATA NA Y OSI)
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    /// <summary>
    /// The arrow moves along y around 420 with an amplitude of 20, so within about 400–440, at
    /// speed 10.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

    private const float WATCH_OUT_BRZINA_STRELICE = 10;

    //amplituda kretanja po Y osi strelice WATCH OUT
    private const float AMPLITUDA_STRELICE = 20;

    //trenutna pozicija WATCH OUT strelice
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;

    private float timeOfAnimationStrelica;

    //TEXT KOJI SE NALAZI NA WATCHOUT ialogu - tekstuealni delovi

    private const float WATCH_OUT_NASLOV_KOORDINATA_X = WATCH_OUT_POZADINA_KOORDINATA_X;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = WATCH_OUT_POZADINA_KOORDINATA_X;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = WATCH_OUT_POZADINA_KOORDINATA_X;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = WATCH_OUT_POZADINA_KOORDINATA_X;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = WATCH_OUT_POZADINA_KOORDINATA_X;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    private float timeOfAnimationWatchOut;

    public bool watchOutJeAktiviran;
    //--------------------- KRAJ WATCH OUT ANIMACIJE -------------------
    //--------------------- POCETAK RELAXED MODE ANIMACIJE -------------------
    //RELAXED MODE OBJECAT JE NA FIKSNOJ LOKACIJI NA EKRANU 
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
    //------------------------ KRAJ RELAXED MODE ANIMACIJE -------------------

    #endregion
    //ZVEZDICE LEVEL COMPLETED VELIKA
    #region 
    //KOORDINATA ZVEDICA (SREDINE SPRITOVA):
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    //ROTACIJE ZVEZDICA (JEDINO ZVEZDICA2 IMA ROTACIJU 0f, DOK ZVEZDICA 1 I 3 NISU FIKSNE)
    private const float ROTACIJA_ZVEZDICA1 = 20;//UGAO U STEPENIMA
    private const float ROTACIJA_ZVEZDICA3 = -20;//UGAO U STEPENIMA

    //KOORDINATE TEXTA ZA LEVEL COMPLETED UKOLIKO OSVOJI NIVO A NIJE JOS OSVOJIO 3 ZVEZDICE
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    /// <summary>
    /// Score and time stars follow a path with an amplitude of 500 and never fade below alpha 0.5.
    /// Each lasts 1.5 s, and they are released 0.1 s apart.
    /// </summary>
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;

    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    /// <summary>
    /// A remaining second converts to 15 points.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;

    //KONSTANTA ZA SKIDANJE VREMENA ZA JEDNU SEKUNDU
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// The big stars are scaled up to 1.1x during their 0.5 s animation.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f; //nece moci potpuno da izbledi zvezdica

    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    /// <summary>
    /// These record which big stars are already placed, so each is awarded only once.
    /// </summary>
    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;

    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;
    private bool animiranjeZvezdice3UToku = false;

    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    //promenljive za odbrojavanja i ispisivanja na text za score i time
    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;

    private int ukupanPrebaceniBrojPoena;

    /// <summary>
    /// These are the values currently shown while the score and time count toward their final
    /// values.
    /// </summary>
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;

    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;

    /// <summary>
    /// A point transfer runs at most once every 0.01 s, whatever the frame rate.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

    //INDEXI POSLEDNJI IZ NIZ ZA SCORE I TIME
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;

    //KONSTANTE I PROMENLJIVE ZA LEVEL COMPLETED SA ZVEZDICAMA IZ SCORE
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;

	/// <summary>
	/// These match the score position, (-697, 544), so the stars leave from the score display.
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	/// <summary>
	/// These match the time position, (697, 544).
	/// </summary>
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;
    //da algoritamski ne bi usao u beskonacnu petlju 
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;
    private bool cekamoPrikazPoena;
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
    private int indexZaCekanje;
    /// <summary>
    /// An empty click shows a mark that grows from size 0 and alpha 0 over 0.4 s. Separate
    /// coordinates are kept for the hidden picture.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;
    //--------------vreme animacije klik u pravno
    private float timeOfAnimationKlikUPrazno;
    private bool animacijaUTokuKlikUPrazno=false;
    #endregion

    //-------------------------  KRAJ PROMENLJIVIH ZA POSEBNE ANIMACIJE  --------------------------
    //-------------------------  POCETAK DEFINICIJE MUSTRI I DRUGIH OBJEKATA ZA KOPIRANJE  -----

    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    /// <summary>
    /// These are arrays of templates; each array index is a variant of the same object.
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

    //MUSTRA ZA LEPTIRA
    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;

    //Dialog u levelu za upozorenje da li ide u meni
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;

    //TIMES UP MUSTRE
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;

    //LEVEL FINISHED MUSTRE
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;

    //WATCH OUT MUSTRE
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;

    //RELAXED MODE SPRAJTOVI
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija;

    //ZVEZDICA LEVEL COMPLETED VELIKA
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;

    //ZVEDICA FLYING IN DO SCORE (MUSTRE)
    public GameObject mustraZvezdicaScore;

    //ZVEZDICA FLYING IN TIME (MUSTRE)
    public GameObject mustraZvezdicaTime;

    //MUSTRA ZA KLIK U PRAZNO
    public GameObject mustraKlikUPrazno;



    //-------------------------  POCETAK DEFINICIJE SPRAJTOVA DINAMICKO KOPIRANIH PUTEM CLONE METODE  ------

    #region 

    //---------POZADINA ----------------
    private GameObject pozadina;

    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;

    //-----------ZOOM IN i ZOOM OUT ------

    private GameObject zoomIn;
    private GameObject zoomInSkrivenaLokacija;

    //-------------BACK TO MENU ---------
    private GameObject backToMainMenu;

    //--------------SCORE I TIME ---------
    private GameObject score;
    private GameObject time;

    /// <summary>
    /// This is the clickable portal on the main picture. The circle next to it belongs to the
    /// cheat.
    /// </summary>
    private GameObject portDoSkrivenePozadine;
    private GameObject krugZaVaranjePortaSkrivenePozadine;

    //SKRIVENA POZADINA
    private GameObject skrivenaPozadina;
    //OKVIR SRIVENE POZADINE
    private GameObject okvirSkrivenePozadine;

    //--------------ZANIMACIJA LEPTIRICI --------------
    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;

    //------------------ DIJALOG ZA IZLAZAK IZ LEVEL-a ----------------
    private GameObject leaveCurrentLevelPozadina;
    /// <summary>
    /// Each dialog object has a twin for the hidden picture, shown when that view is active.
    /// </summary>
    private GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelYesSkrivenaLokacija;
    private GameObject leaveCurrentLevelNo;
    private GameObject leaveCurrentLevelNoSkrivenaLokacija;

    //------------------ TIMES UP OBJKATI ----------------
    private GameObject timesUpPozadina;
    private GameObject timesUpPozadinaSkrivenaLokacija;
    private GameObject timesUpTryAgain;
    private GameObject timesUpTryAgainSkrivenaLokacija;

    //------------------ LEVEL FINISHED OBJKATI ----------------
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;

    //------------------ WATCH OUT OBJEKTI -------------------
    private GameObject watchOutPozadina;
    private GameObject watchOutPozadinaSkrivenaLokacija;

    private GameObject watchOutOK;
    private GameObject watchOutOKSkrivenaLokacija;

    private GameObject watchOutStrelica;
    private GameObject watchOutStrelicaSkrivenaLokacija;

    //------------------ RELAXED MODE OBJEKTI -------------------
    private GameObject relaxedModePozadina;
    private GameObject relaxedModePozadinaSkrivenaLokacija;

    private GameObject relaxedModeOK;
    private GameObject relaxedModeOKSkrivenaLokacija;

    private GameObject relaxedModeToggleSkrivenaLokacija;

    public GameObject slikaZaLevelTimedRelaxedMode;

    public Toggle levelTimedRelaxedModeToggle;

    /// <summary>
    /// This script handles the timed and relaxed mode toggle.
    /// </summary>
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    //ZVEZDICE OBJEKTI
    //--------------------VELIKA ZVEZDICA-----------------------
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;

    /// <summary>
    /// The ghost stars are empty star outlines, shown where a star is not won.
    /// </summary>
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;




    //---------- Klik u prazno -------------
    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;

    #endregion

    //----------- KRAJ DEFINICIJA SPRAJTOVA DINAMICKO KOPIRANIH PUTEM CLONE METODE  ---------
}
