using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level03 : MonoBehaviour {

	// PREDMETI
	private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaXPredmeta = 
		new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaYPredmeta = 
		new float[UKUPAN_BROJ_PREDMETA];

	// KONSTANTE za izgled i EFEKTE PORTOVA ka SKRIVENOJ POZADINI
	private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64;

	// VARIJABLE ZA EFEKTE ZVEZDICA PORTA DO SKRIVENE POZADINE 
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = 
		new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 
		new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 
		new float[30];
	private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 
		new float[30];
	private float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = 
		new float[30];
	private float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = 
		new float[30];
	private float[] pomerajXZvezdiceSkrivenePozadine = 
		new float[30];
	private float[] pomerajYZvezdiceSkrivenePozadine = 
		new float[30];
	private float[] vremeAnimiranjaZvezdiceSkrivenePozadine = 
		new float[30];
	private float[] scaleZvezdiceSkrivenePozadine = 
		new float[30];
	private float[] alphaZvezdiceSkrivenePozadine = new float[30];
	private bool[] animiranjeUTokuZvezdiceSkrivenePozadine = 
		new bool[30];

	// TEXT predmeta - pozicije i konstante
	private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
	private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
	//  IMENA  PREDMETA
	public Text[] ispisPredmeta = new Text[12];
	// trazi li se odredjeni predmet u datom trenutku ili ne
	private int[] currentPlayerDaLiSeTraziDatiPredmet = 
		new int[UKUPAN_BROJ_PREDMETA];
	// da li je nadjen dati predmet ili ne
	private int[] currentPlayerDaLiJeNadjenDatiPredmet =
		new int[UKUPAN_BROJ_PREDMETA];
	// pamti indexe nadjenih predmeta
	private int[] nizKojiPamtiIndexe = new int[12];
	// imena svih predmeta - dobijaju se kako se povlaci predmet
	private string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];
	// sirina ispisa predmeta u pikselima
	private float[] sirinaIspisaPredmetaUPixelima = 
		new float[UKUPAN_BROJ_PREDMETA];
	// skaliranje ispisa predmeta
	private float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	// koji se indexi predmeta trenutno traze (ucitava se samo jednom na pocetku)
	private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];
	// da li se predmet nalazi unutar skrivene pozadine ili ne
	private int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];
	// vreme za period kada se prikazuje ime predmeta - nestane pa ne moze
	// da se klikce na predmet vise
	private float[] timeZaIspisImenaPredmeta = new float[12];

	// POENI
	private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];
	// POEN -   ulazi u sferu posle odredjenog vremena - TRI koordinate, za svakog player-a posebno
	private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
	private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];
	// ZVEZDICE KOJE PRATE POEN - TRI koordinate, za svakog player-a posebno
	private float[] ZVEZDICA_POEN_KOORDINATA_X = 
		new float[3000];
	private float[] ZVEZDICA_POEN_KOORDINATA_Y = 
		new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = 
		new float[3000];
	private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = 
		new float[3000];
	private float[] aktuelnaPozicijaXZvezdicaPoen = 
		new float[3000];
	private float[] aktuelnaPozicijaYZvezdicaPoen = 
		new float[3000];
	// ZVEZDICE KOJE PRATE POEN - ALPHA koordinate (za svakog playera po TRI koordinate)
	private float[] ZVEZDICA_POEN_ALPHA = new float[3000];
	// ZVEZDICE KOJE PRATE POEN - Scale koordinate (za svakog playera po TRI koordinate)
	private float[] scaleZvezdicaPoen = new float[3000];
	private float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
	private float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimationZvezdicaPoen = 
		new float[3000];
	private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = 
		new float[UKUPAN_BROJ_PREDMETA];
	private float[] 
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = 
			new float[UKUPAN_BROJ_PREDMETA];
	private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];
	private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
	private bool[] animacijaUTokuZvezdicaPoen = 
		new bool[3000];

	public int brojLevela = 5;
	private int activePlayerIndex = -1;
	// TIMED LEVEL - ukupno vreme igranja
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

	// OBJEKTI - PREDMETI
	private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];

	// HINT - variables
	private GameObject[] zvezdicaZaHint = new GameObject[8];
	private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
	private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];

	private bool[] animacija1HintUToku = new bool[8];
	private bool[] animacija2HintUToku = new bool[8];
	private bool[] animacija3HintUToku = new bool[8];

	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
	private float[] alphaZvezdiceZaHint = new float[8];
	private float[] sizeZvezdiceZaHint = new float[8];

	// za sva tri hint reda
	private float[] timeOfAnimationHint1 = new float[8];
	private float[] timeOfAnimationHint2 = new float[8];
	private float[] timeOfAnimationHint3 = new float[8];

	// vreme koje predje od dek zvezdica postane hint i pocnu da se pune
	public float UKUPNO_VREME_PUNJENJA_HINT = 45; // sekunde

	private float BRZINA_OKRETANJA_ZVEZDICE = 500;

	// sto se tice neznatnog pomeranja tj. pulsiranja zvezdica
	// indexi animacije
	private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
	// trenutno aktuelno vreme od dobrog klika, tj. od pocetka animacije
	private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
	private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	private float UKUPNO_VREME_ANIMIRANJA_2 = 1f;
	private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2;

	public float vrednostZumiranja = 1f;

	// zoom koji se postavlja u menijima - ovaj zoom vazi za level u glavnoj celini (NIJE SKRIVENA POZADINA)
	public Text[] textUMeniju = new Text[10];

	// zoom koji se postavlja u menijima - za skrivenu pozadinu
	public Text[] textUMenijuSkrivenaLokacija = new Text[10];
	// ovo je vrednost zumiranja za skrivenu pozadinu
	public float vrednostZumiranjaSkrivenaLokacija = 1f;

	// DODATNI POENI:
	private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private int BROJ_POENA_DVE_ZVEZDICE = 8000;
	private int BROJ_POENA_TRI_ZVEZDICE = 13000;
	// scale za zvezdice u score-u
	private float sizeZvezdice1 = 1.0f;
	private float sizeZvezdice2 = 1.0f;
	private float sizeZvezdice3 = 1.0f;
	// alpha za zvezdice u score-u
	private float alphaZvezdice1 = 1.0f;
	private float alphaZvezdice2 = 1.0f;
	private float alphaZvezdice3 = 1.0f;
	// ZVEZDICE IZ SCORE-a - animacija izletanja tih zvezdica na kraju levela
	// maksimalno 100 zvezdica kod score-a i 3 koordinate
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
	private float[] alphaZvezdiceIzScore = new float[300];
	private float[] timeOfAnimationZvezdicaIzScore = new float[300];
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[300];
	// ZVEZDICE IZ TIME-a - animacija izletanja tih zvezdica na kraju levela
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = 
		new float[1000];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = 
		new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = 
		new float[1000];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = 
		new float[1000];
	private float[] alphaZvezdiceIzTime = new float[1000];
	private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];
	private int[] brojPoenaKojiPrebacujemoUFrame = 
		new int[20000];
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = 
		new bool[20000];
	private float[] vremeCekanjaZaPrikazPoena = new float[20000];

	// objekti predmeta, poena, krugova i ostalog
	private GameObject[] zvezdiceZaPortDoSkrivenePozadine =
		new GameObject[30];
	private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] prikazPoenaSkrivenaLokacija = 
		new GameObject[UKUPAN_BROJ_PREDMETA];
	private GameObject[] prikazZvezdicaPoen = 
		new GameObject[3000];
	private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = 
		new GameObject[3000];
	private GameObject[] zvezdicaScore = new GameObject[300];
	private GameObject[] zvezdicaTime = new GameObject[1000];

	/// <summary>
	/// Call this before InitLevel so the timed mode and star thresholds match the level.
	/// </summary>
	public void PostaviBrojLevelaIPreostaloVreme (int brLevela) {
		brojLevela = brLevela;
		// 840 VREMENA za TIMED MODE ZA Level 5
		if (brojLevela == 5) {
			// Only levels 5, 43 and 85 get their own time and thresholds. Any other number keeps
			// the current values, 900 seconds and 8000/13000 points to start with. Values from an
			// earlier call are not undone, so this should run before any other level number is
			// set.
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
			BROJ_POENA_DVE_ZVEZDICE = 10500;
			BROJ_POENA_TRI_ZVEZDICE = 13200;
		}
		// 10 minuta za TIMED MODE ZA Level 43
		if (brojLevela == 43) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
			BROJ_POENA_DVE_ZVEZDICE = 9600;
			BROJ_POENA_TRI_ZVEZDICE = 10950;
		}
		// 6 minuta za TIMED MODE ZA Level 85
		if (brojLevela == 85) {
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
			BROJ_POENA_DVE_ZVEZDICE = 6900;
			BROJ_POENA_TRI_ZVEZDICE = 8025;
		}
	}

	// MARK: 1 - POZIV FUNKCIJA
	public void InitLevel() {

		// INICIJALIZUJE SVE PROMENLJIVE ZA LEVEL
		InicijalizujPromenljiveZaHint ();
		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();
		InicijalizujPromenljiveZaZanimacijuLeptir ();
		InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine ();
		// The reset helpers run before GamePlayUcitaj, so anything loaded there can override these
		// defaults.
		GamePlayUcitaj ();

		// ZOOM APARATA I SCORE = Podesavanje velicine score-a - ovu podesavamo u skladu koliko prividno stanu predmeti na ekran
		trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
		// ovo mora da ostane 0, zbog slajdera koji prelaze sa jedne level lokacije na drugu
		trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;

		// vrednost zumiranja aparata za skrivenu pozadinu
		// mora da se razlikuje od zumiranja za regularnu, normalnu, standardnu pozadinu
		// Ovi zoom-i moraju eksterno da se definisu za svaki level
		// -------------- za koordinate -------------

		kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;

		// (IPAD Mini Retina 2048 x 1536) - 1152 = 384 / 3 pozadina = 128 visina pozadine SKRIVENE
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f);

		// Podesavanje VIEWPORT-a za KAMERU ZA SKRIVENU POZADINU - 
		float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		// Viewport origin is the port's right edge over the screen width, and the bottom of the
		// port (the Y coordinate is measured from the screen centre, so half the screen height is
		// added) over the screen height. Width and height are left at zero here; they are set
		// elsewhere when the port opens.
		float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA/2) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect (x, y, 0, 0);  // x,y + px i py

		// mora da se zoom-uje camera i u X-osi, jer je u looper-u to ubaceno
		Matrix4x4 vpm = kameraZaSkrivenuPozadinu.projectionMatrix;
		// The X scale of the projection is forced to 1/512, so 2/512 spans 1024 world units across
		// the viewport whatever the aspect. Unity recalculates the projection when
		// orthographicSize or aspect change, so this has to run after orthographicSize is set.
		vpm.m00 = 0.001953125f; // velicina zoom-a za X-osu:  0.001953125f = 1 / 512;
		kameraZaSkrivenuPozadinu.projectionMatrix = vpm;
	}


	// iskljucuje skrivenu kameru
	public void UgasiSkrivenuKameru() {
		// This brings the hidden camera back to its starting size, position and zero-size
		// viewport, the same as InitLevel, without resetting the projection X scale.
		kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;

		// (IPAD Mini Retina 2048 x 1536) - 1152 = 384 / 3 pozadina = 128 visina pozadine SKRIVENE
		kameraZaSkrivenuPozadinu.transform.localPosition = 
			new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f);

		// Podesavanje VIEWPORT-a za KAMERU ZA SKRIVENU POZADINU - 
		float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + 
			SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 
			VISINA_EKRANA/2) / VISINA_EKRANA;
		// x,y + px i py
		kameraZaSkrivenuPozadinu.rect = new Rect (x, y, 0, 0);  

		// SE GASI SKRIVENU POZADINU
		skrivenaPozadinaAktivna = false;

		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;

		// This must be set before the localScale below, because the scale reads it.
		vrednostZumiranjaSkrivenaLokacija = 1;

		skrivenaPozadina.transform.localPosition = 
			new Vector3 (skrivenaPozadinaCentarXOsa + 
				POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
		skrivenaPozadina.transform.localScale = 
			new Vector3 (vrednostZumiranjaSkrivenaLokacija, 
				vrednostZumiranjaSkrivenaLokacija, 1);
	}



	// inicijalizuje osnovne stvari za hint
	public void InicijalizujPromenljiveZaHint() {
		// -100 is outside any valid item index, so no item is marked as the hint target after a
		// reset.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		// The hint starts full, so it is usable at once after a reset rather than after the refill
		// period.
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		// inicijalizacija svih promenljivih oko HINT-a
		for (int i = 0; i < 8; i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		// inicijalizacija zvedica za hint
		for (int i = 0; i < 8; i++) {
			float shiftaj;
			// Each hint star is 0.08 more transparent than the one before: star 0 has alpha 1.0
			// and star 7 has alpha 0.44.
			shiftaj = i * 0.08f;
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;  //-384
			alphaZvezdiceZaHint[i] = 1 - shiftaj;
		}
		// velicina za sve zvezdice za hint
		sizeZvezdiceZaHint[0] = 0.9f;
		sizeZvezdiceZaHint[1] = 0.7f;
		sizeZvezdiceZaHint[2] = 0.5f;
		sizeZvezdiceZaHint[3] = 0.4f;
		sizeZvezdiceZaHint[4] = 0.35f;
		sizeZvezdiceZaHint[5] = 0.3f;
		sizeZvezdiceZaHint[6] = 0.3f;
		sizeZvezdiceZaHint[7] = 0.3f;

		// pocetna vremena za hint
		for (int i = 0; i < 8; i++) {
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}
		// ukupno vreme za sva tri hint-a
		timeOfAnimationHintTotal = 0f;
		// The hint image is shown again on every reset, even if it was hidden during play.
		slikaZaHint.SetActive(true);
	}

	// metoda koja inicijalizuje sve promenljive za sve animacije objekata
	public void InicijalizujPromenljiveZaAnimaciju() {
		// bool promenljive
		// pocetak animacije za lep GREEN KLIK
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// All click animations stop and their timers go to zero, so no item keeps animating
			// after a level restart.
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
		}
		// vremena promenljivih
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;
		}
	}

	// inicijalizuje promenljive za animaciju od dobijanja poena
	public void InicijalizujPromenljiveZaPoene() {
		// sve promenljive za skupljanje poena
		animiranjeScore = false;
		animiranjePoena = false;
		animiranjeZvezdicaPoen = false;
		// bool za animaciju
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
		}
		// vremena za animaciju
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationPoeni[i] = 0f;
			// This total score timer does not depend on i; it is reset on every pass with the same
			// result.
			timeOfAnimationScore = 0f;
		}
		// Every point-star timer is cleared, including slots past the number of items, because
		// point stars use the full 3000-slot pool.
		for (int i = 0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen [i] = 0f;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = 0f;
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
		}
	}

	// inicijalizuje promenljive za animaciju koja se aktivira posle odredjenog vremena
	public void InicijalizujPromenljiveZaZanimacijuLeptir() {
		// animacije
		zanimacijaUTokuLeptir = false;
		protekloVremeOdPrethodneZanimacijeLeptir = 0;
		protekloVremeNakonPromeneSmeraLeptira = 0;
		// The butterfly first appears between 20 and 21.98 seconds. Random.Range with ints
		// excludes 100, so the extra part is 0 to 99 × 0.02.
		vremeNakonKogaSePojavljujeZanimacijaLeptir = 20 + 0.02f * Random.Range (0, 100);
		// This flag is already cleared above; the second assignment leaves the result unchanged.
		zanimacijaUTokuLeptir = false;
		redniBrojZanimacijeLeptir = -100;
		// The start X of 1300 places the butterfly to the side before its animation runs.
		pocetnaPozicijaXZanimacijeLeptir = 1300;
		pocetnaPozicijaYZanimacijeLeptir = 0f;
		timeOfAnimationZanimacijeLeptir = 0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR;
	}
}
