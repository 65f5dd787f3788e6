using UnityEngine;
using UnityEngine.UI;



public partial class Level14 : MonoBehaviour, ILevelScript
{

	/// POCETAK PROMENLJIVIH KOJE SU MI POTREBNE ZBOG misDolazakLevel14 SCRIPTE
	public static string docpath; // putanja do fajla
	/// KRAJ PROMENLJIVIH KOJE SU MI POTREBNE ZBOG misDolazakLevel14 SCRIPTE

    
	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA SKRIVENU POZADINU
	public Camera kameraZaSkrivenuPozadinu;
	/// <summary>
	/// The main layout is 2048 by 1152 units, a 16:9 frame. The screen-placement constants below
	/// are offsets from its centre, so they fall within about ±1024 on x and ±576 on y.
	/// </summary>
	public const float SIRINA_EKRANA = 2048;
	public const float VISINA_EKRANA = 1152;
    
	/// <summary>
	/// The hidden scene is 1024 by 768, a 4:3 frame that is half the main width and two thirds of
	/// its height. It is viewed through its own camera, not the main one.
	/// </summary>
	public const float VISINA_SKRIVENE_POZADINE = 768;
	public const float SIRINA_SKRIVENE_POZADINE = 1024;
	/// <summary>
	/// The hidden-scene camera starts 10000 units along x, far outside the ±1024 main layout. This
	/// keeps the two scenes from overlapping in world space. If this value or the hidden scene's
	/// size changes, they must still stay apart.
	/// </summary>
	public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
	public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;

	/// <summary>
	/// These fields hold where the hidden-scene camera is now. It can move away from the starting
	/// constants above, for example while zoomed.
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
/// KRAJ DELA PROMENLJIVIH VEZANIH ZA SKRIVENU POZADINU

	
	public Image[] images;
	


	/// <summary>
	/// This buffer holds the 2D raycast results for a click. Several overlapping colliders can be
	/// hit at once.
	/// </summary>
	private RaycastHit2D[] hits;
	/// <summary>
	/// This is the fixed byte size of the stored player-progress block. Any layout read or written
	/// with it must fit within 4000 bytes.
	/// </summary>
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;


	/// POCETAK -> PROMENLJIVE VEZANE ZA MERENJE RAZMERE IZMEDJU WIDTH I HEIGHTA EKRANA
	private const int VISINA_KAMERE = 1152;
	private bool cheat = false;
	/// KRAJ -> PROMENLJIVE VEZANE ZA MERENJE RAZMERE IZMEDJU WIDTH I HEIGHTA EKRANA

	private const int UKUPAN_BROJ_NIVOA = 120;
	/// <summary>
	/// This total must equal the main-picture count plus the hidden-scene count: 45 + 15 = 60.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA = 60; //ovo je za ukupan broj predmeta na svim nivoima
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
	/// <summary>
	/// The same split applies to the items the player must find: 10 in the main picture + 2 in the
	/// hidden scene = 12. Each sought count must not exceed its scene's total of 45 or 15.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;

	/// <summary>
	/// This is the number of text rows kept for the level menus. The row slots used by the time-up,
	/// watch-out and relaxed menus below must stay within it.
	/// </summary>
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	
	/// <summary>
	/// These strings are localised text, set in the Inspector, for the thousands separator, the
	/// time label and the relaxed-mode label.
	/// </summary>
	public string stringZaLokalizacijuHiljada;
	public string stringTimeDveTacke;
	public string stringRELAXED;

	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA POZADINU I SLIKE KOJE SE NALAZE NA EKRANU
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// The hint button and its backing share one position in the lower-left corner, so they stay
	/// aligned. Change both pairs together.
	/// </summary>
	private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
	private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;

	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
	private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;

	private const int HINT_KOORDINATA_X = -927;
	private const int HINT_KOORDINATA_Y = -512;

	/// <summary>
	/// The back and zoom buttons share x = 928 near the right edge and are stacked 64 units apart
	/// on y.
	/// </summary>
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	
	private const int ZOOM_IN_KOORDINATA_X = 928;
	private const int ZOOM_IN_KOORDINATA_Y = -480;

