/*
 * Sets up the per-level state of Level02. It declares parallel arrays of positions, enlarged
 * positions, scales, alpha values, timers and in-progress flags for items, point pop-ups, several
 * kinds of small stars and the hint stars, and a group of init methods puts them back to start
 * values. The init loops below reset arrays of equal length together with one index.
 * PostaviBrojLevelaIPreostaloVreme chooses the timed-mode length and the two- and three-star score
 * thresholds from the level number. InitLevel runs the resets, then GamePlayUcitaj, then parks the
 * hidden-background camera; UgasiSkrivenuKameru repeats that camera setup and also clears the
 * hidden background's state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Starts at 3, the first level that PostaviBrojLevelaIPreostaloVreme handles, so the field
    /// defaults below match level 3 except for the star thresholds.
    /// </summary>
    public int brojLevela = 3;
  
	/// <summary>
	/// 900 seconds is 15 minutes. PostaviBrojLevelaIPreostaloVreme lowers this to 600 or 300 for
	/// levels 41 and 91.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;     // u sekundama

    /// <summary>
    /// Base and enlarged coordinates for each item, plus the position it is drawn at now; all six
    /// arrays have one entry per item.
    /// </summary>
    private float[]     PREDMET_KOORDINATA_X                        = new float[UKUPAN_BROJ_PREDMETA];
    private float[]     PREDMET_KOORDINATA_Y                        = new float[UKUPAN_BROJ_PREDMETA];
	private float[] 	PREDMET_UVECAN_KOORDINATA_X 				= new float[UKUPAN_BROJ_PREDMETA];
    private float[] 	PREDMET_UVECAN_KOORDINATA_Y 				= new float[UKUPAN_BROJ_PREDMETA];
    private float    []  aktuelnaPozicijaXPredmeta                    = new float[UKUPAN_BROJ_PREDMETA];
    private float    []  aktuelnaPozicijaYPredmeta                    = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// Fixed end Y value of 64 for the hidden background; nothing in this file changes it.
    /// </summary>
    private float    KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE             = 64;

    /// <summary>
    /// Thirty entries per array, matching the thirty objects in zvezdiceZaPortDoSkrivenePozadine,
    /// so index i in each of these arrays refers to the same star.
    /// </summary>
    private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X        = new float[30];
    private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y        = new float[30];
    private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
    private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];
    private float[] trenutnaPozicijaXZvezdiceSkrivenePozadine               = new float[30];
    private float[] trenutnaPozicijaYZvezdiceSkrivenePozadine               = new float[30];
    private float[] pomerajXZvezdiceSkrivenePozadine                        = new float[30];
    private float[] pomerajYZvezdiceSkrivenePozadine                        = new float[30];
    private float[] vremeAnimiranjaZvezdiceSkrivenePozadine                 = new float[30];
    private float[] scaleZvezdiceSkrivenePozadine                           = new float[30];
    private float[] alphaZvezdiceSkrivenePozadine                           = new float[30];
    private bool[]  animiranjeUTokuZvezdiceSkrivenePozadine                 = new bool[30];
    /// <summary>
    /// Public Text arrays are serialized by Unity, so the lengths given here can be replaced by
    /// whatever is set in the Inspector.
    /// </summary>
    public Text[]       ispisPredmeta               = new Text[12];
    public Text[]       textUMeniju                 = new Text[10];
    public Text[]       textUMenijuSkrivenaLokacija = new Text[10];
    private float[]     TEXT_PREDMETA_KOORDINATA_X      = new float[12];
    private float[]     TEXT_PREDMETA_KOORDINATA_Y      = new float[12];
    /// <summary>
    /// Per-item int markers for the current player; nothing in this file writes to them.
    /// </summary>
    private int[]       currentPlayerDaLiSeTraziDatiPredmet                 = new int[UKUPAN_BROJ_PREDMETA];
    private int[]       currentPlayerDaLiJeNadjenDatiPredmet                = new int[UKUPAN_BROJ_PREDMETA];
    private int[]       nizKojiPamtiIndexe                                  = new int[12];
    private string[]    imenaSvihPredmeta                                   = new string[UKUPAN_BROJ_PREDMETA];
    private float[]     sirinaIspisaPredmetaUPixelima                       = new float[UKUPAN_BROJ_PREDMETA];
    private float[]     scaleIspisaPredmeta                                 = new float[UKUPAN_BROJ_PREDMETA];
    private int[]       nizIndexaDaLiSeTraziDatiPredmet                     = new int[12];
    private int[]       gdeSeNalaziPredmet                                  = new int[UKUPAN_BROJ_PREDMETA];
    private float[]     timeZaIspisImenaPredmeta                            = new float[12];
    /// <summary>
    /// Point pop-up data for each item, with the same base, enlarged and current coordinate layout
    /// as the item arrays above.
    /// </summary>
    private float[] 	POEN_KOORDINATA_X 							= new float[UKUPAN_BROJ_PREDMETA];
    private float[] 	POEN_KOORDINATA_Y 							= new float[UKUPAN_BROJ_PREDMETA];
    private float[] 	POEN_UVECAN_KOORDINATA_X 					= new float[UKUPAN_BROJ_PREDMETA];
    private float[] 	POEN_UVECAN_KOORDINATA_Y 					= new float[UKUPAN_BROJ_PREDMETA];
    private float[]     aktuelnaPozicijaXPoen                       = new float[UKUPAN_BROJ_PREDMETA];
    private float[]     aktuelnaPozicijaYPoen                       = new float[UKUPAN_BROJ_PREDMETA];
	private int[] 		brojPoenaPredmeta 							= new int[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// Flat arrays with 50 entries for each item, sized like prikazZvezdicaPoen and
    /// prikazZvezdicaPoenSkrivenaLokacija.
    /// </summary>
    private float[] 	ZVEZDICA_POEN_KOORDINATA_X                  = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[] 	ZVEZDICA_POEN_KOORDINATA_Y                  = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[] 	ZVEZDICA_POEN_UVECAN_KOORDINATA_X           = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[] 	ZVEZDICA_POEN_UVECAN_KOORDINATA_Y           = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[]     aktuelnaPozicijaXZvezdicaPoen               = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[]     aktuelnaPozicijaYZvezdicaPoen               = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[]     ZVEZDICA_POEN_ALPHA                         = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[]     scaleZvezdicaPoen                           = new float[UKUPAN_BROJ_PREDMETA*50];
    private float[]     timeOfAnimationPoeni                        = new float[UKUPAN_BROJ_PREDMETA];
    private float[]     vremeAnimiranjaPoena                        = new float[UKUPAN_BROJ_PREDMETA];
    private float[]     timeOfAnimationZvezdicaPoen                 = new float[UKUPAN_BROJ_PREDMETA*50];

    /// <summary>
    /// Per-item timers. InicijalizujPromenljiveZaPoene sets both to 0 for every item.
    /// </summary>
    private float[]     timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice                       = new float[UKUPAN_BROJ_PREDMETA];
    private float[]     timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice   = new float[UKUPAN_BROJ_PREDMETA];
    
    private int[]       indexRednogBrojaZvezdice                                                = new int[UKUPAN_BROJ_PREDMETA];

    private bool[]      animacijaUTokuPoeni                                 = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[]      animacijaUTokuZvezdicaPoen                          = new bool[UKUPAN_BROJ_PREDMETA*50];
    private int activePlayerIndex = -1; // pamti za kog player-a je citao
    /// <summary>
    /// Public, so the Inspector can override the 45 seconds. InicijalizujPromenljiveZaHint copies
    /// it into trenutnoVremePunjenjaHint.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT = 45; // sekundi
   
    /// <summary>
    /// One flag per hint star for each of three animation phases; all eight entries of each array
    /// are cleared in InicijalizujPromenljiveZaHint.
    /// </summary>
    private bool[]      animacija1HintUToku = new bool[8];
    private bool[]      animacija2HintUToku = new bool[8];
    private bool[]      animacija3HintUToku = new bool[8];

    private float       BRZINA_OKRETANJA_ZVEZDICE = 500; // put tj. duzina za koju se zvezdica okrene 360 stepeni

    /// <summary>
    /// Eight hint stars, matching the eight zvezdicaZaHint objects.
    /// </summary>
    private float[]     trenutnaPozicijaXZvezdiceZaHint     = new float[8];
    private float[]     trenutnaPozicijaYZvezdiceZaHint     = new float[8];
    private float[]     alphaZvezdiceZaHint                 = new float[8];
    private float[]     sizeZvezdiceZaHint                  = new float[8];

    private float[]     timeOfAnimationHint1                = new float[8];
    private float[]     timeOfAnimationHint2                = new float[8];
    private float[]     timeOfAnimationHint3                = new float[8];

    /// <summary>
    /// Two animation phases per item; InicijalizujPromenljiveZaAnimaciju clears both flags and
    /// their timers.
    /// </summary>
    private bool[]      animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[]      animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];

    private float[]     timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    private float[]     timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// Phase lengths of 0.4 and 1 time units.
    /// </summary>
    private float       UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    private float       UKUPNO_VREME_ANIMIRANJA_2 = 1;

    private float       PROCENAT_UVECANJA_ANIMACIJA_1 = 2;

    /// <summary>
    /// Score thresholds. PostaviBrojLevelaIPreostaloVreme overwrites only the two- and three-star
    /// values; the one-star value of 1000 is the same on every level.
    /// </summary>
    private int         BROJ_POENA_JEDNA_ZVEZDICA = 1000;
	private int 		BROJ_POENA_DVE_ZVEZDICE = 8000;
	private int 		BROJ_POENA_TRI_ZVEZDICE = 13000;

    /// <summary>
    /// Public zoom factors. UgasiSkrivenuKameru resets vrednostZumiranjaSkrivenaLokacija to 1.
    /// </summary>
    public float    vrednostZumiranja = 1;
    public float    vrednostZumiranjaSkrivenaLokacija = 1;

    private float   sizeZvezdice1       = 1;
    private float   sizeZvezdice2       = 1;
    private float   sizeZvezdice3       = 1;

    private float   alphaZvezdice1      = 1;
    private float   alphaZvezdice2      = 1;
    private float   alphaZvezdice3      = 1;

    /// <summary>
    /// Start and current positions, alpha, timer and flag for each star, sized like zvezdicaScore.
    /// </summary>
    private float[]     krajnjaPozicijaZvezdiceIzScoreKoordinataX               = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[]     krajnjaPozicijaZvezdiceIzScoreKoordinataY               = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[]     trenutnaPozicijaZvezdiceIzScoreKoordinataX              = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[]     trenutnaPozicijaZvezdiceIzScoreKoordinataY              = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[]     alphaZvezdiceIzScore                                    = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[]     timeOfAnimationZvezdicaIzScore                          = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private bool[]      animacijaUTokuScoreLevelCompleted                       = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];

    /// <summary>
    /// The same layout as the score stars but with a fixed 1000 entries, matching zvezdicaTime.
    /// </summary>
    private float[]     krajnjaPozicijaZvezdiceIzTimeKoordinataX                = new float[1000];
    private float[]     krajnjaPozicijaZvezdiceIzTimeKoordinataY                = new float[1000];
    private float[]     trenutnaPozicijaZvezdiceIzTimeKoordinataX               = new float[1000];
    private float[]     trenutnaPozicijaZvezdiceIzTimeKoordinataY               = new float[1000];
    private float[]     alphaZvezdiceIzTime                                     = new float[1000];
    private float[]     timeOfAnimationZvezdicaIzTime                           = new float[1000];
    private bool[]      animacijaUTokuTimeLevelCompleted                        = new bool[1000];
    
    /// <summary>
    /// Three parallel arrays of 20000 entries each; nothing in this file reads or writes them.
    /// </summary>
    private int[]       brojPoenaKojiPrebacujemoUFrame                          = new int[20000];
    private bool []     uTokuVremeZaCekanjeZaPrikazPoena                        = new bool[20000];
    private float []    vremeCekanjaZaPrikazPoena                               = new float[20000];

    /// <summary>
    /// Only levels 3, 41 and 91 change anything. Any other number just sets brojLevela and leaves
    /// the time and thresholds as they were, from the field defaults or from an earlier call.
    /// </summary>
    public  void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;
        if(brojLevela == 3)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;     // u sekundama
            BROJ_POENA_DVE_ZVEZDICE = 11400;
            BROJ_POENA_TRI_ZVEZDICE = 14100;
        }
        // Level 41 example: 600 seconds, with two stars at 9600 points and three at 10950.
        if(brojLevela == 41)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;     // u sekundama
            BROJ_POENA_DVE_ZVEZDICE = 9600;
            BROJ_POENA_TRI_ZVEZDICE = 10950;
        }
        if(brojLevela == 91)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;     // u sekundama
            BROJ_POENA_DVE_ZVEZDICE = 6000;
            BROJ_POENA_TRI_ZVEZDICE = 7125;
        }
    }

    /// <summary>
    /// Called per level; every hint, animation, point and butterfly value reset here goes back to
    /// its start value.
    /// </summary>
    public void InitLevel()
    {
      
        // The resets run before GamePlayUcitaj, so anything that call sets is not overwritten by
        // them.
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();

        GamePlayUcitaj();
        //----
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;

        // One third of the screen height as the orthographic size; UgasiSkrivenuKameru uses the
        // same value.
        kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA/3;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

        // Example: if PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2 were 960
        // on a 1920 wide screen, the viewport x would be 0.5.
        float portWidth = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
        // Same offset-and-scale conversion as for X, using the screen height instead of the width.
        float portHeight = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA/2)/VISINA_EKRANA;
        // The two values are the rect's x and y, not its size. Width and height are 0, so the
        // camera keeps its viewport position at the port but draws no visible area.
        kameraZaSkrivenuPozadinu.rect = new Rect(portWidth, portHeight, 0, 0);

	// Fixed value written into the camera's horizontal projection scale.
	float val_zoom = 0.001953125f;    
        // The matrix is read after orthographicSize and rect are set, so the other entries of the
        // copy come from those settings. Assigning it back makes Unity use this custom projection
        // instead of one rebuilt from orthographicSize.
        Matrix4x4 proj = kameraZaSkrivenuPozadinu.projectionMatrix;
    proj.m00 = val_zoom;
    kameraZaSkrivenuPozadinu.projectionMatrix = proj;
    }
    /// <summary>
    /// Repeats the size, position and zero-size viewport setup from InitLevel, but leaves the
    /// projection matrix as it is.
    /// </summary>
    public void UgasiSkrivenuKameru()
    {
        kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA/3;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

        float portWidth = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float portHeight = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(portWidth, portHeight, 0, 0);

        // Turns the hidden background off and centers it at 0,0 with zoom 1.
        skrivenaPozadinaAktivna = false;
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;
        vrednostZumiranjaSkrivenaLokacija = 1;
        // The background is shifted by the camera's X offset, so the camera looks at its center.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
    }

    // inicijalizacija promenljivih za hint strelicu
    public void InicijalizujPromenljiveZaHint()
    {
        
        // -100 lies outside every array index, so no item is marked for the hint yet.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        // Starts the hint timer at the full UKUPNO_VREME_PUNJENJA_HINT value, 45 seconds unless
        // set in the Inspector.
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int a = 0; a < 8; a++)
        {
            animacija1HintUToku[a] = false;
            animacija2HintUToku[a] = false;
            animacija3HintUToku[a] = false;
        }
      
        for (int zvezdica = 0; zvezdica < 8; zvezdica++)
        {
            // Alpha drops by 0.08 per star: star 0 gets 1.0, star 3 gets 0.76 and star 7 gets
            // 0.44.
            float multiplicator = zvezdica * 0.08f;
			// All eight stars start at the same point, -927, -512.
			trenutnaPozicijaXZvezdiceZaHint[zvezdica] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint[zvezdica] = -512.0f;
            alphaZvezdiceZaHint[zvezdica] = 1.0f - multiplicator;
        }

        // Sizes shrink along the eight stars, the same way alpha does, down to 0.3 for the last
        // three.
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
        
        // Shows the hint image again.
        slikaZaHint.SetActive(true);
    }

    // inicijalizacija promenljiv za animaciju itema
    public void InicijalizujPromenljiveZaAnimaciju()
    {
        // Clears both animation flags and timers for every item, so no item animation carries over
        // into the new level.
        for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA; predmet++)
        {
            animacija1UToku                     [predmet] = false;
			animacija2UToku                     [predmet] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimation1                    [i] = 0;
            timeOfAnimation2                    [i] = 0;
        }
    }

    /// <summary>
    /// Clears the three global animation flags, the per-item point flags and timers, and every one
    /// of the 50-per-item star timers.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene()
    {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;

        for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA; predmet++)
        {
            animacijaUTokuPoeni                     [predmet] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationPoeni                    [i] = 0;
            // timeOfAnimationScore is a single value, so setting it on each pass leaves it at 0,
            // the same as setting it once.
            timeOfAnimationScore = 0;
        }


        // Runs over UKUPAN_BROJ_PREDMETA*50 entries, the full length of the flat star arrays.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA*50; i++)
        {
            timeOfAnimationZvezdicaPoen[i]          = 0;
        }
        // Sets both per-item star spacing timers to 0.
        for(int predmet = 0; predmet< UKUPAN_BROJ_PREDMETA; predmet++)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[predmet] = 0;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[predmet] = 0;
        }
    }

    // inicijalizujem promenljive za animaciju leptir
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        protekloVremeNakonPromeneSmeraLeptira = 0;
        // Random.Range with ints excludes the upper bound, so it returns 0 to 99 and the delay is
        // 20.00 to 21.98. A roll of 50 gives 21.0.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f*UnityEngine.Random.Range(0,100);
        zanimacijaUTokuLeptir = false;
        // -100 is used here as well, for redniBrojZanimacijeLeptir.
        redniBrojZanimacijeLeptir = -100;

        // Start position X 1300, Y 0.
        pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
        pocetnaPozicijaYZanimacijeLeptir = 0;

        timeOfAnimationZanimacijeLeptir = 0;

        // Scale returns to SCALE_NORMAL_LEPTIR.
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

    /// <summary>
    /// Scene objects for each item, sized like the item coordinate arrays.
    /// </summary>
    private GameObject[] predmeti               = new GameObject[UKUPAN_BROJ_PREDMETA];
    
	/// <summary>
	/// Eight objects each, matching the eight-entry hint arrays.
	/// </summary>
	private GameObject[] zvezdicaZaHint         = new GameObject[8];
    private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
    private GameObject[] krugZaVaranje          = new GameObject[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// Sized like the thirty-entry port star arrays.
    /// </summary>
    private GameObject[] zvezdiceZaPortDoSkrivenePozadine       = new GameObject[30];
	private GameObject[] prikazPoena 			= new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazPoenaSkrivenaLokacija              = new GameObject[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// Sized like the 50-per-item point star arrays.
    /// </summary>
    private GameObject[] prikazZvezdicaPoen     = new GameObject[UKUPAN_BROJ_PREDMETA*50];
    private GameObject[] prikazZvezdicaPoenSkrivenaLokacija     = new GameObject[UKUPAN_BROJ_PREDMETA*50];
    /// <summary>
    /// Sized like the score-star and time-star data arrays,
    /// MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and 1000 entries.
    /// </summary>
    private GameObject[] zvezdicaScore          = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private GameObject[] zvezdicaTime 			= new GameObject[1000];
}
