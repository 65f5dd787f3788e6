/*
 * Holds the per-level state of Level05, resets it when a level starts, and switches the secondary
 * camera off again. The state is stored in parallel arrays. These are indexed by item
 * (UKUPAN_BROJ_PREDMETA), by star slot (8, 30, 300, 1000, 3000) or by text slot (12).
 * PostaviBrojLevelaIPreostaloVreme picks the timed-mode length and score thresholds for a level.
 * InitLevel first clears the hint, click-animation, points and butterfly timers and then calls
 * GamePlayUcitaj. It then collapses the secondary camera to a zero-size viewport with a custom
 * projection. UgasiSkrivenuKameru puts that camera and the hidden background back to the same
 * starting layout.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level05 : MonoBehaviour
{
	/// <summary>
	/// All three arrays are Inspector-visible; ispisPredmeta shares the length 12 with
	/// TEXT_PREDMETA_KOORDINATA_X/Y, nizKojiPamtiIndexe, nizIndexaDaLiSeTraziDatiPredmet and
	/// timeZaIspisImenaPredmeta, so any slot index used across them must stay below 12.
	/// </summary>
	public UnityEngine.UI.Text[]

	ispisPredmeta = new UnityEngine.UI.Text[12],
	textUMeniju = new UnityEngine.UI.Text[10],
	textUMenijuSkrivenaLokacija = new UnityEngine.UI.Text[10];

	/// <summary>
	/// prikazZvezdicaPoen and prikazZvezdicaPoenSkrivenaLokacija reserve 50 slots per item
	/// (UKUPAN_BROJ_PREDMETA*50); the other per-item arrays hold one slot per item.
	/// </summary>
	UnityEngine.GameObject[]
	predmeti = new UnityEngine.GameObject[UKUPAN_BROJ_PREDMETA],
	zvezdicaZaHint = new UnityEngine.GameObject[8],
	zvezdicaZaHintSkriveneLokacije = new UnityEngine.GameObject[8],
	krugZaVaranje = new UnityEngine.GameObject[UKUPAN_BROJ_PREDMETA],
	zvezdiceZaPortDoSkrivenePozadine = new UnityEngine.GameObject[30],
	prikazPoena = new UnityEngine.GameObject[UKUPAN_BROJ_PREDMETA],
	prikazPoenaSkrivenaLokacija = new UnityEngine.GameObject[UKUPAN_BROJ_PREDMETA],
	prikazZvezdicaPoen = new UnityEngine.GameObject[UKUPAN_BROJ_PREDMETA*50],
	prikazZvezdicaPoenSkrivenaLokacija = new UnityEngine.GameObject[UKUPAN_BROJ_PREDMETA*50],
	zvezdicaScore = new UnityEngine.GameObject[300],
	zvezdicaTime = new UnityEngine.GameObject[1000];

    /// <summary>
    /// The default of 9 does not apply level 9's time or thresholds; those are only set when
    /// PostaviBrojLevelaIPreostaloVreme(9) runs.
    /// </summary>
    public int brojLevela = 9;//vidi PostaviBrojLevelaIPreostaloVreme

    private int activePlayerIndex = -1;

	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; //menja se kroz funkciju PostaviBrojLevelaIPreostaloVreme()

	private float[]
	PREDMET_KOORDINATA_X        = new float[UKUPAN_BROJ_PREDMETA],
	PREDMET_KOORDINATA_Y        = new float[UKUPAN_BROJ_PREDMETA],
	PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA],
	PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA],
	aktuelnaPozicijaXPredmeta   = new float[UKUPAN_BROJ_PREDMETA],
	aktuelnaPozicijaYPredmeta   = new float[UKUPAN_BROJ_PREDMETA];

   	/// <summary>
   	/// Evaluates to 64.
   	/// </summary>
   	private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 576f / 9f;

    /// <summary>
    /// Every array here has 30 entries, one per object in zvezdiceZaPortDoSkrivenePozadine, so the
    /// same index describes the same star across all of them.
    /// </summary>
    private float[]
    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X        = new float[30],
    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y        = new float[30],
    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30],
    ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30],
    trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30],//tj. trenutne koordinate
    trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30],
    pomerajXZvezdiceSkrivenePozadine        = new float[30],
    pomerajYZvezdiceSkrivenePozadine        = new float[30],
    vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30],
    scaleZvezdiceSkrivenePozadine           = new float[30],
    alphaZvezdiceSkrivenePozadine           = new float[30];

    private bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];

	private float[]
	TEXT_PREDMETA_KOORDINATA_X = new float[12],
	TEXT_PREDMETA_KOORDINATA_Y = new float[12];

	private int[]
	currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA],
	currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA],
	nizKojiPamtiIndexe = new int[12],
	nizIndexaDaLiSeTraziDatiPredmet = new int[12],
	gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];

	private string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];

	private float[]
    sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA],
    scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA],
    timeZaIspisImenaPredmeta = new float[12];

	private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];

	private float[] 
	POEN_KOORDINATA_X        = new float[UKUPAN_BROJ_PREDMETA],
	POEN_KOORDINATA_Y        = new float[UKUPAN_BROJ_PREDMETA],
	POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA],
	POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA],
	aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA],
	aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

	/// <summary>
	/// InicijalizujPromenljiveZaPoene clears timeOfAnimationZvezdicaPoen up to
	/// UKUPAN_BROJ_PREDMETA*50, so that product must not exceed 3000 or the reset throws
	/// IndexOutOfRangeException.
	/// </summary>
	private float[]
    ZVEZDICA_POEN_KOORDINATA_X        = new float[3000],
    ZVEZDICA_POEN_KOORDINATA_Y        = new float[3000],
    ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000],
    ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000],
    aktuelnaPozicijaXZvezdicaPoen = new float[3000],//tj. trenutne koordinate
    aktuelnaPozicijaYZvezdicaPoen = new float[3000],//tj. trenutne koordinate
    ZVEZDICA_POEN_ALPHA = new float[3000],
    scaleZvezdicaPoen = new float[3000];

    private float[]
    timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA],
    vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA],
    timeOfAnimationZvezdicaPoen = new float[3000],
    timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA],
    timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];

    //koja je kolika zvezdica po redu za pojedinacne predmete(tj. ovo je redni broj zvezdice koja se ispusta za neki predmet)
    private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];

    private bool[]
    animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA],
	animacijaUTokuZvezdicaPoen = new bool[3000],
    
    animacija1HintUToku = new bool[8],
    animacija2HintUToku = new bool[8],
    animacija3HintUToku = new bool[8];


	public float UKUPNO_VREME_PUNJENJA_HINT = 45f;

	private float[]
	trenutnaPozicijaXZvezdiceZaHint = new float[8],
	trenutnaPozicijaYZvezdiceZaHint = new float[8],
	alphaZvezdiceZaHint = new float[8],
	sizeZvezdiceZaHint = new float[8],
	timeOfAnimationHint1 = new float[8],
	timeOfAnimationHint2 = new float[8],
	timeOfAnimationHint3 = new float[8];

	private float BRZINA_OKRETANJA_ZVEZDICE = 500f;

	private bool[]
	//animiranje(bez pauze, pa opet animiranje) predmeta pri kliku na njih
	animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA],
	animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];

	private float[]
	timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA],
	timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];

    private float
    UKUPNO_VREME_ANIMIRANJA_1 = 0.4f * 1, //maksimalno 0.4f
    UKUPNO_VREME_ANIMIRANJA_2 = 1.0f * 1; //maksimalno 1.0f

    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f * 1;
    public float vrednostZumiranja = 1f;
    public float vrednostZumiranjaSkrivenaLokacija = 1f;

	/// <summary>
	/// The two- and three-star thresholds are overwritten per level by
	/// PostaviBrojLevelaIPreostaloVreme; the one-star threshold is not changed in this file.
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

	private float[]	krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300],
	krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300],
	trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300],
	trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300],
	alphaZvezdiceIzScore = new float[300],
	timeOfAnimationZvezdicaIzScore = new float[300];

	private bool[] animacijaUTokuScoreLevelCompleted = new bool[300];

	private float[]	krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000],
	krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000],
	trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000],
	trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000],
	alphaZvezdiceIzTime = new float[1000],
	timeOfAnimationZvezdicaIzTime = new float[1000];

	private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];

	/// <summary>
	/// These three 20000-entry arrays are used in parallel: one index ties a point amount to its
	/// waiting flag and its waiting time.
	/// </summary>
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
	private float[] vremeCekanjaZaPrikazPoena = new float[20000];

    /// <summary>
    /// Only levels 9, 49 and 81 change anything; any other number just stores brojLevela and keeps
    /// whatever time and thresholds are already set. Example: calling with 49 gives 600, 9600 and
    /// 10950; a later call with 5 leaves those three values in place.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
		brojLevela = brLevela;

        if (brojLevela == 9)
        {
			//ovde cu odmah da smestim vreme za timed mode
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;

			BROJ_POENA_DVE_ZVEZDICE = 10500;
			BROJ_POENA_TRI_ZVEZDICE = 13200;
		}

        if (brojLevela == 49)
        {
			//ovde cu odmah da smestim vreme za timed mode
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
			BROJ_POENA_DVE_ZVEZDICE = 9600;
			BROJ_POENA_TRI_ZVEZDICE = 10950;
		}

		if (brojLevela == 81)
		{
			//ovde cu odmah da smestim vreme za timed mode
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
			BROJ_POENA_DVE_ZVEZDICE = 6900;
			BROJ_POENA_TRI_ZVEZDICE = 8025;
		}
    }

    /// <summary>
    /// The resets run before GamePlayUcitaj, so anything that loader sets in these fields is not
    /// wiped by them.
    /// </summary>
    public void InitLevel()
    {
        InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();

		GamePlayUcitaj();

        //Set up the skrivenaKamera camera vars
		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0f;
		kameraZaSkrivenuPozadinu.orthographicSize = 384f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
		// Turns a position measured from the screen centre into a 0..1 viewport fraction; for
		// example, a port X of 0 gives (0 + W/2) / W = 0.5, the middle of the screen.
		float x_port_za_skrivenu_pozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y_port_za_skrivenu_pozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2f) / VISINA_EKRANA;
		// With zero width and height the camera draws nothing; only its anchor point at the port
		// is kept until the rect is enlarged.
		kameraZaSkrivenuPozadinu.rect = new Rect(x_port_za_skrivenu_pozadinu, y_port_za_skrivenu_pozadinu, 0f, 0f);

		// For an orthographic matrix m00 is 2 / (right - left), so 1/512 fixes the horizontal span
		// at 1024 units, while orthographicSize 384 gives a 768-unit height.
		Matrix4x4 mat = kameraZaSkrivenuPozadinu.projectionMatrix;
		mat.m00 = 1f / 512f;
		kameraZaSkrivenuPozadinu.projectionMatrix = mat;
	}

	/// <summary>
	/// Repeats the camera setup from InitLevel and also clears the active flag, the centre offsets
	/// and the zoom of the hidden background. The tracked camera position fields and the projection
	/// matrix are left as they are.
	/// </summary>
	public void UgasiSkrivenuKameru()
	{
		//sad resetujemo sve prema podrazumevanim pocetnim postavkama
		kameraZaSkrivenuPozadinu.orthographicSize = 384f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
		float x_port_za_skrivenu_pozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y_port_za_skrivenu_pozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(x_port_za_skrivenu_pozadinu, y_port_za_skrivenu_pozadinu, 0f, 0f);

		skrivenaPozadinaAktivna = false;
		skrivenaPozadinaCentarXOsa = 0f;
		skrivenaPozadinaCentarYOsa = 0f;
		vrednostZumiranjaSkrivenaLokacija = 1f;

		// With both offsets at zero the background sits at the camera's X and at Y 0, and z 0
		// keeps it 10 units in front of the camera at z -10.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0f);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
	}

	/// <summary>
	/// Also shows slikaZaHint. The hint charge starts at the full UKUPNO_VREME_PUNJENJA_HINT, which
	/// is 45 unless changed in the Inspector.
	/// </summary>
	public void InicijalizujPromenljiveZaHint()
	{
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
		for (int i = 0; i < 8; ++i)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		//ovim je odredjena pozicija i alpha zvezdice za hint
		for (int i = 0; i < 8; ++i)
		{
			// Each trailing star is 0.08 more transparent than the one before: index 0 has alpha
			// 1.0 and index 7 has 1 - 0.56 = 0.44.
			float kolicnikUNalpha = i * 0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			alphaZvezdiceZaHint[i] = 1f - kolicnikUNalpha;
		}
		
		// Sizes shrink along the trail from 0.9 to 0.3, and the last three stay at 0.3.
		sizeZvezdiceZaHint[0] = 0.9f;
		sizeZvezdiceZaHint[1] = 0.7f;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = 0.4f;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;

		for (int i = 0; i < 8; ++i)
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}

		timeOfAnimationHintTotal = 0f;

		slikaZaHint.SetActive(true);
	}

    /// <summary>
    /// Stops every per-item click animation and rewinds both of its timers to zero.
    /// </summary>
    public void InicijalizujPromenljiveZaAnimaciju()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            timeOfAnimation1[i] = 0;
            timeOfAnimation2[i] = 0;
        }
    }

    /// <summary>
    /// Clears the global score, points and star flags, plus every per-item points flag and timer.
    /// The per-star flags in animacijaUTokuZvezdicaPoen are not changed here.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene()
    {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            animacijaUTokuPoeni[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            timeOfAnimationPoeni[i] = 0;
            timeOfAnimationScore = 0;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; ++i)
        {
            timeOfAnimationZvezdicaPoen[i] = 0;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        }
    }

    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        protekloVremeNakonPromeneSmeraLeptira = 0f;
		// The integer overload of Random.Range excludes its upper bound, so the delay runs from
		// 20.00 to 21.98 in 0.02 steps; a roll of 50 gives 21 seconds.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * UnityEngine.Random.Range(0, 100); //20f - 22f
        zanimacijaUTokuLeptir = false;
        redniBrojZanimacijeLeptir = -100;
        // Dividing by SIRINA_EKRANA and multiplying back gives 1300, up to float rounding.
        pocetnaPozicijaXZanimacijeLeptir = 1300f / SIRINA_EKRANA * SIRINA_EKRANA;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }
}
