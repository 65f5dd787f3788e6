/*
 * Holds the per-level state of Level08 in parallel arrays, covering item positions, hint stars,
 * point and score animations and the stars of the port into the hidden background.
 * PostaviBrojLevelaIPreostaloVreme sets the timed-mode duration and star thresholds from the level
 * number. InitLevel clears the hint, item-animation, points, butterfly and port-star state, then
 * calls GamePlayUcitaj. It then shrinks the hidden-background camera to a zero-size viewport at
 * the port. UgasiSkrivenuKameru returns that camera and the hidden background to the same
 * collapsed, unzoomed state.
 */
using UnityEngine;
using UnityEngine.UI; 

public partial class Level08 : MonoBehaviour {

	/// <summary>
	/// Public default; PostaviBrojLevelaIPreostaloVreme overwrites it with the level number it is
	/// given.
	/// </summary>
	public int brojLevela = 15;

	public Text[] ispisPredmeta = new Text[12];
	/// <summary>
	/// Starts at -1, which is not a valid index into any array here.
	/// </summary>
	private int activePlayerIndex = -1;

	/// <summary>
	/// Default timed-mode total. PostaviBrojLevelaIPreostaloVreme replaces it only for levels 15,
	/// 53 and 99.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

	public Text[] textUMeniju = new Text[10];
	public Text[] textUMenijuSkrivenaLokacija = new Text[10];