	/// <summary>
	/// Score and time sit mirrored at ±697 along the top edge. The level-end stars that fly out of
	/// them start from these same points, so keep these values equal to the
	/// POCETNA_POZICIJA_ZVEZDICE_IZ_* constants.
	/// </summary>
	private const int SCORE_KOORDINATA_X = -697;
	private const int SCORE_KOORDINATA_Y = 544;

	private const int TIME_KOORDINATA_X = 697;
	private const int TIME_KOORDINATA_Y = 544;
	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA POZADINU I SLIKE KOJE SE NALAZE NA EKRANU

	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA POZADINU
	private float pozadinaCentarXOsa;
	private float pozadinaCentarYOsa;
	
	private float skrivenaPozadinaCentarXOsa;
	private float skrivenaPozadinaCentarYOsa;


	/// <summary>
	/// These are filled in at runtime. The UVECAN pair is used for the zoomed view, so both pairs
	/// must be set before zoom is used.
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
	/// This is the x position where the hidden scene's slide ends. Because it is computed at
	/// runtime, it is a field rather than a constant.
	/// </summary>
	private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
	public bool skrivenaPozadinaAktivna;


	/// KOLIKO JE MAKSIMALNO BRZO UDALJAVANJE ZVEZDICE NA JEDAN FRAME DO SKRIVENE POZADINE
	private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = (float)30;

	/// <summary>
	/// Stars are spawned every 0.05 to 0.10 seconds and each lives 1.5 seconds. At the fastest rate
	/// that gives 1.5 / 0.05 = 30 stars alive at once, which is exactly this cap. A shorter minimum
	/// wait or a longer lifetime would hit the cap.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
	private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f; // 1.5 sekunde
	/// <summary>
	/// Fading starts 1.0 seconds into the 1.5-second life, so the star fades out over the last 0.5
	/// seconds. This value must stay below the total duration.
	/// </summary>
	private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f;
	private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = (float)0.05;
	private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = (float)0.10;
	
	/// <summary>
	/// Each star gets a random scale between 0.35 and 0.55.
	/// </summary>
	private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = (float)0.35;
	private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = (float)0.55;

	private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
	private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;
	
	/// <summary>
	/// A new star appears within this distance of the pointer.
	/// </summary>
	private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;

	
	
	public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;
	private float protekloVremeOdPrethodneIspusteneZvezdice;
	private float vremeCekanjaDoNaredneZvezdice;
	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA POZADINU


	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA SCORE I TIME
	/// Promenljive se odnose na level koji je u toku
	/// Podaci koji se citaju iz levelMenu scripte 
	/// POEN, OSVOJEN BROJ ZVEZDICA, LEVEL KOJI SE ODIGRAVA => TTT, 
	/// SLIKA SKRIVENA LOKACIJA, 
	private int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;
	private float currentPlayerFloatPreostaloVreme;
	/// <summary>
	/// The mode is 0 for timed and 1 for relaxed. Code that checks this field depends on these two
	/// values.
	/// </summary>
	public int currentPlayerTimedRelaxedMode; /// TIMED => 0, RELAXED => 1
	private int currentPlayerOsvojenBrojZvezdica;
	
	private int brojZvezdica;
	
	/// <summary>
	/// About 370 / 18 ≈ 20 characters of average width fit on one item-name line. This estimate
	/// changes if the font changes.
	/// </summary>
	private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = (float)370;
	private const float PROSECNA_SIRINA_SLOVA = (float)18; /// mora se izmeriti za font u Helvetici, a trenutno je spel Ariel Rounded MT Bold
	private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
	/// <summary>
	/// The item names fade in over 1.2 seconds, and each next name starts 0.05 seconds later. With
	/// 12 names, the last one starts 11 × 0.05 = 0.55 seconds after the first.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = (float)1.2;
	private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = (float)0.05;
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	private float timeOfAnimationFadeIn;
	private float timeOfAnimationFadeInSkrivenaPozadina;
	
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;


