using UnityEngine;
using UnityEngine.UI;
using System;


public partial class Level18 : MonoBehaviour {

    /// <summary>
    /// Each array sized by UKUPAN_BROJ_PREDMETA is indexed by the same item number, so index i in
    /// every one of these parallel arrays describes one item. UKUPAN_BROJ_PREDMETA must stay a
    /// const or static member, because instance field initializers cannot read instance members.
    /// </summary>
    private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

    private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64;
    /// <summary>
    /// These 30-slot arrays run in parallel with the 30 star objects in
    /// zvezdiceZaPortDoSkrivenePozadine, so any loop over them must stop below 30.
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

    private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];              //Kol0na lista
    private float[] TEXT_PREDMETA_KOORDINATA_Y  = new float[12];              //Kol0na lista

    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA]; // 0 ako ga ne trazim, 1 ako dodje za mnom 
    int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA]; //0 ako nije nadjen, 1 ako je nadjen, sve po pravilu prethodnih pravougaonika.

    int[] nizKojiPamtiIndexe = new int[12];
    string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];              //Kol0na lista

    float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];              //Kol0na lista
    float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];              //Kol0na lista

    /// <summary>
    /// Because these Text arrays are public, Unity serializes them, so the size and elements set in
    /// the Inspector replace the arrays created here.
    /// </summary>
    public Text[] ispisPredmeta = new Text[12];
    public Text[] textUMeniju = new Text[10];
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];
    
    int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];

    int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];         //u prednjoj pozadini ili u skrivenoj pozadini

    float[] timeZaIspisImenaPredmeta = new float[12];

    int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];       //Kol0na lista
    float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// These arrays hold 50 slots for each item, so any flat index into them must stay below
    /// UKUPAN_BROJ_PREDMETA * 50.
    /// </summary>
    float[] ZVEZDICA_POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA*50];              //Kol0na lista
    float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] aktuelnaPozicijaXZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] aktuelnaPozicijaYZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_ALPHA = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] scaleZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

    float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];         //Kol0na lista
    float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];         //Kol0na lista
    float[] timeOfAnimationZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];     //Kol0na lista
    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];    //Kol0na lista
    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];    //Kol0na lista
    int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA]; //Ide do 50 maksimalno. Krecemo od 1! ne od 0.

    bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];  //Kol0na lista bool
    bool[] animacijaUTokuZvezdicaPoen = new bool[UKUPAN_BROJ_PREDMETA*50];  //Kol0na lista bool

    /// <summary>
    /// Each of these arrays has eight slots, one for each hint star object in zvezdicaZaHint and
    /// zvezdicaZaHintSkriveneLokacije, and they match the eight-entry position, alpha, size and
    /// timer arrays below.
    /// </summary>
    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];

    /// <summary>
    /// Because this field is public, a value set in the Inspector overrides 45.
    /// InicijalizujPromenljiveZaHint copies whatever value is here into trenutnoVremePunjenjaHint
    /// on every reset.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT = 45; // 45 sekundi...
    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    private float[] alphaZvezdiceZaHint = new float[8];
    private float[] sizeZvezdiceZaHint = new float[8];
    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];
    private float BRZINA_OKRETANJA_ZVEZDICE = 500; //broj pixela za jednu sekundu


	    /// <summary>
	    /// InicijalizujPromenljiveZaAnimaciju clears these per-item flags and timers together. The
	    /// three constants below are fixed at 0.4, 1 and 2.
	    /// </summary>
	    private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
	    private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
	    private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
	    private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
	    private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
	    private float UKUPNO_VREME_ANIMIRANJA_2 = 1f;
	    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;


    private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];          //Kol0na lista
    private GameObject[] zvezdicaZaHint = new GameObject[8];          //Kol0na lista
    private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];          //Kol0na lista
    private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];     //Kol0na lista
    private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];     //Kol0na lista

    private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];     //Kol0na lista
    private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];     //Kol0na lista
    private GameObject[] prikazZvezdicaPoen = new GameObject[UKUPAN_BROJ_PREDMETA*50];     //Kol0na lista
    private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA*50];     //Kol0na lista

	/// <summary>
	/// UgasiSkrivenuKameru puts vrednostZumiranjaSkrivenaLokacija back to 1 and applies it as the
	/// scale of skrivenaPozadina.
	/// </summary>
	public float vrednostZumiranja = 1f;
	public float vrednostZumiranjaSkrivenaLokacija = 1f;

    /// <summary>
    /// brojLevela starts at 35, but the fields below start at 15 * 60 and 1000, 8000 and 13000
    /// points. The level-35 values of 11 * 60, 9150 and 11400 only take effect once
    /// PostaviBrojLevelaIPreostaloVreme(35) runs.
    /// </summary>
    public int brojLevela = 35;
    private int activePlayerIndex = -1;
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 15 * 60;  
    private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private int BROJ_POENA_DVE_ZVEZDICE = 1000 * 8;
    private int BROJ_POENA_TRI_ZVEZDICE = 1000 * 13;

    private float sizeZvezdice1 = 1f;
    private float sizeZvezdice2 = 1f;
    private float sizeZvezdice3 = 1f;
    private float alphaZvezdice1 = 1f;
    private float alphaZvezdice2 = 1f;
    private float alphaZvezdice3 = 1f;

    /// <summary>
    /// 6 * 50 gives 300 parallel slots, one for each star object in zvezdicaScore. The matching
    /// Time arrays below have 1000 slots each.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[6 * 50];          //Kol0na lista
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[6 * 50];          //Kol0na lista
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[6 * 50];          //Kol0na lista
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[6 * 50];          //Kol0na lista
    float[] alphaZvezdiceIzScore = new float[6 * 50];               //Kol0na lista
    float[] timeOfAnimationZvezdicaIzScore = new float[6 * 50];               //Kol0na lista
    bool[] animacijaUTokuScoreLevelCompleted = new bool[6 * 50];               //Kol0na lista
    GameObject[] zvezdicaScore = new GameObject[6 * 50];          //Kol0na lista

    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];          //Kol0na lista
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];          //Kol0na lista
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];          //Kol0na lista
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];          //Kol0na lista
    float[] alphaZvezdiceIzTime = new float[1000];               //Kol0na lista
    float[] timeOfAnimationZvezdicaIzTime = new float[1000];               //Kol0na lista
    bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];               //Kol0na lista
    GameObject[] zvezdicaTime = new GameObject[1000];          //Kol0na lista

    /// <summary>
    /// These three parallel arrays have 20000 slots each, so any index into them must stay below
    /// 20000.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    float[] vremeCekanjaZaPrikazPoena = new float[20000];

    /// <summary>
    /// Stores the level number, then overwrites the time limit and the two- and three-star
    /// thresholds, but only for levels 35, 73 and 111. The one-star threshold always stays at 1000.
    /// For example, 73 gives 7 * 60 = 420 with thresholds of 6900 and 8700. Any other number keeps
    /// what the fields already hold, which after an earlier call means that call's values.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;

        if (brojLevela == 35)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 11 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 9150;
            BROJ_POENA_TRI_ZVEZDICE = 11400;
        }

        if (brojLevela == 73)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 7 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 6900;
            BROJ_POENA_TRI_ZVEZDICE = 8700;
        }

        if (brojLevela == 111)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 5550;
            BROJ_POENA_TRI_ZVEZDICE = 6450;
        }
    }

    public void InitLevel()
    {
        // The five reset routines run before GamePlayUcitaj, so GamePlayUcitaj starts from cleared
        // hint, animation, point, InicijalizujPromenljiveZaZanimacijuLeptir and port-star state.
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();

        GamePlayUcitaj();

        // The stored camera position starts at the same X as the transform set a few lines below,
        // and at Y = 0, so the two agree from the start.
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;

        // The orthographic size must be set before projectionMatrix is read below, because the m00
        // override is applied on top of the matrix that this size produces.
        kameraZaSkrivenuPozadinu.orthographicSize = 384;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);

        // The anchor is half the screen width, SIRINA_EKRANA / 2, to the right of
        // PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, divided by SIRINA_EKRANA to turn pixels into a
        // 0..1 viewport fraction.
        float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        // The Y anchor uses the same pixel-to-fraction division as X, but adds 576 to the port Y
        // and divides by VISINA_EKRANA.
        float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576) / VISINA_EKRANA;

        // A width and height of 0 collapse the viewport to a single point at (x, y), so the camera
        // covers no screen area while the rect stays this size.
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0, 0);

        Matrix4x4 m = kameraZaSkrivenuPozadinu.projectionMatrix;
        // Only the horizontal scale term is replaced. After projectionMatrix is assigned, Unity
        // keeps using this custom matrix instead of rebuilding it from orthographicSize and
        // aspect, until ResetProjectionMatrix is called.
        m.m00 = 0.001953125f;
        kameraZaSkrivenuPozadinu.projectionMatrix = m;
    }

    /// <summary>
    /// Returns the hidden-background camera to the same size, position and zero-size rect that
    /// InitLevel sets. It then clears skrivenaPozadinaAktivna and recentres and unzooms
    /// skrivenaPozadina. projectionMatrix is not touched here, so the m00 value from InitLevel
    /// stays in force.
    /// </summary>
    public void UgasiSkrivenuKameru()
    {
        kameraZaSkrivenuPozadinu.orthographicSize = 384;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0, 0);

        skrivenaPozadinaAktivna = false;

        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;
        vrednostZumiranjaSkrivenaLokacija = 1;

        // The background's X is offset by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, the same X as
        // the camera, so with a zero centre it sits straight in front of the camera, which is at z
        // = -10.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
    }

    /// <summary>
    /// Resets the hint target, the hint timer and all eight hint stars, then makes slikaZaHint
    /// active again.
    /// </summary>
    public void InicijalizujPromenljiveZaHint()
    {
        // -100 lies outside any valid array index, so it cannot match a real item number.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        for (int i = 0; i < 8; i++)
        {
        	// Alpha drops by 0.08 per star. Star 0 gets 1, and star 7 gets 1 - 0.56 = 0.44, so the
        	// later stars fade out. All eight stars start at the same position, -927, -512.
        	float korekcijaAlphe = i * 0.08f;

            trenutnaPozicijaXZvezdiceZaHint[i] = -927;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;
           	alphaZvezdiceZaHint[i] = 1f - korekcijaAlphe;
         }

        // The star sizes shrink from 0.9 down to 0.3, and the last three stars share the smallest
        // size.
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
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }

        timeOfAnimationHintTotal = 0;

        slikaZaHint.SetActive(true);
    }

    /// <summary>
    /// Clears every item's two animation flags and their timers, so no item animation carries over
    /// into a new start.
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

    public void InicijalizujPromenljiveZaPoene()
    {
        // All three global animation switches go off before the per-item state is cleared.
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;
        
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;            
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {            
            timeOfAnimationPoeni[i] = 0;            
            // timeOfAnimationScore is a single field, so it ends at 0 however many times the loop
            // runs.
            timeOfAnimationScore = 0;
        }
        
        // The star timers are cleared across the whole flat range of UKUPAN_BROJ_PREDMETA * 50
        // slots, not just one item's block.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA*50; i++)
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
        // UnityEngine.Random is named in full because System also defines Random. The int overload
        // of Range excludes 100 and returns 0 to 99, so the delay falls between 20 and 21.98.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = UnityEngine.Random.Range(0, 100) * 0.02f + 20;

        zanimacijaUTokuLeptir = false;

        // -100 is the same out-of-range index used for the hint target, and 1300 is the starting
        // X.
        redniBrojZanimacijeLeptir = -100;
        pocetnaPozicijaXZanimacijeLeptir = 1300;
        pocetnaPozicijaYZanimacijeLeptir = 0;
        timeOfAnimationZanimacijeLeptir = 0;

        // The scale goes back to SCALE_NORMAL_LEPTIR, so any earlier scaling is undone on reset.
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }
}
