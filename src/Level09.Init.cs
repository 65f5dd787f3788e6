using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour{

	/* ZA SAVOKE */
	public Text[] ispisPredmeta = new Text[12];			// niz koji za trazene predmeta ispisuje imena tih predmeta
	public Text[] textUMeniju = new Text[10];
	public Text[] textUMenijuSkrivenaLokacija = new Text[10];

	public int	brojLevela = 17;
	private	int		activePlayerIndex = -1;
	private	int		UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;		/* vreme u sekundama */

	public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
	{
		brojLevela = brLevela;
		// Levels other than 17, 55 and 87 keep the field initializers: 900 seconds, 8000 points
		// for two stars and 13000 for three. Only these three level numbers overwrite the time and
		// both thresholds.
		if (brojLevela == 17)		{UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;	BROJ_POENA_DVE_ZVEZDICE = 9600;		BROJ_POENA_TRI_ZVEZDICE = 12300;}
		if (brojLevela == 55)		{UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;	BROJ_POENA_DVE_ZVEZDICE = 8700;		BROJ_POENA_TRI_ZVEZDICE = 10050;}
		if (brojLevela == 87)		{UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;	BROJ_POENA_DVE_ZVEZDICE = 6900;		BROJ_POENA_TRI_ZVEZDICE = 8025;}
	}

	// KOORDINATE PREDMETA ISPIS
	private	float[]	PREDMET_KOORDINATA_X = new float[60];
	private	float[]	PREDMET_KOORDINATA_Y = new float[60];

	// KOORDINATE PREDMETA NAKON UVECAVANJA
	private	float[]	PREDMET_UVECAN_KOORDINATA_X = new float[60];
	private	float[]	PREDMET_UVECAN_KOORDINATA_Y = new float[60];

	// TRENUTNE POZICIJE PREDMETA
	private	float[]	aktuelnaPozicijaXPredmeta = new float[60];
	private	float[]	aktuelnaPozicijaYPredmeta = new float[60];

	//	KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - do te pozicije se spustaju zvezdice iz zvezdice porta pa se to tretira kao normalan predmet
	private	float	KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64;

	/* PORT DO SKRIVENE POZADINE - KOORDINATE ZVEZDICA PORTA DO SKRIVENE POZADINE */
	private	float[]	ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];
	private	float[]	ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];

	// KOORDINATE ZVEZDICE PORTA DO SKRIVENE POZADINE NAKON UVECAVANJA
	private	float[]	ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
	private	float[]	ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];

	// TRENUTNE POZICIJE ZVEZDICE PODA DO SKRIVENE POZADINE
	private	float[]	trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
	private	float[]	trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];

	// POMERAJ ZVEZDICE PODA DO SKRIVENE POZADINE PO OSAMA KOORDINATNOG SISTEMA
	private	float[]	pomerajXZvezdiceSkrivenePozadine = new float[30];
	private	float[]	pomerajYZvezdiceSkrivenePozadine = new float[30];
	private	float[]	vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
	private	float[]	scaleZvezdiceSkrivenePozadine = new float[30];
	private	float[]	alphaZvezdiceSkrivenePozadine = new float[30];
	private	bool[]	animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];

	// ZA ODDREDJIVANJE LOKACIJE ISPISA TEKSTA ZA NADJEN PREDMET
	private	float[]	TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private	float[]	TEXT_PREDMETA_KOORDINATA_Y = new float[12];

	// NIZ KOJI HVATA DA LI SE TRAZI KOJI PREDMET
	private	int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];

	// NIZ KOJI HVATA DA LI JE NADJEN KOJI PREDMET
	private	int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];

	// NIZ KOJI PAMTI INDEXE PREDMETA KOJI SE TRAZE (INDEX PREDMETA IZ TABELE PREDMETA)
	private	int[] nizKojiPamtiIndexe = new int[12];

	// NIZ KOJI PAMTI IMENA SVIH PREDMETA (MENJA SE U KODU)
	private	string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];

	// NIZ KOJI PAMTI SIRINU ISPISA PREDMETA U PIXELIMA (MENJA SE U KODU)
	private	float[]	sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];

	// NIZ KOJI PAMTI SCALE ISPISA PREDMETA U PIXELIMA (MENJA SE U KODU)
	private	float[]	scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];

	// NIZ KOJI PAMTI INDEXE PREDMETA KOJI SE TRAZE (INDEX PREDMETA NIZA KojiPamtiIndexe)
	private	int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];
	private	int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];

	private	float[]	timeZaIspisImenaPredmeta = new float[12];


	//FUNKCIONALNOST ZA ANIMACIJU PREDMETA NAKON UPALJENOG STARTA
	private	GameObject[]	predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];

	/*FUNKCIONALNOST ZA HINT ANIMACIJE*/
	private	GameObject[] zvezdicaZaHint = new GameObject[8];
	private	GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
	
	// KOORDINATE PREDMETA ISPIS
	private	int[] brojPoenaPredmeta = new int[60];
	/// <summary>
	/// The point arrays are sized by the item count, while brojPoenaPredmeta uses a fixed size of
	/// 60, so the two must be kept in step if the count changes.
	/// </summary>
	private	float[]	POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private	float[]	POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	// KOORDINATE PREDMETA NAKON UVECAVANJA
	private	float[]	POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private	float[]	POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

	// TRENUTNE POZICIJE PREDMETA
	private	float[]	aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
	private	float[]	aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

	/* ZA ZVEZDICU POENA */
	/* jer koristim originalne velicine tekstura, koje su veliki brojevi,
	 * pa moram da stavim da imam 60 tekstura za ispis zvezdice poena
	 * svaka na drugoj koordinati za ispis
	 */
	// KOORDINATE PREDMETA ISPIS
	private	float[]	ZVEZDICA_POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
	private	float[]	ZVEZDICA_POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

	// KOORDINATE PREDMETA NAKON UVECAVANJA
	private	float[]	ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
	private	float[]	ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

	// TRENUTNE POZICIJE PREDMETA
	private	float[]	aktuelnaPozicijaXZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
	private	float[]	aktuelnaPozicijaYZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
	private	float[]	ZVEZDICA_POEN_ALPHA = new float[UKUPAN_BROJ_PREDMETA * 50];
	private	float[]	scaleZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

	// PROMENLJIVE ZA POENOVE
	private	int[]	brojPoenaKojiPrebacujemoUFrame = new int[20000];
	private	float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
	private	float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
	private	float[] timeOfAnimationZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];		// vreme animiranja za svaku zvezdicu posebno
	private	float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	private	float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];
	private	int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];
	private	bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
	private	bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
	private	float[] vremeCekanjaZaPrikazPoena = new float[20000];
	private	bool[] animacijaUTokuZvezdicaPoen = new bool[UKUPAN_BROJ_PREDMETA * 50];
	// kod za sakrivene lokacije, potrebni su nam dodatni niz koji kopiraju mesta postojecih nizova
	private	GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
	private	GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
	private	GameObject[] prikazZvezdicaPoen = new GameObject[UKUPAN_BROJ_PREDMETA * 50];
	private	GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA * 50];

	// PROMENLJIVE ZA ANIMACIJU HINTA
	private	bool[] animacija1HintUToku = new bool[8];
	private	bool[] animacija2HintUToku = new bool[8];
	private	bool[] animacija3HintUToku = new bool[8];
	public float UKUPNO_VREME_PUNJENJA_HINT = 45f;
	private	float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private	float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private	float[]	alphaZvezdiceZaHint = new float[8];
	private	float[]	sizeZvezdiceZaHint = new float[8];
	private	float[] timeOfAnimationHint1 = new float[8];
	private	float[] timeOfAnimationHint2 = new float[8];
	private	float[] timeOfAnimationHint3 = new float[8];
	private	float	BRZINA_OKRETANJA_ZVEZDICE = 500f;	//	brzina okretanje zvezda pri hintu - opada sa recibanjem hint obradova

	// PROMENLJIVE ZA ANIMACIJU
	private	bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private	bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private	float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	private	float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
	private	float	UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private	float	UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
	private	float	PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;

	/* ZA MAKETE */
	public	float		vrednostZumiranja = 1;		// umesto Vector3 promenljive, sada zumiram samo u X osi
	public	float		vrednostZumiranjaSkrivenaLokacija = 1;		// umesto Vector3 promenljive, sada zumiram samo u X osi

	/* ZA SCORE CHALLENGE */
	private	int		BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private	int		BROJ_POENA_DVE_ZVEZDICE = 8000;
	private	int		BROJ_POENA_TRI_ZVEZDICE = 13000;

	/* ZA RESULT */
	private float	sizeZvezdice1 = 1, sizeZvezdice2 = 1, sizeZvezdice3 = 1;
	private float	alphaZvezdice1 = 1, alphaZvezdice2 = 1, alphaZvezdice3 = 1;
	// ZA ZVEZDICU IZ SCOREA
	private	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];		// 50 * 6 =300
	private	float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	private	float[]	trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
	private	float[]	trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	private	float[]	alphaZvezdiceIzScore = new float[300];
	private	float[]	timeOfAnimationZvezdicaIzScore = new float[300];
	private bool[]	animacijaUTokuScoreLevelCompleted = new bool[300];
	// ZA ZVEZDICU IZ TIMEA
	private	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private	float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private	float[]	trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
	private	float[]	trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
	private	float[]	alphaZvezdiceIzTime = new float[1000];
	private	float[] timeOfAnimationZvezdicaIzTime = new float[1000];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];

	private	GameObject[]	krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];
	private	GameObject[]	zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];

	// PTIKAZ ZVEZDICA IZ SCORE-A
	private	GameObject[]	zvezdicaScore = new GameObject[300];

	// PTIKAZ ZVEZDICA IZ TIME-A
	private	GameObject[]	zvezdicaTime = new GameObject[1000];


	public void InitLevel()
	{
		// INICIJALIZUJEM PROMENLJIVE ZA HINT
		InicijalizujPromenljiveZaHint();

		// INICIJALIZUJEM PROMENLJIVE ZA ANIMACIJU
		InicijalizujPromenljiveZaAnimaciju();
		
		// INICIJALIZUJEM PROMENLJIVE ZA POENE
		InicijalizujPromenljiveZaPoene ();
		InicijalizujPromenljiveZaZanimacijuLeptir ();
		
		InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine ();

		GamePlayUcitaj ();


		// The camera's current position is reset along with its transform, so the scroll state
		// matches the camera at level start.
		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;
		kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		// The viewport rect uses normalized 0..1 coordinates, so the pixel corner of the hidden
		// area is divided by the screen size. For example, with a screen width of 2048 and a right
		// edge at 1024, x becomes 0.5.
		float	desniCelijomJeZatvorenEkran = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		// The Y port coordinate is measured from the screen centre, so adding half the screen
		// height shifts it to a bottom-based value before it is normalized.
		float	gornjiCelijomJeZatvorenEkran = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;
		// A width and height of zero keep the camera rendering nothing while still placing its
		// corner at the port, so the hidden area starts closed.
		kameraZaSkrivenuPozadinu.rect = new Rect (desniCelijomJeZatvorenEkran, gornjiCelijomJeZatvorenEkran, 0, 0);

		// The projection matrix is read after orthographicSize and rect are set. Setting those
		// afterwards would rebuild the matrix and drop this edit.
		Matrix4x4	m = kameraZaSkrivenuPozadinu.projectionMatrix;
		// This overrides only the horizontal scale, so the camera maps exactly
		// SIRINA_SKRIVENE_POZADINE world units across its viewport, whatever its aspect ratio. The
		// vertical scale still comes from orthographicSize.
		m.m00 = 2 / SIRINA_SKRIVENE_POZADINE;
		kameraZaSkrivenuPozadinu.projectionMatrix = m;
	}

	public void UgasiSkrivenuKameru ()
	{
		// This repeats the closed-camera setup from InitLevel. The projection matrix edit is not
		// repeated, so after this call it keeps whatever state the camera last had.
		kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		float	desniCelijomJeZatvorenEkran = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float	gornjiCelijomJeZatvorenEkran = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect (desniCelijomJeZatvorenEkran, gornjiCelijomJeZatvorenEkran, 0, 0);

		// The centre and zoom are reset before they are used to place and scale the background, so
		// the next opening starts unzoomed at the camera's X offset.
		skrivenaPozadinaAktivna = false;
		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;
		vrednostZumiranjaSkrivenaLokacija = 1;
		skrivenaPozadina.transform.localPosition = new Vector3 (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
	}

	/* HINT */


	public void InicijalizujPromenljiveZaHint()
	{
		// -100 lies outside every valid item index, so it means that no item is being pointed at
		// by the hint.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// Starting the charge at its full value makes the hint usable right away when the level
		// begins.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}

		//koordinate nakon animacije 
		for (int i = 0; i < 8; i++)
		{
			// Each later hint star is 0.08 more transparent, so alpha runs from 1.0 for index 0
			// down to 0.44 for index 7.
			float	alpha = (float)i * 0.08f;		// 0.08

			// This position parks the hint stars off to the side until a hint animation moves
			// them.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;
			alphaZvezdiceZaHint[i] = 1.0f - alpha;
		}

		// The hint stars shrink along the trail, from 0.9 for star 0 to 0.3 for the last three.
		sizeZvezdiceZaHint[0] = 0.9f;
		sizeZvezdiceZaHint[1] = 0.7f;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = 0.4f;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;	// maksimalan broj hinta 7

		// INICIJALIZUJEM VREMA ZA SVE
		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}
		// Both the per-star timers and the overall hint timer are cleared, so a restarted level
		// does not resume a half-finished hint.
		timeOfAnimationHintTotal = 0;

		slikaZaHint.SetActive(true);
	}

	public void InicijalizujPromenljiveZaAnimaciju()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimation1[i] = 0;
			timeOfAnimation2[i] = 0;
		}
	}

	public void InicijalizujPromenljiveZaPoene()
	{
		// These flags and timers are cleared on every level start, so point and star animations
		// from a previous run do not carry over.
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationPoeni[i] = 0;
			// This score timer is cleared inside the loop but does not depend on i, so it ends at
			// 0 regardless of the item count.
			timeOfAnimationScore = 0;
		}

		// The star-point arrays hold 50 slots per item, so this loop must cover
		// UKUPAN_BROJ_PREDMETA * 50 entries.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
		}
	}

	public void InicijalizujPromenljiveZaZanimacijuLeptir()
	{
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0;
		protekloVremeNakonPromeneSmeraLeptira = 0;

		// Random.Range with ints excludes its upper bound, so the delay falls between 20 and 21.98
		// seconds in steps of 0.02.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20 + 0.02f*Random.Range(0,100);		// ostavljam 20 * 50 i dodaje mu se nasumicna vrednost od 0 do 0.02 * 100

		zanimacijaUTokuLeptir = false;
		// -100 is outside every valid index and marks that no ambient animation is running.
		redniBrojZanimacijeLeptir = -100;
		// Starting at X 1300 places the butterfly beyond the visible half-width of 1024 on a
		// 2048-wide screen, so it enters from off screen.
		pocetnaPozicijaXZanimacijeLeptir = 1300;		// ekran ima duzinu 2048 / 2 bi bila centralna tacka, idem od 1300 vertikalno do -1300 pa me ne bi bilo na ekranu
		pocetnaPozicijaYZanimacijeLeptir = 0;
		timeOfAnimationZanimacijeLeptir = 0;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}
}