	/// POCETAK PROMENLJIVIH VEZANIH ZA ANIMIRANJE POENA I POENOVA ZVEZDICA
	private const float BRZINA_POMERANJA_POENA = (float)1200;
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = (float)0.5;
	
	/// <summary>
	/// This is the largest number of small stars spawned for one awarded score.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
	
	private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
	private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
	private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
	private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

	public bool animiranjePoena;
	public bool animiranjeScore;
	public bool animiranjeZvezdicaPoen;
	private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
	/// <summary>
	/// Stars are normally spaced 0.03 seconds apart. This 0.003-second value is the smallest gap
	/// allowed between neighbouring stars.
	/// </summary>
	private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
	private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
	
	private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
	
	private const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

	private float timeOfAnimationScore;
	/// KRAJ PROMENLJIVIH VEZANIH ZA ANIMIRANJE POENA I POENOVA ZVEZDICA
	
	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA SCORE I TIME






	/// POCETAK -> PROMENLJIVE VEZANE ZA HINT
	public GameObject slikaZaHint;
	public Button buttonZaHint;
	public ColorBlock theColor;
	public GameObject[] mustraHint;
	private GameObject hintHint;

	
	/// <summary>
	/// The 8 hint stars are each delayed by 0.12 seconds, so the last one starts 7 × 0.12 = 0.84
	/// seconds after the first. They circle at a radius of 50.
	/// </summary>
	private const int BROJ_ZVEZDICA_ZA_HINT = 8;
	private const float KASNJENJE_ZVEZDICE = (float)0.12;
	private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f; // u ovaj realni povrsini
	
	/// <summary>
	/// This is the index of the sought item the hint points to. It must be a valid item index.
	/// </summary>
	public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;
	private float pocetnaPozicijaXHint;
	private float pocetnaPozicijaYHint;
	private float krajnjaPozicijaXHint;
	private float krajnjaPozicijaYHint;

	private float timeOfAnimationHintTotal;

	public bool hintUToku;

	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA ANIMACIJE VEZANE ZA HINT U LEVELU 14
	/// Vreme trajanja animacija u zavisnosti od tipa animacije ne mora da bude medjusobno isto
	private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f; // 2 sekunde
	private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f; // 5 sekundi
	private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = (float)0.38;
	private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f; // 7 sekundi
	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA ANIMACIJE VEZANE ZA HINT U LEVELU 14

	/// KRAJ -> PROMENLJIVE VEZANIH ZA HINT

	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA ANIMACIJE LEPTIR KOJE NASTAJU SLUCAJNO

	private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
	private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;
	private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
	private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
	/// <summary>
	/// A butterfly appears every 20 to 22 seconds, chosen at random, and each flight lasts 15
	/// seconds.
	/// </summary>
	private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
	private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;

	

	/// <summary>
	/// The two butterflies cross the screen in opposite directions between x = ±1300. This is
	/// beyond the ±1024 screen half-width, so they start and end off screen.
	/// </summary>
	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.0f; // I FLY FROM RIGHT TO LEFT
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.0f;

	private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.0f; // // I FLY FROM LEFT TO RIGHT
	private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
	private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.0f;

	private bool zanimacijaUTokuLeptir;
	private float protekloVremeOdPrethodneZanimacijeLeptir;
	private float vremeNakonKogaSePojavljujeZanimacijaLeptir;

	/// delta promene visine leta leptira
	private float protekloVremeNakonPromeneSmeraLeptira;
	
	private int redniBrojZanimacijeLeptir;
	private float pocetnaPozicijaXZanimacijeLeptir;
	private float pocetnaPozicijaYZanimacijeLeptir;
	private float krajnjaPozicijaXZanimacijeLeptir;
	private float krajnjaPozicijaYZanimacijeLeptir;
	private float trenutnaPozicijaXZanimacijeLeptir;
	private float trenutnaPozicijaYZanimacijeLeptir;
	
