using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour {

    private int activePlayerIndex = -1;
    public int brojLevela = 27;

    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

    //Pozicije za prikaz predmeta u meniju(uvecane i umanjene)-pomeren max 12 predmeta
    float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
	float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
	float[] PREDMET_UVECAN_KOORDINATA_X =new float[UKUPAN_BROJ_PREDMETA];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    //Aktulene pozicje za predmeta u levelu
    float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
	float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// This is half of the difference between the hidden background's width and the screen height,
    /// negated. It is computed in the field initializer, so it reads the constants before any level
    /// setup runs.
    /// </summary>
    private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = -(SIRINA_SKRIVENE_POZADINE - VISINA_EKRANA) / 2.0f;

    //Pozicije za prikaz zvezdice porta do skrivenje pozadine(uvecane i umanjene)-pomeren max 4 zvezdice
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

    //Pozicije za prikaz text poseban za svaki predmet(UMANJEN u meniju)-pomeren u X osi predmetaMaxPrelazi12
    float[] TEXT_PREDMETA_KOORDINATA_X  = new float[12];
	float[] TEXT_PREDMETA_KOORDINATA_Y  = new float[12];

    public Text[] ispisPredmeta = new Text[12];
    public Text[] textUMeniju = new Text[10];
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];

    //"Sredstva za uvecavanjem predmeta, poseban niz za svakog od igraca
    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
	int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
    //U ovom nizu smo definisali koji player je pokrenuo igru, da bismo lakse resetovali njegovi niz koji je vezan za nadjene aktivne predmete
    int[] nizKojiPamtiIndexe = new int[12];

    string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];
    float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];
    float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];


    int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];

    //Koji predmet se nalazi u kojoj lokaciji
    int[] gdeSeNalaziPredmet = new int[60];

    private float[] timeZaIspisImenaPredmeta = new float[12];

    //******************Sekcija za Score i prikaz poena******************************
    int[] brojPoenaPredmeta = new int[60];
    //Pozicje na ekranu gde se prikazuje poen
    float[] POEN_KOORDINATA_X = new float[60];
    float[] POEN_KOORDINATA_Y = new float[60];
    float[] POEN_UVECAN_KOORDINATA_X = new float[60];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
    float[] aktuelnaPozicijaXPoen = new float[60];
    float[] aktuelnaPozicijaYPoen = new float[60];

    //Pozicije svih zvezdica koji se ispustaju prilikom prikupljanja poena

    float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
    float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
    float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
    float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
    float[] ZVEZDICA_POEN_ALPHA = new float[3000];
    float[] scaleZvezdicaPoen = new float[3000];

    float[] timeOfAnimationPoeni = new float[60];
    float[] vremeAnimiranjaPoena = new float[60];
    //Unique za poene
    float[] timeOfAnimationZvezdicaPoen = new float[3000];
    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];

    /// <summary>
    /// This is the running index of the next point star for each item, used to pick from the
    /// 3000-element star arrays.
    /// </summary>
    int[] indexRednogBrojaZvezdice = new int[60];//Koji broj po redu je zvezdica kojom smo animirali odredjeni IPS


    bool[] animacijaUTokuPoeni = new bool[60];
    bool[] animacijaUTokuZvezdicaPoen = new bool[3000];


    //******************SAMO ZVEZDICE PO SCENI ZA SKRIVENU POZADINU*********************
    public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;

    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];

    GameObject[] zvezdicaZaHint = new GameObject[8];
    GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];

    float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    float[] alphaZvezdiceZaHint = new float[8];
    float[] sizeZvezdiceZaHint = new float[8];

    float[] timeOfAnimationHint1 = new float[8];
    float[] timeOfAnimationHint2 = new float[8];
    float[] timeOfAnimationHint3 = new float[8];

    float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;


    bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
    float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];

    float UKUPNO_VREME_ANIMIRANJA_1 = 0.40f;
    float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;

    public float vrednostZumiranja = 1.0f;
    public float vrednostZumiranjaSkrivenaLokacija = 1.0f;

    GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
    GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];
    GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];


    GameObject[] prikazPoena = new GameObject[60];
    GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[60];

    GameObject[] prikazZvezdicaPoen = new GameObject[3000];
    GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000];

    /// <summary>
    /// Only levels 27, 71 and 101 change the time limit and star thresholds. Any other number keeps
    /// the previous values (900 seconds and 8000/13000 by default). This must run before the timer
    /// and score use these fields.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
        brojLevela = brLevela;
        if (brojLevela == 27) {
            // 12 * 60 = 720 seconds. Thresholds are points times 10, so two stars need 10050
            // points and three stars need 12300.
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 12 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 1005 * 10;
            BROJ_POENA_TRI_ZVEZDICE = 1230 * 10;
        }
        if (brojLevela == 71) {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 7 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 690 * 10;
            BROJ_POENA_TRI_ZVEZDICE = 870 * 10;
        }
        if (brojLevela == 101) {
            // 4 * 60 + 30 = 270 seconds, the shortest limit of the three levels.
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60 + 30;
            BROJ_POENA_DVE_ZVEZDICE = 600 * 10;
            BROJ_POENA_TRI_ZVEZDICE = 690 * 10;
        }
    }


    /// <summary>
    /// Every animation and hint state is reset before GamePlayUcitaj, so the loaded gameplay starts
    /// from cleared timers. After that the hidden-background camera is returned to its closed,
    /// unzoomed state.
    /// </summary>
    public void InitLevel() {
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();


        GamePlayUcitaj();

        //Za portal do skrivene lokacije - zumiranje
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;
        kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);


        // The viewport starts as a zero-size rect anchored at the portal point in normalized
        // screen space: x adds SIRINA_EKRANA / 2 to the portal X, and y shifts the centred
        // portal Y by half the screen height so that 0 maps to the bottom edge. With a zero width
        // and height, the hidden background is not visible until the rect is grown.
        float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2.0f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0, 0);


        //Da bismo sacali pomeramo landsacpe i podesavamo aspect ration
        Matrix4x4 m = kameraZaSkrivenuPozadinu.projectionMatrix;
        m.m00 = 2.0f / (SIRINA_SKRIVENE_POZADINE);
        kameraZaSkrivenuPozadinu.projectionMatrix = m;
    }

    /// <summary>
    /// This repeats the camera reset from InitLevel and also recentres and unscales the hidden
    /// background. That way the next opening starts from zoom 1 at the centre.
    /// </summary>
    public void UgasiSkrivenuKameru() {
        kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
        float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2.0f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0, 0);

        skrivenaPozadinaAktivna = false;
        skrivenaPozadinaCentarXOsa = 0.0f;
        skrivenaPozadinaCentarYOsa = 0.0f;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;
        // The background is offset by the same X as its camera, so a zero centre keeps it in view
        // of that camera.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0.0f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
    }

    public void InicijalizujPromenljiveZaHint() {
        // -100 marks that the hint points at no item.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int i = 0; i < 8; i++) {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        for (int i = 0; i < 8; i++) {
            // Each of the eight hint stars starts 0.08 lower in alpha than the previous one, so
            // they range from 1.0 for star 0 down to 0.44 for star 7.
            float delayZaPocetakAnimacije = i * 0.08f;
            trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
            alphaZvezdiceZaHint[i] = 1.0f - delayZaPocetakAnimacije;
        }



        // The trail gets smaller toward the last stars.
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
        slikaZaHint.SetActive(true);
    }




    //Animacija predmeta
    public void InicijalizujPromenljiveZaAnimaciju() {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            timeOfAnimation1[i] = 0.0f;
            timeOfAnimation2[i] = 0.0f;
        }
    }

    public void InicijalizujPromenljiveZaPoene() {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;
        // These loops run up to UKUPAN_BROJ_PREDMETA over arrays sized 60. This holds only while
        // that constant is at most 60.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            animacijaUTokuPoeni[i] = false;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            timeOfAnimationPoeni[i] = 0.0f;
            timeOfAnimationScore = 0.0f;
        }
        for (int i = 0; i < 3000; i++) {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        }
    }




    public void InicijalizujPromenljiveZaZanimacijuLeptir() {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        protekloVremeNakonPromeneSmeraLeptira = 0.0f;
        // The first butterfly appears after a random 20.0 to 21.98 seconds, since Random.Range
        // with integers excludes 100.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * Random.Range(0, 100);
        zanimacijaUTokuLeptir = false;
        redniBrojZanimacijeLeptir = -100;
        // The butterfly starts 276 units past the right edge of a screen centred on 0.
        pocetnaPozicijaXZanimacijeLeptir = 0.5f * SIRINA_EKRANA + 276.0f;
        pocetnaPozicijaYZanimacijeLeptir = 0.0f;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        scaleLeptir = 0.7f;
    }


    //Sekcija za prikaz Score-a
    private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private int BROJ_POENA_TRI_ZVEZDICE = 13000;

    float sizeZvezdice1 = 1.0f;
    float sizeZvezdice2 = 1.0f;
    float sizeZvezdice3 = 1.0f;

    float alphaZvezdice1 = 1.0f;
    float alphaZvezdice2 = 1.0f;
    float alphaZvezdice3 = 1.0f;

    //Predvidjamo da liznak one zvezdice moze biti 300 sa leve strane, 300 sa gornje strane i 300 sa desne strane, to je u odnosu na
    //lokacije iz levela u level
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    private float[] alphaZvezdiceIzScore = new float[300];

    private float[] timeOfAnimationZvezdicaIzScore = new float[300];
    GameObject[] zvezdicaScore = new GameObject[300];

    bool[] animacijaUTokuScoreLevelCompleted = new bool[300];




    //Sekcija za prikaz time-a
    //Predvidjamo da liznak one zvezdice moze biti 500 sa leve strane, 500 sa gornje strane i 500 sa desne strane, to je u odnosu na
    //lokacije iz levela u level
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    private float[] alphaZvezdiceIzTime = new float[1000];

    private float[] timeOfAnimationZvezdicaIzTime = new float[1000];
    GameObject[] zvezdicaTime = new GameObject[1000];

    bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];

    /// <summary>
    /// Points waiting to be shown are queued per frame slot. Up to 20000 entries are indexed, each
    /// with its own waiting flag and wait time.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    float[] vremeCekanjaZaPrikazPoena = new float[20000];
}
