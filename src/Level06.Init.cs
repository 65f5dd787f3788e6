/*
 * Holds the state of one Level06 level and resets it at level start. The state is a set of
 * parallel arrays, each indexed by object (UKUPAN_BROJ_PREDMETA), hint star (8), portal star (30)
 * or point star (3000), plus the score thresholds, the time limit and the animation timers.
 * PostaviBrojLevelaIPreostaloVreme tunes the limit and the thresholds for a few level numbers.
 * InitLevel resets hint, animation, points, zanimacija and portal-star state, then calls
 * GamePlayUcitaj and collapses the hidden-background camera. UgasiSkrivenuKameru collapses that
 * camera again and puts the hidden background back at its centre and scale 1.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour 
{
	/// <summary>
	/// Twelve on-screen name slots, parallel to TEXT_PREDMETA_KOORDINATA_X/Y, nizKojiPamtiIndexe,
	/// nizIndexaDaLiSeTraziDatiPredmet and timeZaIspisImenaPredmeta, which are also sized 12.
	/// </summary>
	public Text[] ispisPredmeta = new Text[12];

	public int brojLevela = 11;

	private int activePlayerIndex = -1;

	/// <summary>
	/// Default limit of 900. PostaviBrojLevelaIPreostaloVreme lowers it for levels 11, 47 and 93
	/// and leaves it for any other number.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

	/// <summary>
	/// UKUPAN_BROJ_PREDMETA must be a const or static member, because a field initializer cannot
	/// read an instance field. Each array sized by it holds one slot per object.
	/// </summary>
	private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

	private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64f;

	/// <summary>
	/// The 30 portal stars each have a base position, an enlarged position, a current position, a
	/// step, a timer, a scale, an alpha and a running flag, all sharing one index.
	/// </summary>
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];

	private float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
	private float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];
	private float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
	private float[] pomerajYZvezdiceSkrivenePozadine = new float[30];
	private float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
	private float[] scaleZvezdiceSkrivenePozadine = new float[30];
	private float[] alphaZvezdiceSkrivenePozadine = new float[30];
	private bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];

	private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

	private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];

	private int[] nizKojiPamtiIndexe = new int[12];

	private string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];

	private float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];
	private float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];

	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];

	private int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];

	private float[] timeZaIspisImenaPredmeta = new float[12];
	public Text[] textUMeniju = new Text[10];
	public Text[] textUMenijuSkrivenaLokacija = new Text[10];


	private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// The 3000 point stars use one index across their coordinates, alpha, scale, timer, running
	/// flag and the prikazZvezdicaPoen objects.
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
	/// <summary>
	/// The star-release timers and indexRednogBrojaZvezdice are per object, while the stars they
	/// release live in the 3000-slot arrays.
	/// </summary>
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];



	private bool[] animacija1HintUToku = new bool[8];
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];

	private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
	private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

	/// <summary>
	/// Hint recharge time in seconds. InicijalizujPromenljiveZaHint starts
	/// trenutnoVremePunjenjaHint at this value.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 45f;

	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];

	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];

	private float BRZINA_OKRETANJA_ZVEZDICE = 500f;

	private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
	/// <summary>
	/// Durations in seconds of the two per-object animations, timed by timeOfAnimation1 and
	/// timeOfAnimation2.
	/// </summary>
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1f;
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;

	public float vrednostZumiranja = 1f;
	public float vrednostZumiranjaSkrivenaLokacija = 1f;

	/// <summary>
	/// Score thresholds for one, two and three stars. Only the two- and three-star values change
	/// per level, and the one-star value stays at 1000.
	/// </summary>
	private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private int BROJ_POENA_TRI_ZVEZDICE = 13000;
	private float sizeZvezdice1 = 1f;
	private float sizeZvezdice2 = 1f;
	private float sizeZvezdice3 = 1f;
	private float alphaZvezdice1 = 1f;
	private float alphaZvezdice2 = 1f;
	private float alphaZvezdice3 = 1f;

	/// <summary>
	/// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED sizes every score-star array, so they share one
	/// index.
	/// </summary>
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

	private float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

	/// <summary>
	/// The time-star arrays are sized 1000, the same as zvezdicaTime.
	/// </summary>
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];

	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];

	private float[] alphaZvezdiceIzTime = new float[1000];
	private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];

	GameObject [] predmeti = new GameObject [UKUPAN_BROJ_PREDMETA];
	GameObject [] zvezdicaZaHint = new GameObject [8];
	GameObject [] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
	GameObject [] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];


	GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];

	GameObject [] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
	GameObject [] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
	GameObject [] prikazZvezdicaPoen = new GameObject[3000];
	GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000];

	GameObject[] zvezdicaScore = new GameObject[300];
	GameObject[] zvezdicaTime = new GameObject[1000];

	/// <summary>
	/// Three parallel 20000-slot arrays that share one index.
	/// </summary>
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
	private float[] vremeCekanjaZaPrikazPoena = new float[20000];

	/// <summary>
	/// The three if blocks are independent and only assign. A number other than 11, 47 or 93 keeps
	/// whatever values the fields already hold, which are 900, 8000 and 13000 if no earlier call
	/// changed them. Example: 93 gives 300, 6000 and 7125.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		brojLevela = brLevela;

		if(brojLevela == 11)
		{		
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;

			BROJ_POENA_DVE_ZVEZDICE = 9600;
			BROJ_POENA_TRI_ZVEZDICE = 12300;
		}
		if(brojLevela == 47)
		{		
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;

			BROJ_POENA_DVE_ZVEZDICE = 9600;
			BROJ_POENA_TRI_ZVEZDICE = 10950;
		}
		if(brojLevela == 93)
		{		
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;

			BROJ_POENA_DVE_ZVEZDICE = 6000;
			BROJ_POENA_TRI_ZVEZDICE = 7125;
		}
	}

	/// <summary>
	/// The resets run before GamePlayUcitaj, so loading starts from cleared hint, animation and
	/// point state.
	/// </summary>
	public void InitLevel()
	{
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();

		InicijalizujPromenljiveZaZanimacijuLeptir ();
		InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine ();

		GamePlayUcitaj ();

		// Starts the tracked camera position at the fixed X and zero Y, matching the localPosition
		// set below.
		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0f;

		kameraZaSkrivenuPozadinu.orthographicSize = 384;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
		// Viewport coordinates are normalized from 0 to 1. If
		// PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X is 0, x = (0 + W/2)/W = 0.5, the horizontal
		// middle. The rect has zero width and height, so the camera draws nothing until something
		// enlarges the rect.
		float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect (x, y, 0, 0);

		// 0.001953125 is 2/1024, so the projection spans 1024 world units across whatever the
		// viewport aspect. With orthographicSize 384 the vertical span is 768. Once assigned,
		// Unity keeps this custom matrix in place of the one it would compute.
		Matrix4x4 m = kameraZaSkrivenuPozadinu.projectionMatrix;
		m.m00 = 0.001953125f;
		kameraZaSkrivenuPozadinu.projectionMatrix = m;

	}

	public void UgasiSkrivenuKameru()
	{
		// Repeats InitLevel's camera collapse to a zero-size viewport at the portal. It does not
		// touch the projection matrix, so the matrix set in InitLevel still applies.
		kameraZaSkrivenuPozadinu.orthographicSize = 384;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
		float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect (x, y, 0, 0);

		// Clears the active flag and the pan centre, so the next opening starts unpanned.
		skrivenaPozadinaAktivna = false;
		skrivenaPozadinaCentarXOsa = 0f;
		skrivenaPozadinaCentarYOsa = 0f;

		vrednostZumiranjaSkrivenaLokacija = 1f;
		// The background's X is offset by the camera's fixed X, so a centre of 0 puts the
		// background directly under the hidden camera.
		skrivenaPozadina.transform.localPosition = new Vector3 (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
	}

	public void InicijalizujPromenljiveZaHint()
	{
		// -100 marks that the hint points at no object.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// Starts the charge timer at the full recharge time.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for(int i = 0;i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		// Stars start stacked at (-927, -512). Alpha falls by 0.08 per star, from 1 for star 0 to
		// 1 - 7*0.08 = 0.44 for star 7, which fades the trail.
		for(int i = 0;i < 8; i++)
		{
			float odlozen_alpha = i * 0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			alphaZvezdiceZaHint[i] = 1f - odlozen_alpha;			
		}
		// The hint stars shrink along the trail, from 0.9 for star 0 to 0.3 for the last three.
		sizeZvezdiceZaHint[0] = 0.9f;
		sizeZvezdiceZaHint[1] = 0.7f;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = 0.4f;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;

		// Zeroes the three per-star hint timers. timeOfAnimationHintTotal is zeroed after them.
		for(int i = 0;i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}

		timeOfAnimationHintTotal = 0f;

		// Reactivates the hint image in case an earlier level left it hidden.
		slikaZaHint.SetActive(true);
	}

	public void InicijalizujPromenljiveZaAnimaciju()
	{
		// Clears both per-object animation flags and their timers, so no animation carries over
		// from an earlier level.
		for(int i = 0;i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		
		for(int i = 0;i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;
		}
	}

	public void InicijalizujPromenljiveZaPoene()
	{
		// The three global point-animation flags are cleared before the per-object flags.
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		for(int i = 0;i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
		}
		
		// timeOfAnimationScore is a single field, so zeroing it on each pass has the same effect
		// as zeroing it once.
		for(int i = 0;i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationPoeni[i] = 0f;
			timeOfAnimationScore = 0f;
		}

		// Zeroes only the timers of the 3000 point stars. Their positions and alpha keep their old
		// values here.
		for(int i = 0; i < 3000; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;
		}

		// Restarts each object's star-release timing.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
		}
	}

	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		protekloVremeNakonPromeneSmeraLeptira = 0f;
		// The int overload of Random.Range excludes its maximum and returns 0 to 99, so the first
		// appearance comes after 20.00 to 21.98 seconds.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f+0.02f*UnityEngine.Random.Range(0,100);
		zanimacijaUTokuLeptir = false;
		
		// -100 marks that no zanimacija is selected. It starts at X 1300 and Y 0, with scaleLeptir
		// set to SCALE_NORMAL_LEPTIR.
		redniBrojZanimacijeLeptir = -100;
		pocetnaPozicijaXZanimacijeLeptir = 1300f;
		pocetnaPozicijaYZanimacijeLeptir = 0f;
		timeOfAnimationZanimacijeLeptir = 0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}

}