	private float timeOfAnimationZanimacijeLeptir;
	
	private const float SCALE_NORMAL_LEPTIR = 0.7f;
	
	private float scaleLeptir;

	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA ANIMACIJE LEPTIR KOJE NASTAJU SLUCAJNO


	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA ANIMACIJU KOJA SE AKTIVIRA KADA SE PRONADJE PREDMET NA KOJI 
	/// SE NALAZI HINT I OMOGUCENA JE ZOOM IN FUNKCIONALNOST ZA TA SLIKA PREDMET
	public bool animiranjeNadjenogPredmeta;
	/// <summary>
	/// Zoom goes from 1.0, meaning unchanged, up to 2.0. At 2.0, the visible area of the picture is
	/// halved on each axis.
	/// </summary>
	private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
	private const float MIN_ZUMIRANJE = 1.0f; // NE ZUMIRAJ
	private const float MAX_ZUMIRANJE = 2.0f; // MAKSIMALNO DVAPUTA

	/// <summary>
	/// These margins are in real units and apply only to the main picture. The hidden scene instead
	/// uses the scaled MAX_POMERAJ_JURENJA_HINTA limit.
	/// </summary>
	private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150; // U REALNOJ POVRSINI, NE VAZI ZA SKRIVENE LOKACIJE
	private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150; // U REALNOJ POVRSINI, NE VAZI ZA SKRIVENE LOKACIJE
	private const float MAX_POMERAJ_JURENJA_HINTA = 1000; // U SKALIRANOJ POVRSINI, VAZI SAMO ZA SKRIVENE LOKACIJE
	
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
	/// <summary>
	/// The pointer position is saved at press time. The delta fields are measured from it while
	/// dragging.
	/// </summary>
	private float oldMousePosX; // koordinate miseve u trenutku klika
	private float oldMousePosY; // koordinate miseve u trenutku klika
	private float deltaMousePosX;
	private float deltaMousePosY;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
	private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA ANIMACIJU KOJA SE AKTIVIRA KADA SE PRONADJE PREDMET NA KOJI 
	/// SE NALAZI HINT I OMOGUCENA JE ZOOM IN FUNKCIONALNOST ZA TA SLIKA PREDMET


	
	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA ANIMACIJE KOJE SE POJAVLJUJU
	/// NA KRAJU LEVELA/NOVCU, 1. Prikazuju poene koje si osvojio 2. Prikazuju dugme OK/Nastavi

	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;
	/// <summary>
	/// The Yes and No buttons are mirrored at ±135 under the menu rows.
	/// </summary>
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;
	
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;

	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	
	private float timeOfAnimationLeaveCurrentLevel;
	
///	time out animacija
	
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
	
	/// <summary>
	/// The time-up rows step downward from the title at 200 to the button at -190. Keep them in
	/// that order so the texts do not overlap.
	/// </summary>
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190.0f;
	
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200.0f;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120.0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60.0f;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20.0f;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80.0f;
	
	/// il fade IN u BLACK
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
	private float timeOfAnimationTimesUp;
	

///	level finished animacija
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;
	
	/// il fade IN u BLACK
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished;


///	watch out animacija
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;
	private const float WATCH_OUT_OK_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697.0f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;
	/// <summary>
	/// The arrow bobs with an amplitude of 20 units, driven by this speed factor.
	/// </summary>
	private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
	private const float AMPLITUDA_STRELICE = 20.0f;
	
