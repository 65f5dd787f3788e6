/*
 * Holds the configuration and working state for a grid-matching mini-game behaviour: an 11 by 9
 * board of 99 cells, up to eight target sequences of five to seven elements, per-cell score
 * pop-ups, star and score-transfer animations, and the prefab references and fixed screen
 * coordinates for several overlay dialogs. Almost all of it is flat arrays whose sizes are derived
 * from a few constants, so cells, sequences and highlight slots line up index for index across
 * parallel arrays. PostaviBrojLevelaIOstaleParametre stores the level number and, for six levels,
 * overwrites the time limit and the two- and three-star thresholds. InitLevel then runs two setup
 * calls in a fixed order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame24 : MonoBehaviour, IMiniGame {

    // kontrole
	public static string docpath;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	public Image[] images;
	/// <summary>
	/// Only declared here; it holds no array until something assigns one, so indexing it before
	/// then throws.
	/// </summary>
	private RaycastHit2D[] hits;
	/// <summary>
	/// Sized ten, matching UKUPAN_BROJ_REDOVA_U_MENIJU. Unity serializes public arrays, so a length
	/// saved in the Inspector replaces this initializer.
	/// </summary>
	public Text[] textUMeniju = new Text[10];
	
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	// pravac zaokruzivanja
    private int indexPrvogAktivnogElementa;
    private int indexDrugogAktivnogElementa;
    private int pravacZaokruzivanja;
    private float ugaoAktivniZaokruzeni1 = 0f;
    private float ugaoAktivniZaokruzeni2;
    private float ugaoAktivniZaokruzeni3;

    // ostale fizicke velicine, podaci
    private const int VISINA_KAMERE = 1152;
    /// <summary>
    /// 2048 by 1152 is a 16:9 frame, about 1.78 to 1. With the origin in the centre the
    /// half-extents are 1024 and 576, so the score and time anchors at x = ±889, y = 544 sit near
    /// the top corners.
    /// </summary>
    private const int SIRINA_KAMERE = 2048;
    private const int UKUPAN_BROJ_NIVOA = 120;
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    /// <summary>
    /// Defaults to 48 and is overwritten by PostaviBrojLevelaIOstaleParametre.
    /// </summary>
    public int brojLevela = 48;
    /// <summary>
    /// Starts at -1, a value outside every array index.
    /// </summary>
    private int activePlayerIndex = -1;

    // za prebacivanje sekundi u format minuti:sekunde
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;

    // ostale poruke koje se koriste u aplikaciji
    public string stringRELAXED;

    // pozicije (u koordinatnom sistemu unity-aja) za elemente koji se koriste na glavnom ekranu

		// pozadina
		private const int POZADINA_KOORDINATA_X = 0;
		private const int POZADINA_KOORDINATA_Y = 0;
		public GameObject mustraPozadina;
		private GameObject pozadina;

		// back to main menu
		private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
		private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
		public GameObject[] mustraBackToMainMenu;
		private GameObject backToMainMenu;

		// score
		private const int SCORE_KOORDINATA_X = -889;
		private const int SCORE_KOORDINATA_Y = 544;

		// time
		private const int TIME_KOORDINATA_X = 889;
		private const int TIME_KOORDINATA_Y = 544;

		private const int SKIP_KOORDINATA_X = 0;
		/// <summary>
		/// Top centre of the frame, between the score anchor at x = -889 and the time anchor at x =
		/// 889, all at y = 544.
		/// </summary>
		private const int SKIP_KOORDINATA_Y = 544;
		// skip
		public GameObject[] mustraSkip;
		private GameObject skip;
		public GameObject mustraSkipPozadina;
		private GameObject skipPozadina;
		public GameObject[] mustraSkipSkip;
		private GameObject skipSkip;
		public GameObject[] mustraSkipResume;
		private GameObject skipResume;

	// konstante za prikaz poena
    private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;
    /// <summary>
    /// Same X as SCORE_KOORDINATA_X and 20 below its Y of 544. That gap equals
    /// UKUPAN_POMERAJ_POENA.
    /// </summary>
    private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;

    public int currentPlayerBrojPoena;
	public int currentPlayerPreostaloVreme;
	/// <summary>
	/// Fractional twin of currentPlayerPreostaloVreme, so time can build up in fractions between
	/// whole-number updates.
	/// </summary>
	private float currentPlayerFloatPreostaloVreme = 0f;
    /// <summary>
    /// Named like a constant but it is a mutable field, because level setup lowers it. It defaults
    /// to 600, levels 56 and 68 set 360, levels 80 and 92 set 300, and levels 104 and 116 set 240.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
    public int currentPlayerTimedRelaxedMode;

    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private float timeOfAnimationFadeIn = 0f;

    // osnovni podaci za promenljive koje se vezuju za elemente za igru
    private const int BROJ_RAZLICITIH_ELEMENATA = 15;
    /// <summary>
    /// 11 columns by 9 rows gives 99 cells. BROJ_ELEMENATA repeats 99 as a literal and sizes the
    /// pop-up arrays, so changing a board dimension without it leaves those arrays a different
    /// length from the board arrays.
    /// </summary>
    private const int BROJ_KOLONA = 11;
    private const int BROJ_REDOVA = 9;
    /// <summary>
    /// Target sequences range from 5 to 7 elements. The maximum also sets the per-sequence stride
    /// of the target arrays.
    /// </summary>
    private const int MIN_BROJ_ELEMENATA_KOJI_SE_TRAZE = 5;
    private const int MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE = 7;
    /// <summary>
    /// 7 + 1 = 8 sequences. Every per-sequence array uses this length, and the target-element
    /// arrays use 8 × 7 = 56 slots.
    /// </summary>
    private const int BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE = MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + 1;

    // pomocni niz elemenata u matrici
    private float[] krajnjaPozicijaXMatricaElemenata = new float[BROJ_KOLONA * BROJ_REDOVA];
    private float[] krajnjaPozicijaYMatricaElemenata = new float[BROJ_KOLONA * BROJ_REDOVA];
    /// <summary>
    /// One entry per board cell, 99 in all, parallel to the two position arrays above it and to
    /// miniGameMatricaElemenata.
    /// </summary>
    private int[] vrstaElementaMatricaElemenata = new int[BROJ_KOLONA * BROJ_REDOVA];

    // niz elemenata koji se trazi
    private float[] krajnjaPozicijaXTrazeniNizElemenata = new float[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE];
    private float[] krajnjaPozicijaYTrazeniNizElemenata = new float[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE];
    /// <summary>
    /// 56 slots, room for 8 sequences of up to 7 elements. A sequence of 5 or 6 uses fewer than its
    /// share.
    /// </summary>
    private int[] vrstaElementaUTrazeniNizElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE];

    // niz nadjenih elemenata koji se trazi
    private bool[] nadjenNizElemenataKojiSeTraze = new bool[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    /// <summary>
    /// Three slots per sequence, 3 × 8 = 24, matching the three active highlight objects and the
    /// three coordinate pairs kept for them further down.
    /// </summary>
    private float[] krajnjaPozicijaXNadjenNizElemenata = new float[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private float[] krajnjaPozicijaYNadjenNizElemenata = new float[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private float[] ugaoZaokruzivanjaNadjenNizElemenata = new float[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] pravacZaokruzivanjaNadjenNizElemenata = new int[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] pocetnaKolonaNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] pocetniRedNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] pravacNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    /// <summary>
    /// Start column, start row, direction and length each hold one value per sequence. Lengths fall
    /// in the 5 to 7 range given above.
    /// </summary>
    private int[] duzinaNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

    /// <summary>
    /// Parallel to the 56-slot target arrays, one flag per slot.
    /// </summary>
    private bool[] postojiElementUNizuTrazeniNizElemenata = new bool[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE];

    // elementi igre
    public GameObject[] mustraMiniGameElementi;
    public GameObject mustraMiniGamePrecrtan;
    public GameObject[] mustraMiniGameZaokruzivanjeElemenata;
    private GameObject miniGameAktivniZaokruzeni1;
    private GameObject miniGameAktivniZaokruzeni2;
    private GameObject miniGameAktivniZaokruzeni3;
    private GameObject[] miniGameMatricaElemenata = new GameObject[BROJ_KOLONA * BROJ_REDOVA];
    /// <summary>
    /// These GameObject arrays use the same sizes as the data arrays they mirror: 99 for the board,
    /// 56 for targets and crossed-out marks, 24 for highlights.
    /// </summary>
    private GameObject[] miniGameTrazeniNizElemenata = new GameObject[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE];
    private GameObject[] miniGamePrecrtanNizElemenata = new GameObject[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE];
    private GameObject[] miniGameZaokruzenNizElemenata = new GameObject[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

    private const int SIRINA_POLJA = 100;
    private const int VISINA_POLJA = 100;
    /// <summary>
    /// Must equal BROJ_KOLONA × BROJ_REDOVA. It is written as a literal, not computed from them.
    /// </summary>
    private const int BROJ_ELEMENATA = 99;

    private const float KOORDINATA_X_NULTOG_ELEMENTA_MATRICE = -98;
    /// <summary>
    /// Anchor for the board's first cell. If neighbouring cells step by SIRINA_POLJA, the eleventh
    /// column lands at -98 + 10 × 100 = 902, still inside the 1024 half-width.
    /// </summary>
    private const float KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE = 402;
    private const float KOORDINATA_X_NULTOG_NIZA_TRAZENIH_ELEMENATA = -830;
    /// <summary>
    /// Anchor for the first target sequence, on the left side of the frame opposite the board.
    /// </summary>
    private const float KOORDINATA_Y_NULTOG_NIZA_TRAZENIH_ELEMENATA = 360;

    private const float RASTOJANJE_SUSEDNIH_ELEMENATA_NIZA_TRAZENIH_ELEMENATA = 75;
    /// <summary>
    /// Elements within a sequence are 75 apart and sequences are 100 apart, so a sequence is drawn
    /// tighter than a board cell of 100.
    /// </summary>
    private const float RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA = 100;

    // za ostvarivanje sjaja umesto aktivnog i osvetljavanje neaktivnih sivo
    private const float COLOR_ZATAMNJEN = 0.5f;
	/// <summary>
	/// Colour multipliers: 0.5 dims a sprite to half brightness and 1 leaves it unchanged.
	/// </summary>
	private const float COLOR_OSVETLJEN = 1f;

    // koordinate zaokruzenih elemenata
    private int kolonaPAE;
    private int redPAE;
    private int kolonaIndexa;
    private int redIndexa;
    private int razlikaKolona;
    private int razlikaRedova;
    private int novaKolona;
    private int noviRed;
    private float koorXPrvogZaokruzenogElementa = 0;
    private float koorYPrvogZaokruzenogElementa = 0;
    private float koorXDrugogZaokruzenogElementa = 0;
    private float koorYDrugogZaokruzenogElementa = 0;
    private float koorXTrecegZaokruzenogElementa = 0;
    /// <summary>
    /// Scratch positions for the three active highlights. All start at the origin.
    /// </summary>
    private float koorYTrecegZaokruzenogElementa = 0;
    // scale
    private float scaleDrugogAktivnogElementa;

    // pozicije (u koordinatnom sistemu unity-aja) score i time teksta za ovaj nivo
    public GameObject mustraScore;
	private GameObject score;
	
	public GameObject mustraTime;
	private GameObject time;

	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;

	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	
	private const int TIME_TEXT_POMERAJ_X = 110;
	/// <summary>
	/// Text offsets from the score and time anchors. Score is pushed 190 in X and time 110, both 53
	/// in Y.
	/// </summary>
	private const int TIME_TEXT_POMERAJ_Y = 53;

    // podatci za kontrolu animiranja score i time teksta
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_POEN = 1.0f; // sekundi
    /// <summary>
    /// A pop-up travels 20 units over 1.0 s. The score text animates over 0.5 s.
    /// </summary>
    private const float UKUPAN_POMERAJ_POENA = 20.0f;
    private float timeOfAnimationScore = 0;

    public bool animiranjePoena = false;
    public bool animiranjeScore = false;

    // podaci za animaciju prikaza poena
    public GameObject mustraPrikazPoena;

	private float[] pocetnaPozicijaXPoen = new float[BROJ_ELEMENATA];
	private float[] pocetnaPozicijaYPoen = new float[BROJ_ELEMENATA];
	private float[] krajnjaPozicijaYPoen = new float[BROJ_ELEMENATA];
	private float[] trenutnaPozicijaYPoen = new float[BROJ_ELEMENATA];

	private float[] timeOfAnimationPoeni = new float[BROJ_ELEMENATA];
	/// <summary>
	/// One timer and one in-progress flag per board cell, 99 of each, so every cell can run its own
	/// pop-up at the same time.
	/// </summary>
	private bool[] animacijaUTokuPoeni = new bool[BROJ_ELEMENATA];
	
	private GameObject[] prikazPoena = new GameObject[BROJ_ELEMENATA];

    // leave current level
    public GameObject mustraLeaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    private GameObject leaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;
    private GameObject leaveCurrentLevelNo;

    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    /// <summary>
    /// Yes and No buttons are mirrored at x = ±135 on the same row, y = -160.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;

    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

    // animacija za animaciju leave current level
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel = 0f;
    // times up
    public GameObject mustraTimesUpPozadina;
    private GameObject timesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;
    private GameObject timesUpTryAgain;

    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
    /// <summary>
    /// Try Again sits 170 below the centre of the times-up panel, which is itself centred at the
    /// origin.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170.0f;

    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180.0f;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 60.0f;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20.0f;

    // animacija za animaciju times up
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    private float timeOfAnimationTimesUp = 0f;
    // level finished
    public GameObject mustraLevelFinishedPozadina;
    private GameObject levelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;
    private GameObject levelFinishedContinue;

    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
    /// <summary>
    /// Continue sits 190 below the centre of the level-finished panel.
    /// </summary>
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;

    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;

    // animacija za animaciju level finished
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished = 0f;
    // watch out
    const float WATCH_OUT_POZADINA_KOORDINATA_X = 889-232;
    /// <summary>
    /// 889 - 232 = 657, so the watch-out panel and its text rows share x = 657, to the right of
    /// centre.
    /// </summary>
    const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
    const float WATCH_OUT_OK_KOORDINATA_X = 889-232;
    const float WATCH_OUT_OK_KOORDINATA_Y = -140;
    const float WATCH_OUT_STRELICA_KOORDINATA_X = 889;
    /// <summary>
    /// The arrow uses x = 889, the same X as TIME_KOORDINATA_X, and y = 420, which is 124 below the
    /// time label.
    /// </summary>
    const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;
    const float WATCH_OUT_BRZINA_STRELICE = 10;
    float trenutnaPozicijaXWatchOutStrelica = 0;
    float trenutnaPozicijaYWatchOutStrelica = 0;
    /// <summary>
    /// Arrow movement data: speed 10, amplitude 20, plus two current-position fields updated as it
    /// moves.
    /// </summary>
    const float AMPLITUDA_STRELICE = 20;
    const float WATCH_OUT_NASLOV_KOORDINATA_X = 889-232;
    const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 889-232;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 889-232;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 889-232;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0;
    GameObject watchOutPozadina;
    GameObject watchOutOK;
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    GameObject watchOutStrelica;
    public GameObject mustraWatchOutStrelica;
    /// <summary>
    /// Public flag, so other components can read or set whether the watch-out dialog is active.
    /// </summary>
    public bool watchOutJeAktiviran;
    // animacija za animaciju watch out
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    float timeOfAnimationWatchOut = 0f;
    float timeOfAnimationStrelica = 0f;
    // level timed relaxed mode
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 889-330;
    /// <summary>
    /// 889 - 330 = 559 for the relaxed-mode panel, its OK button and rows one to four. The toggle
    /// uses 889 - 430 = 459, and the fifth row uses 889 - 242 = 647.
    /// </summary>
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
    const float RELAXED_MODE_OK_KOORDINATA_X = 889-330;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -200;
    const float RELAXED_MODE_TOGLE_KOORDINATA_X = 889-430;
    const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;
    const float RELAXED_MODE_NASLOV_KOORDINATA_X = 889-330;
    const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 889-330;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 889-330;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 889-330;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 889-330;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 889-242;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;
    GameObject relaxedModePozadina;
    GameObject relaxedModeOK;
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
    // animacija za animaciju relaxed mode

    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    float timeOfAnimationRelaxedMode = 0f;
    // skip

    const float SKIP_POZADINA_KOORDINATA_X = 0f;
    const float SKIP_POZADINA_KOORDINATA_Y = 0f;
    const float SKIP_SKIP_KOORDINATA_X = 0f;
    const float SKIP_SKIP_KOORDINATA_Y = -100f;
    const float SKIP_RESUME_KOORDINATA_X = 0f;
    /// <summary>
    /// The two skip-dialog buttons are stacked at y = -100 and y = -220 below a centred panel.
    /// </summary>
    const float SKIP_RESUME_KOORDINATA_Y = -220f;

    const float SKIP_MENI_NASLOV_KOORDINATA_X = 0.0f;
    const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220;
    const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 130;
    const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70;
    const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 10;

    // animacija za animaciju skip
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f;
    float timeOfAnimationSkip = 0f;

    // podatci za animaciju zvezdica
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;

    private bool postavljenaZvezdica1 = false;
    private bool postavljenaZvezdica2 = false;
    private bool postavljenaZvezdica3 = false;
    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;
    private bool animiranjeZvezdice3UToku = false;
    private float timeOfAnimationZvezdica1 = 0;
    private float timeOfAnimationZvezdica2 = 0;
    /// <summary>
    /// Three parallel sets of flags and timers, one per big star.
    /// </summary>
    private float timeOfAnimationZvezdica3 = 0;

    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;
    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    /// <summary>
    /// Each big star starts at full size and full alpha, 1.0.
    /// </summary>
    private float alphaZvezdice3 = 1.0f;

    // podatci za animacije po broju dobijenih poena i preostalog vremena
    // score
    public GameObject mustraZvezdicaScore;
    
    /// <summary>
    /// Cap on score stars that can exist at once; each star has its own position, alpha, timer and
    /// flag at the same index.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;

    private GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

    // time
    public GameObject mustraZvezdicaTime;

    /// <summary>
    /// Cap on time stars, 1000. Every per-star array below is sized to match.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;

    private GameObject[] zvezdicaTime = new GameObject[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] alphaZvezdiceIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] timeOfAnimationZvezdicaIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 889;
    /// <summary>
    /// Time stars start at the time anchor (889, 544) and score stars at the score anchor (-889,
    /// 544).
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    /// <summary>
    /// The three big stars sit at x = -170, 0 and 170. The middle one is 40 higher than the outer
    /// two.
    /// </summary>
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.0f;
    /// <summary>
    /// Score and time stars fly for 1.5 s on a path with amplitude 500, and their alpha does not go
    /// below 0.5.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;

    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// 2200 is a constant, while the two- and three-star thresholds are fields. Every level
    /// override keeps 2200 below them: the lowest override pair is 4400 and 5600.
    /// </summary>
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 2200;
    /// <summary>
    /// 15 points per unit of remaining time.
    /// </summary>
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    // prikaz poena - promenljive i konstante
    private bool cekamoPrikazPoena = false;
    private int brojPoenaIgracaLevelCompleted = 0;
    private int brojPoenaIgracaLevelCompletedIzTimedMode = 0;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode = 0;

    private int ukupanPrebaceniBrojPoena = 0;
    private int brojPoenaKojiSePrikazujuUScore = 0;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore = 0;
    private int brojPoenaIgracaIzTime = 0;

    /// <summary>
    /// Points are moved no more often than every 0.01 s. The accumulator below carries elapsed time
    /// between frames.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
    private int indexPoslednjeIspusteneZvezdiceScore = 0;
    /// <summary>
    /// Indices of the last score star and last time star released, used to advance through the star
    /// arrays.
    /// </summary>
    private int indexPoslednjeIspusteneZvezdiceTime = 0;

    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    /// <summary>
    /// Big stars grow to 1.1 times their size and fade no lower than 0.5 alpha over 0.5 s.
    /// </summary>
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

    private bool animiranjeUTokuIzScore = false;
    private bool animiranjeUTokuIzTime = false;
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;
    private int indexZaCekanje = 0;
    /// <summary>
    /// Each of the three arrays below gets 20000 entries per instance: 80,000 bytes for the int and
    /// float arrays each, and 20,000 for the bool array.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    /// <summary>
    /// Not const, because PostaviBrojLevelaIOstaleParametre can lower both thresholds. The defaults
    /// 6000 and 8500 hold for every level not listed there.
    /// </summary>
    private int BROJ_POENA_DVE_ZVEZDICE = 6000;
    private int BROJ_POENA_TRI_ZVEZDICE = 8500;
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];

    // internal methods

    // inicijalizacija

    public void PostaviBrojLevelaIOstaleParametre(int brLevela) {
        // Any number is stored as the level. Only six levels, spaced 12 apart from 56 to 116, also
        // change the time limit and star thresholds. Nothing resets those fields for other levels,
        // so on a reused instance a previous override stays in effect.
        brojLevela = brLevela;

        // Levels 56 and 68 share 360 time, 5000 for two stars and 6800 for three. The checks are
        // separate ifs, but the level values differ, so at most one matches.
        if (brLevela == 56) {
            brojLevela = 56;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
            BROJ_POENA_DVE_ZVEZDICE = 5000;
            BROJ_POENA_TRI_ZVEZDICE = 6800;
        }

        if (brLevela == 68) {
            brojLevela = 68;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
			BROJ_POENA_DVE_ZVEZDICE = 5000;
			BROJ_POENA_TRI_ZVEZDICE = 6800;
		}

		// Levels 80 and 92 share 300 time, 5000 for two stars and 6350 for three.
		if (brLevela == 80) {
            brojLevela = 80;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;
			BROJ_POENA_DVE_ZVEZDICE = 5000;
			BROJ_POENA_TRI_ZVEZDICE = 6350;
		}

		if (brLevela == 92) {
            brojLevela = 92;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;
			BROJ_POENA_DVE_ZVEZDICE = 5000;
			BROJ_POENA_TRI_ZVEZDICE = 6350;
		}

		// Levels 104 and 116 share the lowest settings: 240 time, 4400 for two stars and 5600 for
		// three.
		if (brLevela == 104) {
            brojLevela = 104;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
            BROJ_POENA_DVE_ZVEZDICE = 4400;
            BROJ_POENA_TRI_ZVEZDICE = 5600;
        }

        if (brLevela == 116) {
            brojLevela = 116;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
            BROJ_POENA_DVE_ZVEZDICE = 4400;
            BROJ_POENA_TRI_ZVEZDICE = 5600;
        }
    }

    /// <summary>
    /// Runs PreracunajPozicijeElemenata first, then GamePlayUcitaj. It does not choose a level
    /// itself, so the time limit and thresholds are whatever PostaviBrojLevelaIOstaleParametre last
    /// set, or the defaults.
    /// </summary>
    public void InitLevel() {
		PreracunajPozicijeElemenata();
		GamePlayUcitaj();
	}

}
