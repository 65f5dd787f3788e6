/*
 * Holds the per-level state of a hidden-object level and sets it up before play. The state lives
 * in fixed-size parallel arrays: one slot per item, per hint star, per score or time star, and per
 * falling point star. PostaviBrojLevelaIPreostaloVreme picks a level's time limit and star
 * thresholds. InitLevel then resets the hint, item-animation, point and butterfly state, calls
 * GamePlayUcitaj, and places the camera for the hidden background. UgasiSkrivenuKameru puts that
 * camera back where InitLevel left it and returns the hidden background to its unzoomed center.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level10 : MonoBehaviour {
	
	//PUBLIC
	public Text[] ispisPredmeta = new Text[12];
	public Text[] textUMeniju = new Text[10];	//ceo broj bodova za dugme Info, Score, Upsell, Retry
	public Text[] textUMenijuSkrivenaLokacija = new Text[10];	//ceo broj bodova za dugme Info, Score, Upsell, Retry
	public int brojLevela = 19;
	#region zvezdiceZancijeniStraneSkrivenePozadine
	/// <summary>
	/// One slot per star of the portal to the hidden background, 30 in all. Each star has final and
	/// enlarged coordinates, a current position, a per-step offset, an elapsed time, a scale, an
	/// alpha and a running flag, all sharing the same index.
	/// </summary>
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];	//konacne koordinate
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];		//uvecane koordinate
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];
	private float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
	private float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];
	private float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
	private float[] pomerajYZvezdiceSkrivenePozadine = new float[30];
	private float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
	private float[] scaleZvezdiceSkrivenePozadine = new float[30];
	private float[] alphaZvezdiceSkrivenePozadine = new float[30];
	private bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];
	private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];
	#endregion
	//predmeti
	private float[] PREDMET_KOORDINATA_X = new float[60];
	private float[] PREDMET_KOORDINATA_Y = new float[60];
	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];
	private GameObject[] predmeti = new GameObject[60];
	private float[] aktuelnaPozicijaXPredmeta = new float[60];
	private float[] aktuelnaPozicijaYPredmeta = new float[60];
	private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64.0f; //ova vrednost treba da se poveca u odnosu na stvarne koordinate za udaljenost do panela menija
	/// <summary>
	/// Twelve entries, matching the twelve ispisPredmeta labels, so each index holds one item-name
	/// slot on screen.
	/// </summary>
	private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
	private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
	private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
	private int[] nizKojiPamtiIndexe = new int[12];
	private string[] imenaSvihPredmeta = new string[60];
	private float[] sirinaIspisaPredmetaUPixelima = new float[60];
	private float[] scaleIspisaPredmeta = new float[60];
	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];
	private int[] gdeSeNalaziPredmet = new int[60];
	private float[] timeZaIspisImenaPredmeta = new float[12];
	private GameObject[] krugZaVaranje = new GameObject[60];
	/// <summary>
	/// Starts at -1, which is outside every array index.
	/// </summary>
	private int activePlayerIndex = -1;
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
	//poeni predmeta
	private int[] brojPoenaPredmeta = new int[60];
	private float[] POEN_KOORDINATA_X = new float[60];
	private float[] POEN_KOORDINATA_Y = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
	private float[] aktuelnaPozicijaXPoen = new float[60];
	private float[] aktuelnaPozicijaYPoen = new float[60];
	private GameObject[] prikazPoena = new GameObject[60];
	private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[60];
	/// <summary>
	/// A pool of 1500*2 = 3000 point-star slots shared by all items. indexRednogBrojaZvezdice and
	/// the two per-item timers below are per item, not per star.
	/// </summary>
	private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[1500*2];
	private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[1500*2];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[1500*2];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[1500*2];
	private float[] aktuelnaPozicijaXZvezdicaPoen = new float[1500*2];
	private float[] aktuelnaPozicijaYZvezdicaPoen = new float[1500*2];
	private float[] ZVEZDICA_POEN_ALPHA = new float[1500*2];
	private float[] scaleZvezdicaPoen = new float[1500*2];
	private float[] timeOfAnimationPoeni = new float[60];
	private float[] vremeAnimiranjaPoena = new float[60];
	private float[] timeOfAnimationZvezdicaPoen = new float[1500*2];
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
	private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
	private int[] indexRednogBrojaZvezdice = new int[60];
	private GameObject[] prikazZvezdicaPoen = new GameObject[1500*2];
	private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[1500*2];
	private bool[] animacijaUTokuPoeni = new bool[60];
	private bool[] animacijaUTokuZvezdicaPoen = new bool[1500*2];
	//hint
	private bool[] animacija1HintUToku = new bool[8];
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];
	public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;
	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];
	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];
	private GameObject[] zvezdicaZaHint = new GameObject[8];
	private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
	private float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;
	//animacija predmeta
	private bool[] animacija1UToku = new bool[60];
	private bool[] animacija2UToku = new bool[60];
	private float[] timeOfAnimation1 = new float[60];
	private float[] timeOfAnimation2 = new float[60];
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;
	public float vrednostZumiranja = 1.0f;
	public float vrednostZumiranjaSkrivenaLokacija = 1.0f;
	//score
	private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private int BROJ_POENA_TRI_ZVEZDICE = 13000;
	private float sizeZvezdice1 = 1.0f;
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
	private GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	//time zvezdice
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private float[] alphaZvezdiceIzTime = new float[1000];
	private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];
	private GameObject[] zvezdicaTime = new GameObject[1000];
	//prikaz poena predmet pronadjen
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
	private float[] vremeCekanjaZaPrikazPoena = new float[20000];

	/// <summary>
	/// Only levels 19, 59 and 95 change anything. Any other number keeps whatever values the fields
	/// already hold, which is 900, 8000 and 13000 from the initializers if nothing changed them
	/// before. The values are assigned, never reset, so a later call with an unlisted level keeps
	/// the previous level's settings.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
		brojLevela = brLevela;

		if (brojLevela == 19) {
			// 780 seconds, by the same unit as the 9 min and 5 min notes below, is 13 minutes.
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;
			BROJ_POENA_DVE_ZVEZDICE = 9600;
			BROJ_POENA_TRI_ZVEZDICE = 12300;
		}
		if (brojLevela == 59) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;	//9 min
			BROJ_POENA_DVE_ZVEZDICE = 8700;
			BROJ_POENA_TRI_ZVEZDICE = 10050;
		}
		if (brojLevela == 95) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;	//5 min
			BROJ_POENA_DVE_ZVEZDICE = 6000;
			BROJ_POENA_TRI_ZVEZDICE = 7125;
		}
	}

	/// <summary>
	/// The resets run before GamePlayUcitaj, so whatever it does starts from default hint,
	/// animation, point, butterfly and portal-star state.
	/// </summary>
	public void InitLevel() {
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		InicijalizujPromenljiveZaZanimacijuLeptir();
		InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
		
		GamePlayUcitaj();

		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0.0f;

		// orthographicSize is set before projectionMatrix is read further down, so the copied
		// matrix already holds the vertical scale for a third of the screen height.
		kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA/3.0f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
		//SetanjeViewporta za skrivenu kameru i grafiku
		float acDo = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X+SIRINA_EKRANA/2f)/SIRINA_EKRANA;
		float adDo = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y+576)/VISINA_EKRANA;
		// Width and height are zero, so the viewport has no area and the camera draws nothing
		// until the rect is changed elsewhere.
		kameraZaSkrivenuPozadinu.rect = new Rect(acDo, adDo, 0, 0);

		// For an orthographic projection m00 is 2/(right-left), so this makes the view exactly
		// SIRINA_SKRIVENE_POZADINE units wide whatever the aspect ratio. Once projectionMatrix is
		// assigned, Unity stops rebuilding it from orthographicSize or aspect until
		// ResetProjectionMatrix is called.
		Matrix4x4 matrixSkrivena = kameraZaSkrivenuPozadinu.projectionMatrix;
		matrixSkrivena.m00 = 2.0f/SIRINA_SKRIVENE_POZADINE;
		kameraZaSkrivenuPozadinu.projectionMatrix = matrixSkrivena;
	}

	/// <summary>
	/// Repeats the camera placement and zero-size viewport from InitLevel and marks the hidden
	/// background inactive. It does not reapply the custom projection matrix.
	/// </summary>
	public void UgasiSkrivenuKameru() {
		kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA/3.0f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
		//SetanjeViewporta za skrivenu kameru i grafiku
		float acDo = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X+SIRINA_EKRANA/2f)/SIRINA_EKRANA;
		float adDo = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y+576)/VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(acDo, adDo, 0, 0);
		
		skrivenaPozadinaAktivna = false;
		skrivenaPozadinaCentarXOsa = 0.0f;
		skrivenaPozadinaCentarYOsa = 0.0f;
		vrednostZumiranjaSkrivenaLokacija = 1.0f;
		// The background sits at the camera's x offset plus its own center, so with both centers
		// back at 0 it lines up with the camera again at scale 1.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0.0f);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
	}
	
	public void InicijalizujPromenljiveZaHint() {	//ovaj deo se izvrsi samo jednom kada se ucita level
		// -100 lies outside every item index.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// The fill timer starts at its full 45-second value rather than at zero.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		for (int i = 0; i < 8; i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		for (int i = 0; i < 8; i++) {
			// Alpha falls by 0.08 per star: star 0 gets 1.0 and star 7 gets 1.0 - 0.56 = 0.44.
			float alphaPomeraj = i*0.08f;
			// Every star starts parked at the same off-center point, so the trail begins stacked.
			trenutnaPozicijaXZvezdiceZaHint[i] = -200*4.635f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
			alphaZvezdiceZaHint[i] = 1.0f - alphaPomeraj;
		}
		sizeZvezdiceZaHint[0] = 0.9f;
		sizeZvezdiceZaHint[1] = 0.7f;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = 0.4f;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;
		for (int i = 0; i < 8; i++) {
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}
		timeOfAnimationHintTotal = 0.0f;
		
		slikaZaHint.SetActive(true);	//ovo treba staviti ovde da se ne bi pokerala pojava diaminta po scenama
	}
	
	public void InicijalizujPromenljiveZaAnimaciju() {	//ovaj deo se izvrsi samo jednom kada se ucita level
		// Only the first UKUPAN_BROJ_PREDMETA of the 60 slots are cleared; higher slots keep their
		// values.
		for (int i = 0; i < Level10.UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		for (int i = 0; i < Level10.UKUPAN_BROJ_PREDMETA; i++) {			
			timeOfAnimation1[i] = 0.0f;			
			timeOfAnimation2[i] = 0.0f;			
		}
	}
	
	public void InicijalizujPromenljiveZaPoene() {	//ovaj deo se izvrsi samo jednom kada se ucita level
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < Level10.UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
		}
		for (int i = 0; i < Level10.UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationPoeni[i] = 0.0f;
			timeOfAnimationScore = 0.0f;
		}
		// The whole 3000-slot star pool is cleared, not just the part tied to existing items.
		for (int i = 0; i < 1500*2; i++) {
			timeOfAnimationZvezdicaPoen[i] = 0.0f;
		}
		// Clearing both per-item timers makes the first star of each item's burst start its
		// spacing count from zero.
		for (int i = 0; i < Level10.UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		}
	}
	
	/// <summary>
	/// Clears the butterfly animation so its countdown starts fresh.
	/// </summary>
	public void InicijalizujPromenljiveZaZanimacijuLeptir() {
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0.0f;
		// Random.Range with int arguments excludes the upper bound, so the factor is 0..99 and the
		// delay falls between 20.0 and 20 + 99*0.02 = 21.98.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + Random.Range(0, 100)*0.02f;
		zanimacijaUTokuLeptir = false;
		// -100 means no butterfly animation is selected yet.
		redniBrojZanimacijeLeptir = -100;
		// The butterfly starts at x = 1300 and y = 0, with its scale reset to SCALE_NORMAL_LEPTIR.
		pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
		pocetnaPozicijaYZanimacijeLeptir = 0.0f;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		scaleLeptir = Level10.SCALE_NORMAL_LEPTIR;
	}
}
