/*
 * Holds the state of one level and the code that resets it. Items, point popups, falling stars,
 * hint stars, score and time stars, and the portal stars each use parallel fixed-size arrays,
 * where one index addresses the same object in every array. PostaviBrojLevelaIPreostaloVreme swaps
 * in the time limit and star thresholds for three level numbers. InitLevel clears the hint, item
 * animation, points, butterfly and portal-star state, calls GamePlayUcitaj, and then shrinks the
 * hidden-background camera to a zero-size viewport at the portal's screen position.
 * UgasiSkrivenuKameru returns that camera and the hidden background to the same starting layout.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour 
{
    /// <summary>
    /// The default is 29, but the time and star thresholds below are not the level-29 values until
    /// PostaviBrojLevelaIPreostaloVreme is called.
    /// </summary>
    public int brojLevela=29;
    private int activePlayerIndex=-1;

    /// <summary>
    /// Indexed by item number. Each item has a base position, an enlarged position and a current
    /// position, kept in separate X and Y arrays.
    /// </summary>
    private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

    private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64.0f;


    /// <summary>
    /// Thirty portal stars, one per index. The same index is shared by every ...SkrivenePozadine
    /// array below and by zvezdiceZaPortDoSkrivenePozadine.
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
    /// PostaviBrojLevelaIPreostaloVreme lowers this to 720, 480 or 240 for levels 29, 67 and 119.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;//15 min*60 sekundi

    /// <summary>
    /// Twelve on-screen name slots. The text coordinates, nizKojiPamtiIndexe,
    /// nizIndexaDaLiSeTraziDatiPredmet and timeZaIspisImenaPredmeta all use these same 12 slot
    /// indexes, not item numbers.
    /// </summary>
    public UnityEngine.UI.Text[] ispisPredmeta = new UnityEngine.UI.Text[12];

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
    private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];

    private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// Sized at 50 star slots for each item. The visible objects for these slots are in
    /// prikazZvezdicaPoen and prikazZvezdicaPoenSkrivenaLokacija, which have the same length.
    /// </summary>
    private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

    private float[] aktuelnaPozicijaXZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] aktuelnaPozicijaYZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

    private float[] ZVEZDICA_POEN_ALPHA = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] scaleZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];


    private float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
    private float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimationZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];
    private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];
    private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[] animacijaUTokuZvezdicaPoen = new bool[UKUPAN_BROJ_PREDMETA * 50];


    public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;//STANDARDNO 45.0f

    /// <summary>
    /// Eight hint stars in a trail. Each index is shared by the three animation flags, the
    /// position, alpha, size and timer arrays, and zvezdicaZaHint.
    /// </summary>
    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];
    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    private float[] alphaZvezdiceZaHint = new float[8];
    private float[] sizeZvezdiceZaHint = new float[8];

    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];


    //ANIMACIJE PREDMETA
    private float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;

    private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];

    private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];

    private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;





    public float vrednostZumiranja = 1.0f;

    private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];

    public UnityEngine.UI.Text[] textUMeniju = new UnityEngine.UI.Text[10];
    public UnityEngine.UI.Text[] textUMenijuSkrivenaLokacija = new UnityEngine.UI.Text[10];



    public float vrednostZumiranjaSkrivenaLokacija = 1.0f;

    /// <summary>
    /// Score thresholds for one, two and three stars. The two- and three-star values are replaced
    /// for levels 29, 67 and 119.
    /// </summary>
    private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private int BROJ_POENA_TRI_ZVEZDICE = 13000;





    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;

    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;

    /// <summary>
    /// Three hundred score stars and, below them, one thousand time stars. Each uses end-position,
    /// current-position, alpha, timer and flag arrays that match zvezdicaScore and zvezdicaTime by
    /// index.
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
    /// Twenty thousand slots, with a point amount, a waiting flag and a wait timer sharing each
    /// index.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    private float[] vremeCekanjaZaPrikazPoena = new float[20000];

    private GameObject[] zvezdicaZaHint = new GameObject[8];
    private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];

    private GameObject[] krugZaVaranje = new GameObject[60];

    private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];



    private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazZvezdicaPoen = new GameObject[UKUPAN_BROJ_PREDMETA*50];
    private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA * 50];

    private GameObject[] zvezdicaScore = new GameObject[300];
    private GameObject[] zvezdicaTime = new GameObject[1000];



    /// <summary>
    /// Stores the level number and, for levels 29, 67 and 119 only, sets the time limit and the
    /// two- and three-star thresholds. Other numbers leave the current values unchanged. Those are
    /// the field initializers unless an earlier call changed them. For example, 67 gives 480
    /// seconds, 7800 and 9600. The one-star threshold is never changed here.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;
        if(brojLevela==29)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
            BROJ_POENA_DVE_ZVEZDICE = 10050;
            BROJ_POENA_TRI_ZVEZDICE = 12300;
		}
        if (brojLevela == 67)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
            BROJ_POENA_DVE_ZVEZDICE = 7800;
            BROJ_POENA_TRI_ZVEZDICE = 9600;
        }
        if (brojLevela == 119)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
            BROJ_POENA_DVE_ZVEZDICE = 5550;
            BROJ_POENA_TRI_ZVEZDICE = 6450;
        }
    }

    /// <summary>
    /// The reset helpers run before GamePlayUcitaj, and the camera is set up after it.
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
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0.0f;
        // With the default size of 1, the item count stays the same, so each item keeps its base
        // value.
        kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;
        kameraZaSkrivenuPozadinu.transform.localPosition = 
new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        // Converts the portal's centre-origin pixel coordinates into the 0 to 1 viewport fraction
        // that Rect expects. For example, with a screen width of 1024 and an X of 0, the result is
        // (0 + 512) / 1024 = 0.5.
        float PORT_DO_SKRIVENE_POZADINE_SIRINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float PORT_DO_SKRIVENE_POZADINE_VISINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;
        // A width and height of zero give the camera an empty viewport placed at the portal's
        // point.
        kameraZaSkrivenuPozadinu.rect = 
new Rect(PORT_DO_SKRIVENE_POZADINE_SIRINA, PORT_DO_SKRIVENE_POZADINE_VISINA, 0, 0);
        // Writing m00 assigns a custom projection matrix. Unity keeps using that matrix instead of
        // recomputing it from orthographicSize until ResetProjectionMatrix is called.
        Matrix4x4 matrica = kameraZaSkrivenuPozadinu.projectionMatrix;
        matrica.m00 = 0.001953125f;
        kameraZaSkrivenuPozadinu.projectionMatrix = matrica;
    }
    /// <summary>
    /// Puts the hidden-background camera back in its collapsed state at the portal point. It also
    /// clears the active flag and recentres the background at the camera's X offset with a scale of
    /// 1, matching the layout InitLevel produces.
    /// </summary>
    public void UgasiSkrivenuKameru()
    {
        kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        float PORT_DO_SKRIVENE_POZADINE_SIRINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float PORT_DO_SKRIVENE_POZADINE_VISINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(PORT_DO_SKRIVENE_POZADINE_SIRINA, PORT_DO_SKRIVENE_POZADINE_VISINA, 0, 0);
        skrivenaPozadinaAktivna = false;
        skrivenaPozadinaCentarXOsa=0;
		skrivenaPozadinaCentarYOsa = 0;
		vrednostZumiranjaSkrivenaLokacija = 1.0f;
        skrivenaPozadina.transform.localPosition = new Vector3
            (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1); 
    }

	/// <summary>
	/// A hint target of -100 lies outside every item index. The charge timer starts at the full
	/// UKUPNO_VREME_PUNJENJA_HINT value.
	/// </summary>
	public void InicijalizujPromenljiveZaHint()
	{
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        for(int i=0;i<8;i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }
        for (int i = 0; i < 8; i++)
        {
            // Alpha falls by 0.08 per trail position, so star 0 has an alpha of 1.0 and star 7 has
            // 0.44. Every star starts at the same point, (-927, -512).
            float rastojanjeMeduZvezdicama = i * 0.08f;
            trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
            alphaZvezdiceZaHint[i] = 1.0f - rastojanjeMeduZvezdicama;
        }
        // Sizes shrink along the trail from 0.9 down to 0.3, and the last three stars share 0.3.
        sizeZvezdiceZaHint[0] = 0.9f;
        sizeZvezdiceZaHint[1] = 0.7f;
        sizeZvezdiceZaHint[2] = 0.5f;
        sizeZvezdiceZaHint[3] = 0.4f;
        sizeZvezdiceZaHint[4] = 0.35f;
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0.0f;
            timeOfAnimationHint2[i] = 0.0f;
            timeOfAnimationHint3[i] = 0.0f;
        }
        timeOfAnimationHintTotal = 0.0f;
        // The hint image object is set active on every reset.
        slikaZaHint.SetActive(true);
	}

    /// <summary>
    /// Clears both animation flags and both timers for every item index.
    /// </summary>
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

    /// <summary>
    /// Turns off the score, points and falling-star animation switches. It then zeroes every
    /// per-item timer, the per-star timer for all 50 slots of each item, and each item's
    /// star-spacing timers. The per-slot flags in animacijaUTokuZvezdicaPoen are not reset here.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene()
    {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {//60
            animacijaUTokuPoeni[i] = false;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {//60
            timeOfAnimationPoeni[i] = 0;
            timeOfAnimationScore = 0;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
        {//60*50
            timeOfAnimationZvezdicaPoen[i] = 0;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=0;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0;
        }
    }



    /// <summary>
    /// Puts the butterfly back in its idle state at X 1300 and Y 0 with a scale of 0.7. The elapsed
    /// counters are zeroed so the delay is counted from this call.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        protekloVremeNakonPromeneSmeraLeptira = 0.0f;
        // The integer Random.Range excludes its maximum, so this picks 0 to 99 and gives a delay
        // from 20.0 to 21.98 seconds in steps of 0.02.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = false;
        // Like the hint target, -100 lies outside every valid animation number.
        redniBrojZanimacijeLeptir = -100;
        pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
        pocetnaPozicijaYZanimacijeLeptir = 0.0f;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        scaleLeptir = 0.7f;
    }
}
