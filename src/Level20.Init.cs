/*
 * Holds the per-level state of this Level20 part as fixed-size parallel arrays, where one index
 * picks the same slot in every array of a group (hint stars, object animations, score and time
 * stars, point pop-ups, hidden-background stars), and provides the methods that set this state up
 * before play. PostaviBrojLevelaIPreostaloVreme adjusts the time limit and star thresholds for a
 * few level numbers. InitLevel runs the reset routines in a fixed order, then GamePlayUcitaj, and
 * then places the hidden-background camera as a zero-sized viewport with a custom horizontal
 * projection. UgasiSkrivenuKameru puts that camera back into the same collapsed state and moves
 * the hidden background to its starting position and zoom.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour
{
	public int redniBrojPredmetaNaKojiPokazujeHint;

	bool[] animacija1HintUToku = new bool[8];  // 8 je ukupan broj zvezdica za hint
	bool[] animacija2HintUToku = new bool[8];
	bool[] animacija3HintUToku = new bool[8];
	public float UKUPNO_VREME_PUNJENJA_HINT = 45f; // u sekundama
	float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	float[] alphaZvezdiceZaHint = new float[8];
	float[] sizeZvezdiceZaHint = new float[8];
	
	/// <summary>
	/// Eight hint star objects and their three animation timers, using the same index as the hint
	/// position, alpha and size arrays above, so slot 0 leads and slot 7 trails.
	/// </summary>
	GameObject[] zvezdicaZaHint = new GameObject[8];
	GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
	float[] timeOfAnimationHint1 = new float[8];
	float[] timeOfAnimationHint2 = new float[8];
	float[] timeOfAnimationHint3 = new float[8];

	public Text[] ispisPredmeta = new Text[12]; 
	public Text[] textUMeniju = new Text[10]; 
	public Text[] textUMenijuSkrivenaLokacija = new Text[10]; 

	/// <summary>
	/// Starts at -1, a value outside any array index.
	/// </summary>
	private int activePlayerIndex = -1;

	int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;	
	
	float BRZINA_OKRETANJA_ZVEZDICE = 500f;
	
	 public int brojLevela = 39;
  
	/// <summary>
	/// Every array sized UKUPAN_BROJ_PREDMETA is indexed by the same object slot, so one index
	/// reaches an object's GameObject, base and enlarged coordinates, current position and both
	/// animation flags with their timers.
	/// </summary>
	GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
	GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];
	GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];
	float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
	float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
	float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;
	// srodne koordinate za skrivenu pozadinu:
	float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64;
	/// <summary>
	/// Thirty-slot parallel arrays for the stars at the hidden-background port, indexed the same
	/// way as zvezdiceZaPortDoSkrivenePozadine.
	/// </summary>
	float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X  = new float[30];
	float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y  = new float[30];
	float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
	float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];
	float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
	float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];
	float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
	float[] pomerajYZvezdiceSkrivenePozadine = new float[30];
	float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
	float[] scaleZvezdiceSkrivenePozadine = new float[30];
	float[] alphaZvezdiceSkrivenePozadine = new float[30];
	bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];
		
	public float vrednostZumiranja = 1.0f;
	public float vrednostZumiranjaSkrivenaLokacija = 1.0f;
	
	int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	int BROJ_POENA_DVE_ZVEZDICE = 8000;
	int BROJ_POENA_TRI_ZVEZDICE = 13000;

	float sizeZvezdice1 = 1.0f;
	float sizeZvezdice2 = 1.0f;
	float sizeZvezdice3 = 1.0f;
	
	float alphaZvezdice1 = 1.0f;
	float alphaZvezdice2 = 1.0f;
	float alphaZvezdice3 = 1.0f;

	/// <summary>
	/// Pool of 300 score stars and a pool of 1000 time stars below, each kept as parallel target,
	/// current position, alpha, timer and in-progress flag arrays sharing one slot index.
	/// </summary>
	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
	float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	float[] alphaZvezdiceIzScore = new float[300];
	float[] timeOfAnimationZvezdicaIzScore = new float[300];
	bool[] animacijaUTokuScoreLevelCompleted = new bool[300];
	GameObject[] zvezdicaScore = new GameObject[300];

	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	float[] alphaZvezdiceIzTime = new float[1000];
	float[] timeOfAnimationZvezdicaIzTime = new float[1000];
	bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];
	GameObject[] zvezdicaTime = new GameObject[1000];

	int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
	bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
	float[] vremeCekanjaZaPrikazPoena = new float[20000];
	
	int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];
	float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	
	float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
	float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

	GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
	GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
	
	/// <summary>
	/// V2_MAX sets the size of the shared pool of point star pop-ups; these arrays are indexed by
	/// star slot, while the per-object arrays that follow hold each object's timing and its
	/// indexRednogBrojaZvezdice.
	/// </summary>
	const int V2_MAX = 3000;
	float[] ZVEZDICA_POEN_KOORDINATA_X = new float[V2_MAX];
	float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[V2_MAX];
	float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[V2_MAX];
	float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[V2_MAX];
	
	float[] aktuelnaPozicijaXZvezdicaPoen = new float[V2_MAX];
	float[] aktuelnaPozicijaYZvezdicaPoen = new float[V2_MAX];
	float[] ZVEZDICA_POEN_ALPHA =new float[V2_MAX];
	float[] scaleZvezdicaPoen = new float[V2_MAX];

	float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
	float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
	float[] timeOfAnimationZvezdicaPoen = new float[V2_MAX];
	float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];

	GameObject[] prikazZvezdicaPoen = new GameObject[V2_MAX];
	GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[V2_MAX];
	int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];
	bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
	bool[] animacijaUTokuZvezdicaPoen = new bool[V2_MAX];
	
	float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];	
	/// <summary>
	/// Parallel to nizKojiPamtiIndexe and the 12 text coordinates, the list side holds at most 12
	/// entries while these two arrays carry a value for every object slot.
	/// </summary>
	int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	int[] nizKojiPamtiIndexe= new int[12];
	string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];
	
	float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];
	float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12]; // sme da sadrzi max 12 predmeta
	int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];
	float[] timeZaIspisImenaPredmeta = new float[12];

	/// <summary>
	/// Only levels 39, 79 and 109 change values. Other level numbers leave the time limit and
	/// thresholds as they are, either the field defaults (900, 8000, 13000) or whatever an earlier
	/// call set. BROJ_POENA_JEDNA_ZVEZDICA is not changed by any case.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		brojLevela = brLevela;

		if (brojLevela == 39)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
			BROJ_POENA_DVE_ZVEZDICE = 9150;
			BROJ_POENA_TRI_ZVEZDICE = 11400;
		}

		if (brojLevela == 79)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
			BROJ_POENA_DVE_ZVEZDICE = 6900;
			BROJ_POENA_TRI_ZVEZDICE = 8700;
		}

		if (brojLevela == 109)
		{
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 270;
			BROJ_POENA_DVE_ZVEZDICE = 6000;
			BROJ_POENA_TRI_ZVEZDICE = 6900;
		}
	}
	
	/// <summary>
	/// The reset routines run before GamePlayUcitaj, and the camera is set up only after loading.
	/// </summary>
	public void InitLevel()
	{
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		InicijalizujPromenljiveZaZanimacijuLeptir();
		InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
		GamePlayUcitaj();		
		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;		
		kameraZaSkrivenuPozadinu.orthographicSize = 384f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		// Turns a pixel coordinate measured from the screen center into a 0..1 viewport fraction;
		// for example a port X of 0 gives (0 + W/2)/W = 0.5, the middle of the screen, and X =
		// -W/2 gives 0.
		float will_be_x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f)/(SIRINA_EKRANA);
		float will_be_y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + (VISINA_EKRANA/2))/VISINA_EKRANA;
		// With zero width and height the camera starts out covering no screen area, anchored at
		// the port position.
		kameraZaSkrivenuPozadinu.rect = new Rect(will_be_x, will_be_y, 0, 0);
		Matrix4x4 projection_matrix = kameraZaSkrivenuPozadinu.projectionMatrix;
		// For an orthographic matrix m00 is 1 over the horizontal half-extent, so this sets the
		// half-width to a quarter of SIRINA_EKRANA; with a width of 1024 the camera spans 256
		// units each side of center. Once a matrix is assigned, Unity keeps using it instead of
		// rebuilding the projection from orthographicSize until ResetProjectionMatrix is called.
		projection_matrix.m00 = (1.0f/(SIRINA_EKRANA*0.25f));
		kameraZaSkrivenuPozadinu.projectionMatrix = projection_matrix;
	}


	/// <summary>
	/// Repeats the camera placement from InitLevel and also returns the hidden background to its
	/// unmoved, unzoomed state.
	/// </summary>
	public void UgasiSkrivenuKameru()
	{
		kameraZaSkrivenuPozadinu.orthographicSize = 384f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		float will_be_x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f)/(SIRINA_EKRANA);
		float will_be_y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + (VISINA_EKRANA/2))/VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(will_be_x, will_be_y, 0, 0);

		skrivenaPozadinaAktivna = false;
		skrivenaPozadinaCentarXOsa = 0; // pomeranje celokupne skrivene pozadine na osu X
		skrivenaPozadinaCentarYOsa = 0; // pomeranje celokupne skrivene pozadine na osu Y
		vrednostZumiranjaSkrivenaLokacija = 1.0f;		
		// Both center offsets are zero at this point, so the background sits at the camera's X
		// position at scale 1.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);		
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		
	}
	
	public void InicijalizujPromenljiveZaHint()
	{
		// -100 lies outside any valid object index.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// The hint timer starts at the full UKUPNO_VREME_PUNJENJA_HINT value, 45 seconds unless
		// the public field is changed.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
		for(int i = 0; i < 8; ++i)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		for(int i = 0; i < 8; ++i)
		{
			// Each later star is 0.08 more transparent, so alpha runs from 1.0 at slot 0 down to
			// 1.0 - 7*0.08 = 0.44 at slot 7. All eight stars start at the same point (-927, -512).
			float tmp = i*0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
			alphaZvezdiceZaHint[i] = (1.0f - tmp);
		}

		// Sizes shrink from 0.9 on the lead star to 0.3 on the last three, which together with the
		// falling alpha makes the later slots smaller and fainter.
		sizeZvezdiceZaHint[0] = 0.9f;
		sizeZvezdiceZaHint[1] = 0.7f;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = 0.4f;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;
		
		for(int i = 0; i < 8; ++i)
		{
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}
		
		timeOfAnimationHintTotal = 0.0f;
		
		slikaZaHint.SetActive(true);
	}
	
	public void InicijalizujPromenljiveZaAnimaciju()
	{
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			timeOfAnimation1[i] = 0.0f;
			timeOfAnimation2[i] = 0.0f;
		}
	}
	
	public void InicijalizujPromenljiveZaPoene()
	{
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;	
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			animacijaUTokuPoeni[i] = false;		
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			timeOfAnimationPoeni[i] = 0.0f;
			timeOfAnimationScore = 0.0f;
		}
		for(int i = 0; i < V2_MAX; ++i)
		{
			timeOfAnimationZvezdicaPoen[i] = 0.0f;		
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;		
		}
	}
	
	/// <summary>
	/// Clears the in-progress flag, the elapsed timers and the animation index, picks a new random
	/// delay, and sets the start position and scale before the next appearance.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0;
		// Random.Range with ints excludes the upper bound, so it returns 0..99 and the delay falls
		// between 20.00 and 21.98 seconds; for example a roll of 50 gives 20 + 1.0 = 21 seconds.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 1.0f * 20 + 0.02f*Random.Range(0,100);
		zanimacijaUTokuLeptir = false;
		redniBrojZanimacijeLeptir = -100;
		// Starts at X 1300 and Y 0, with scale reset to SCALE_NORMAL_LEPTIR.
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}
}