	/// <summary>
	/// Every array sized by UKUPAN_BROJ_PREDMETA is indexed by the same item number, so one index
	/// reads an item's base, enlarged and current coordinates together.
	/// </summary>
	private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];  //'y' osa na koju ide uvecan predmet kad se skrivena pozadina otvori.
	private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];  //Trenutna 'x' pozicija predmeta.
	private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];  //Trenutna 'y' pozicija predmeta.

	private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64.0f;


	/// <summary>
	/// These arrays hold one entry for each of the 30 port stars.
	/// </summary>
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];
	/// <summary>
	/// Per-star runtime state for the 30 port stars: current position, step, elapsed animation
	/// time, scale, alpha and an in-progress flag, all sharing one star index.
	/// </summary>
	private float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
	private float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];
	private float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
	private float[] pomerajYZvezdiceSkrivenePozadine = new float[30];
	private float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
	private float[] scaleZvezdiceSkrivenePozadine = new float[30];
	private float[] alphaZvezdiceSkrivenePozadine = new float[30];
	private bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];


	/// <summary>
	/// Twelve entries, matching the twelve ispisPredmeta text slots.
	/// </summary>
	private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
	private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	private int[] nizKojiPamtiIndexe = new int[12]; //Ovde se pamti onih 12 categorija objekata koje ima po jedna runda.
	private string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];
	private float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];
	private float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	/// <summary>
	/// Twelve entries, one per item text slot; timeZaIspisImenaPredmeta below must keep the same
	/// length.
	/// </summary>
	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];

	//Za novi sistem
	private int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];
	private float[] timeZaIspisImenaPredmeta = new float[12]; //Treba biti istog koda velicine kao i nizIndexaDaLiSeTraziDatiPredmet
															  //---- Kraj novog sistema

	private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// 3000-entry pool for point stars, indexed by star number rather than by item.
	/// </summary>
	private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
	private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
	private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
	private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
	private float[] ZVEZDICA_POEN_ALPHA = new float[3000];
	private float[] scaleZvezdicaPoen = new float[3000];

	private float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
	private float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimationZvezdicaPoen = new float[3000];
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	/// <summary>
	/// Per-item counter kept separately from the 3000-entry star pool.
	/// </summary>
	private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];

	private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
	private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

	/// <summary>
	/// Eight hint-star slots, matching the eight zvezdicaZaHint objects and the eight entries of
	/// each hint array below.
	/// </summary>
	private bool[] animacija1HintUToku = new bool[8];
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];


	/// <summary>
	/// InicijalizujPromenljiveZaHint copies this into trenutnoVremePunjenjaHint, so the counter
	/// starts each level at this total.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;
	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];
	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];

	private float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;

	private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
	/// <summary>
	/// The two item animations last 0.4 and 1.0 time units; the first one scales by
	/// PROCENAT_UVECANJA_ANIMACIJA_1.
	/// </summary>
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;



	public float vrednostZumiranja = 1.0f;

	public float vrednostZumiranjaSkrivenaLokacija = 1.0f;

	/// <summary>
	/// Point thresholds for one, two and three stars. Only the two- and three-star values are
	/// changed per level; the one-star value stays 1000.
	/// </summary>
	private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private int BROJ_POENA_TRI_ZVEZDICE = 13000;

	private float sizeZvezdice1 = 1.0f; //Vrednosti scale za velicine zvezdica, posto se pored 'y' pozicije pusta i pored 'alpha' kanal R-Color padA za zvezdice na score frameu.
	private float sizeZvezdice2 = 1.0f;
	private float sizeZvezdice3 = 1.0f;
	private float alphaZvezdice1 = 1.0f;
	private float alphaZvezdice2 = 1.0f;
	private float alphaZvezdice3 = 1.0f;

	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private float[] alphaZvezdiceIzTime = new float[1000];
	private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];


	//Ovaj deo vazi za animaciju prikaza poena.
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
	private float[] vremeCekanjaZaPrikazPoena = new float[20000];

	/// <summary>
	/// Object arrays are paired with the data arrays above of the same length and index: items,
	/// hint stars, port stars, point stars and score or time stars.
	/// </summary>
	private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] zvezdicaZaHint = new GameObject[8];
	private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];

	private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];


	private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];


	private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
	private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000];

	private GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private GameObject[] zvezdicaTime = new GameObject[1000];




	/// <summary>
	/// Each matching branch writes three fields, and an unmatched number writes nothing. Level 53
	/// gives 540, 8700 and 10050. A later call with, say, 20 keeps whatever an earlier call set, or
	/// the field defaults if there was no earlier call.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela){
		brojLevela = brLevela;

		if(brojLevela == 15){
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;
			BROJ_POENA_DVE_ZVEZDICE = 9600;
			BROJ_POENA_TRI_ZVEZDICE = 12300;

		}
		if(brojLevela == 53){
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
			BROJ_POENA_DVE_ZVEZDICE = 8700;
			BROJ_POENA_TRI_ZVEZDICE = 10050;

		}
		if(brojLevela == 99){
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;
			BROJ_POENA_DVE_ZVEZDICE = 6000;
			BROJ_POENA_TRI_ZVEZDICE = 7125; 

		}
	}

	/// <summary>
	/// The resets run before GamePlayUcitaj, so the loaded gameplay starts from cleared hint,
	/// animation, points, butterfly and port-star state.
	/// </summary>
	public void InitLevel(){
		InicijalizujPromenljiveZaHint ();
		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();
		InicijalizujPromenljiveZaZanimacijuLeptir ();
		InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine ();

		GamePlayUcitaj ();

		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0.0f;

		// An orthographic size of 384 makes the camera span 768 world units vertically.
		kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;

		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

		// Turns the port's centre-origin X into a viewport fraction. For example, a port X of 0
		// gives 0.5, the screen middle.
		float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		// 1024 / 2 + 32 * 2 is integer arithmetic and adds 576 to the port Y before dividing by
		// the screen height.
		float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 1024 / 2 + 32 * 2) / VISINA_EKRANA;
		// A zero width and height collapse the viewport to a point at the port.
		kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0.0f, 0.0f);


		// Setting m00 to 2 / SIRINA_SKRIVENE_POZADINE makes the horizontal span equal the hidden
		// background width whatever the aspect ratio. Once assigned, Unity keeps this matrix
		// instead of recomputing it from orthographicSize.
		Matrix4x4 newMatrix = kameraZaSkrivenuPozadinu.projectionMatrix;
		newMatrix.m00 = 2.0f / SIRINA_SKRIVENE_POZADINE;
		kameraZaSkrivenuPozadinu.projectionMatrix = newMatrix;

	}


	/// <summary>
	/// Repeats InitLevel's camera setup, then clears the hidden background's active flag, centre
	/// and zoom.
	/// </summary>
	public void UgasiSkrivenuKameru(){
		kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

		float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 1024 / 2 + 32 * 2) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0.0f, 0.0f);

		skrivenaPozadinaAktivna = false;
		skrivenaPozadinaCentarXOsa = 0.0f;
		skrivenaPozadinaCentarYOsa = 0.0f;

		vrednostZumiranjaSkrivenaLokacija = 1.0f;

		// Centre (0,0) plus the camera's X offset puts the background directly under the hidden
		// camera; zoom 1 restores its scale.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0.0f);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
	}


	public void InicijalizujPromenljiveZaHint(){
		// -100 is outside any item index, so the hint points at no item.
		redniBrojPredmetaNaKojiPokazujeHint = -100;

		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for (int k = 0; k < 8; k++) {
			animacija1HintUToku [k] = false;
			animacija2HintUToku [k] = false;
			animacija3HintUToku [k] = false;
		}

		for(int k=0;k<8;k++){
			// Alpha falls by 0.08 per star: star 0 gets 1.0 and star 7 gets 0.44.
			float alphaIzracunata = k * 0.08f;
			// All hint stars start at the same point (-927, -512).
			trenutnaPozicijaXZvezdiceZaHint [k] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint [k] = -512.0f;
			alphaZvezdiceZaHint [k] = 1 - alphaIzracunata;
		}

		// Sizes shrink from 0.9 for the first star to 0.3 for the last three.
		sizeZvezdiceZaHint [0] = 0.9f;
		sizeZvezdiceZaHint [1] = 0.7f;
		sizeZvezdiceZaHint [2] = 0.5f;
		sizeZvezdiceZaHint [3] = 0.4f;
		sizeZvezdiceZaHint [4] = 0.35f;
		sizeZvezdiceZaHint [5] = 0.3f;
		sizeZvezdiceZaHint [6] = 0.3f;
		sizeZvezdiceZaHint [7] = 0.3f;

		for (int o = 0; o < 8; o++) {
			timeOfAnimationHint1 [o] = 0.0f;
			timeOfAnimationHint2 [o] = 0.0f;
			timeOfAnimationHint3 [o] = 0.0f;
		}
		timeOfAnimationHintTotal = 0.0f;
		// The hint image is switched on at every initialisation.
		slikaZaHint.SetActive (true);

	}

	/// <summary>
	/// Clears both item-animation flags and timers for every item, so no item animation continues
	/// into the new level.
	/// </summary>
	public void InicijalizujPromenljiveZaAnimaciju(){
		for(int k=0;k<UKUPAN_BROJ_PREDMETA;k++){
			animacija1UToku [k] = false;
			animacija2UToku [k] = false;
		}
		for(int k=0;k<UKUPAN_BROJ_PREDMETA;k++){
			timeOfAnimation1 [k] = 0.0f;
			timeOfAnimation2 [k] = 0.0f;
		}
	}

	/// <summary>
	/// Clears the global score, points and point-star flags, then each per-item flag and timer and
	/// the whole 3000-star timer pool.
	/// </summary>
	public void InicijalizujPromenljiveZaPoene(){
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++) {
			animacijaUTokuPoeni [k] = false;
		}

		for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++) {
			timeOfAnimationPoeni [k] = 0.0f;
			// Reset inside the loop, which has the same effect as resetting it once.
			timeOfAnimationScore = 0.0f;
		}

		for (int k = 0; k < 3000; k++) {
			timeOfAnimationZvezdicaPoen [k] = 0.0f;
		}

		for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [k] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [k] = 0.0f;
		}


	}

	/// <summary>
	/// Stops the butterfly animation, clears its timers and picks a new random delay before it
	/// appears.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir(){
		zanimacijaUTokuLeptir = false;

		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;

		protekloVremeNakonPromeneSmeraLeptira = 0.0f;

		// Random.Range(0, 100) with int arguments returns 0 to 99, so the delay falls between 20.0
		// and 21.98.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20 + 0.02f * Random.Range (0, 100);


		zanimacijaUTokuLeptir = false;

		// -100 is the same no-selection marker used for the hint.
		redniBrojZanimacijeLeptir = -100;

		// The butterfly starts at X 1300, Y 0.
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f; 
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;

		timeOfAnimationZanimacijeLeptir = 0.0f;

		// Scale returns to the normal butterfly size.
		scaleLeptir = SCALE_NORMAL_LEPTIR;


	}




}