	private float trenutnaPozicijaXWatchOutStrelica;
	private float trenutnaPozicijaYWatchOutStrelica;
	private float timeOfAnimationStrelica;

	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160.0f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100.0f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40.0f;
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687.0f;
	private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20.0f;
	
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
	private float timeOfAnimationWatchOut;
	public bool watchOutJeAktiviran;
	
///	Relaxed mode animacija

	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;
	private const float RELAXED_MODE_OK_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -210.0f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487.0f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120.0f;

	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597.0f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657.0f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;
	
	
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	private float timeOfAnimationRelaxedMode;

	
	/// <summary>
	/// Stars 1 and 3 are mirrored at ±170, 40 units lower, and tilted ±20 degrees around the
	/// centred star 2. These offsets are relative to the picture's centre.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f; // relativna u odnosu na centar slike
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f; // relativna u odnosu na centar slike
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f; // relativna u odnosu na centar slike
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
	private const float ROTACIJA_ZVEZDICA1 = 20.0f;
	private const float ROTACIJA_ZVEZDICA3 = -20.0f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = (float)0.1;
	/// <summary>
	/// Each remaining second is worth 15 points at level end. For example, 60 seconds left adds 900
	/// points.
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// These transfer rates are per second of animation: 4000 points and 400 time units are moved
	/// out of the counters, with steps at least 0.01 seconds apart.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	
	/// <summary>
	/// When a level-end star lands, it pulses to 1.1 times its size with alpha down to 0.5 over 0.5
	/// seconds.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123 = (float)1.1;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

	
	/// <summary>
	/// These flags are set once each of the three stars has been placed. They keep a star from
	/// being placed twice.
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

	private int brojPoenaIgracaLevelCompleted;
	private int brojPoenaIgracaLevelCompletedIzTimedMode;
	private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
	private int ukupanPrebaceniBrojPoena;
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;
	
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = (float)0.01;
	private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
	private int indexPoslednjeIspusteneZvezdiceScore;
	private int indexPoslednjeIspusteneZvezdiceTime;
	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;
	private bool cekamoPrikazPoena;
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	/// <summary>
	/// These caps limit how many stars fly out of the score counter and the time counter.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697.0f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544.0f;
	
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697.0f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544.0f;

	/// <summary>
	/// This is a frame limit for the wait loop. It stops the wait from running forever if the
	/// awaited state never comes.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
	private int indexZaCekanje;
	
	
	private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = (float)0.4;
	/// <summary>
	/// The marker for a click on empty space grows from size 0 and alpha 0 over 0.4 seconds.
	/// </summary>
	private const float POCETNA_VELICINA_KLIK_U_PRAZNO = (float)0;
	private const float POCETNA_ALPHA_KLIK_U_PRAZNO = (float)0;
	private float klikUPraznoKoordinataX;
	private float klikUPraznoKoordinataY;
	private float klikUPraznoSkriveneLokacijeKoordinataX;
	private float klikUPraznoSkriveneLokacijeKoordinataY;
	private float timeOfAnimationKlikUPrazno;
	private bool animacijaUTokuKlikUPrazno;
	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA ANIMACIJE KOJE SE POJAVLJUJU
	/// NA KRAJU LEVELA/NOVCU, 1. Prikazuju poene koje si osvojio 2. Prikazuju dugme OK/Nastavi

	
	/// POCETAK DELA PROMENLJIVIH VEZANIH ZA ISPRAVLJANJE PROBLEMA SA RAZMERAMA IZMEDJU HEIGHT I WIDTH APLIKACIJE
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
	/// KRAJ DELA PROMENLJIVIH VEZANIH ZA ISPRAVLJANJE PROBLEMA SA RAZMERAMA IZMEDJU HEIGHT I WIDTH APLIKACIJE




	
	
	/// POCETAK DELA PROMENLJIVIH KOJE SE ODNOSE ZA STVARNO PROGRAMIRANJE 
	/// PROMENLJIVIH SA SLIKAMA/PREFABOVIMA TJ OBJEKTIMA KOJI SE NALAZE NA EKRANU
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
	/// These mode-toggle references are assigned in the Inspector.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;


	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;
	
	private GameObject klikUPrazno;
	private GameObject klikUPraznoSkriveneLokacije;
	/// KRAJ DELA PROMENLJIVIH KOJE SE ODNOSE ZA STVARNO PROGRAMIRANJE 
	/// PROMENLJIVIH SA SLIKAMA/PREFABOVIMA TJ OBJEKTIMA KOJI SE NALAZE NA EKRANU

}
