/*
 * Prepares a Level19 round: PostaviBrojLevelaIPreostaloVreme picks the timed-mode length and star
 * thresholds for the level, and InitLevel then resets hint, item-animation, points and butterfly
 * state, calls GamePlayUcitaj, and sets up the hidden-background camera. UgasiSkrivenuKameru
 * returns that camera and the hidden background to their starting layout. The class also declares
 * the fixed-size arrays these routines and the rest of the level share.
 */
using UnityEngine;
using UnityEngine.UI;

//  BEGIN KLASA GLAVNE LEVEL 19
public partial class Level19 : MonoBehaviour {

	//	BEGIN METODE KOJE SAM NAPISAO JA
	//	BEGIN PUBLIC METODE
	//	BEGIN PostaviBrojLevelaIPreostaloVreme()
	public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
		// Only levels 37, 75 and 117 override values; any other number keeps the field defaults
		// (900, 8000, 13000), and the one-star threshold stays 1000 for every level. For example,
		// 75 gives 420 time with 6900 and 8700 points for two and three stars.
		brojLevela = brLevela;
		if (brojLevela == 37) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
			BROJ_POENA_DVE_ZVEZDICE = 9150;
			BROJ_POENA_TRI_ZVEZDICE = 11400;
		}
		if (brojLevela == 75) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
			BROJ_POENA_DVE_ZVEZDICE = 6900;
			BROJ_POENA_TRI_ZVEZDICE = 8700;
		}
		if (brojLevela == 117) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
			BROJ_POENA_DVE_ZVEZDICE = 5550;
			BROJ_POENA_TRI_ZVEZDICE = 6450;
		}
	}
	//	END PostaviBrojLevelaIPreostaloVreme()
	//	BEGIN InitLevel()
	public void InitLevel() {
		
		// The resets run before GamePlayUcitaj, so anything that call sets afterwards is not
		// overwritten by them.
		InicijalizujPromenljiveZaHint();
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		InicijalizujPromenljiveZaZanimacijuLeptir();
		InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
		
		
		GamePlayUcitaj();

		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0f;
		
		kameraZaSkrivenuPozadinu.orthographicSize = 384f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		
		// These give normalized viewport coordinates: the port position plus half the screen,
		// divided by the screen size. With a port X of 0, x comes out as 0.5, the middle of the
		// screen.
		float xKameraZaSkrivenuPozadinuMiniRectPositionX = (float) (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / (float)SIRINA_EKRANA;			
		float xKameraZaSkrivenuPozadinuMiniRectPositionY = (float) (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA/2) / (float)VISINA_EKRANA;
		// The rect has zero width and height, so the camera starts collapsed to a point at the
		// port's position.
		kameraZaSkrivenuPozadinu.rect = new Rect(xKameraZaSkrivenuPozadinuMiniRectPositionX, xKameraZaSkrivenuPozadinuMiniRectPositionY, 0, 0);
		// The current matrix is read after orthographicSize is set to 384, so every entry but m00
		// keeps the values that size produces.
		Matrix4x4 xKameraZaSkrivenuPozadinuMatrix = kameraZaSkrivenuPozadinu.projectionMatrix;				
		// An orthographic m00 equals 2 divided by the visible width, so 4/SIRINA_EKRANA shows half
		// the screen width horizontally. For example, a width of 1024 gives m00 = 0.00390625,
		// which is 512 units across. Assigning projectionMatrix replaces the camera's computed
		// projection.
		xKameraZaSkrivenuPozadinuMatrix.m00 = 1f/(float)SIRINA_EKRANA*4;
		kameraZaSkrivenuPozadinu.projectionMatrix = xKameraZaSkrivenuPozadinuMatrix;	
	}
	//	END InitLevel()
	//	BEGIN UgasiSkrivenuKameru()
	public void UgasiSkrivenuKameru() {
		// Restores the size, position and collapsed rect that InitLevel sets up. The custom
		// projection matrix is left as it is.
		kameraZaSkrivenuPozadinu.orthographicSize = 384f;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);		
		float xKameraZaSkrivenuPozadinuMiniRectPositionX = (float) (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / (float)SIRINA_EKRANA;			
		float xKameraZaSkrivenuPozadinuMiniRectPositionY = (float) (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA/2) / (float)VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(xKameraZaSkrivenuPozadinuMiniRectPositionX, xKameraZaSkrivenuPozadinuMiniRectPositionY, 0, 0);
		//	BEGIN RESETOVANJE SKRIVENE POZADINE
		skrivenaPozadinaAktivna = false;
		// Recentres the background at zero offset and unit zoom. The X offset of
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU puts it directly in front of the camera placed
		// above.
		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;
		vrednostZumiranjaSkrivenaLokacija = 1.0f;
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		//	END RESETOVANJE SKRIVENE POZADINE
	}
	//	END UgasiSkrivenuKameru()
	//	BEGIN InicijalizujPromenljiveZaHint()
	public void InicijalizujPromenljiveZaHint() {
		// -100 lies outside every valid item index, so no item is marked as the hint target.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		// The eight hint stars have three animation phases, and each phase has its own flag and
		// timer.
		for ( int i = 0; i < 8; i++ ) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		for ( int i = 0; i < 8; i++ ) {
			// Each later star is 0.08 more transparent, so star 0 has alpha 1.0 and star 7 has
			// 0.44.
			float tempVrednost = (float) i * 0.08f;
			// Every star starts at the same point, (-927, -512).
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
		  	trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			alphaZvezdiceZaHint[i] = 1.0f - tempVrednost;
		}
		
		// Sizes shrink along the trail, from 0.9 down to a floor of 0.3 for the last three stars.
		sizeZvezdiceZaHint[0] = 0.9f;
		sizeZvezdiceZaHint[1] = 0.7f;
		sizeZvezdiceZaHint[2] = 0.5f;
		
		sizeZvezdiceZaHint[3] = 0.4f;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;
		
		for ( int i = 0; i < 8; i++ ) {
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}
		timeOfAnimationHintTotal = 0.0f;
		// The hint image is made active again on every level start.
		slikaZaHint.SetActive(true);
	}
	//	END InicijalizujPromenljiveZaHint()
	//	BEGIN InicijalizujPromenljiveZaAnimaciju()
	public void InicijalizujPromenljiveZaAnimaciju() {

		// Item animation state is cleared for every one of UKUPAN_BROJ_PREDMETA items.
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ ) {
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimation1[i] = 0.0f;				
			timeOfAnimation2[i] = 0.0f;
		}
	}
	//	END InicijalizujPromenljiveZaAnimaciju()
	//	BEGIN InicijalizujPromenljiveZaPoene()
	public void InicijalizujPromenljiveZaPoene() {
		
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ ) {
			animacijaUTokuPoeni[i] = false;
		}
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationPoeni[i] = 0.0f;				
			timeOfAnimationScore = 0.0f;
		}
		
		// The bound of 3000 matches the length of timeOfAnimationZvezdicaPoen and the other
		// point-star arrays.
		for ( int i = 0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen[i] = 0.0f;
		}
		
		for ( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		}
	}
	//	END InicijalizujPromenljiveZaPoene()
	//	BEGIN InicijalizujPromenljiveZaZanimacijuLeptir()
	public void InicijalizujPromenljiveZaZanimacijuLeptir() {
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		protekloVremeNakonPromeneSmeraLeptira = 0.0f;
		// Random.Range with int arguments excludes the upper bound, so the value is 0–99 and the
		// delay falls between 20.00 and 21.98.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * Random.Range(0, 100);
		zanimacijaUTokuLeptir = false;
		// -100 is used here too as a no-animation-selected marker, as with the hint index.
		redniBrojZanimacijeLeptir = -100;
		// The butterfly's starting X is 1300, with Y at 0.
		pocetnaPozicijaXZanimacijeLeptir = 1300f;
		pocetnaPozicijaYZanimacijeLeptir = 0f;
		timeOfAnimationZanimacijeLeptir = 0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}
	//	END InicijalizujPromenljiveZaZanimacijuLeptir()
	//	END PUBLIC METODE
	//	END METODE KOJE SAM NAPISAO JA

	private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64f;
	
	/// <summary>
	/// Thirty star slots serve the port to the hidden background, each with base and enlarged
	/// coordinates, a current position, a per-step offset, a timer, a scale, an alpha and an
	/// in-progress flag.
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
	
	/// <summary>
	/// Per-item arrays are all sized UKUPAN_BROJ_PREDMETA and share one index per item.
	/// </summary>
	private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	
	private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	
	/// <summary>
	/// Twelve slots hold the text lines for item names: positions, name-display timers, index maps
	/// and the ispisPredmeta Text components.
	/// </summary>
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
	
	public Text[] ispisPredmeta = new Text[12];
	
	private float[] timeZaIspisImenaPredmeta = new float[12];

	private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];
	
	private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	
	private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];
	
	/// <summary>
	/// Point-burst stars use 3000 slots, sized well above the item count, with positions, alpha,
	/// scale, timers and flags.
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
	
	private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];
	
	private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
	
	private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

	/// <summary>
	/// InicijalizujPromenljiveZaHint copies this into trenutnoVremePunjenjaHint, so the hint timer
	/// starts full each level.
	/// </summary>
	public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;		

	private bool[] animacija1HintUToku = new bool[8];
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];

	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];

	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];

	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];

	private float BRZINA_OKRETANJA_ZVEZDICE = 500f;
	
	/// <summary>
	/// Until PostaviBrojLevelaIPreostaloVreme is called, the time and threshold fields keep their
	/// defaults rather than the level-37 values.
	/// </summary>
	public int brojLevela = 37;
	
	/// <summary>
	/// -1 is not a valid array index.
	/// </summary>
	private int activePlayerIndex = -1;

	private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
	/// <summary>
	/// Item animations have two phases lasting 0.4 and 1.0. PROCENAT_UVECANJA_ANIMACIJA_1 of 2
	/// applies to the first phase.
	/// </summary>
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;
	
	public float vrednostZumiranja = 1f;
	public float vrednostZumiranjaSkrivenaLokacija = 1f;
	
	public Text[] textUMeniju = new Text[10];
	public Text[] textUMenijuSkrivenaLokacija = new Text[10];

	/// <summary>
	/// These star thresholds are the defaults that PostaviBrojLevelaIPreostaloVreme may replace for
	/// the two- and three-star values.
	/// </summary>
	private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private int BROJ_POENA_TRI_ZVEZDICE = 13000;
		
	private float sizeZvezdice1 = 1;
	private float sizeZvezdice2 = 1;
	private float sizeZvezdice3 = 1;
	
	private float alphaZvezdice1 = 1;
	private float alphaZvezdice2 = 1;
	private float alphaZvezdice3 = 1;
	
	/// <summary>
	/// The level-completed effects use separate pools: 300 stars coming from the score and 1000
	/// coming from the remaining time. Each star has start and end coordinates, alpha, a timer and
	/// a flag, and there are matching GameObject arrays further down.
	/// </summary>
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	private float[] alphaZvezdiceIzScore = new float[300];
	private float[] timeOfAnimationZvezdicaIzScore = new float[300];
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[300];
	
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private float[] alphaZvezdiceIzTime = new float[1000];
	private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];
	
	/// <summary>
	/// This has no access modifier, so it is private. It is the timed-mode length used when the
	/// level number matches none of the three cases.
	/// </summary>
	int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
	
	private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] zvezdicaZaHint = new GameObject[8];
	private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
	private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];
	private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
	private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000];
	private GameObject[] zvezdicaScore = new GameObject[300];
	private GameObject[] zvezdicaTime = new GameObject[1000];
	
	/// <summary>
	/// These three arrays share a length of 20000, so one index addresses a point amount, its
	/// waiting flag and its waiting time together.
	/// </summary>
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
	
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
	
	private float[] vremeCekanjaZaPrikazPoena = new float[20000];
}
//  END KLASA GLAVNE LEVEL 19
