/*
 * Holds the state of one level as parallel arrays, one slot per index up to UKUPAN_BROJ_PREDMETA,
 * plus fixed-size pools for hint, point and score stars, and sets that state up before play.
 * PostaviBrojLevelaIPreostaloVreme picks the timed-mode length and star score thresholds from the
 * level number. InitLevel then resets the hint, animation, point and butterfly fields through the
 * Inicijalizuj... methods, calls GamePlayUcitaj, and sets kameraZaSkrivenuPozadinu to a zero-size
 * viewport rect with a patched projection matrix. UgasiSkrivenuKameru collapses that camera's rect
 * again and returns skrivenaPozadina to its centred, unzoomed place.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour
{
    // game logic related variables

    public Text[] ispisPredmeta = new Text[12];
    public Text[] textUMeniju = new Text[10];
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];


    /// <summary>
    /// Only a default; PostaviBrojLevelaIPreostaloVreme overwrites it with its argument before it
    /// picks time and thresholds.
    /// </summary>
    public int brojLevela = 23; // podeseno na 23 zbog debagovanja
    private int activePlayerIndex = -1;

    /// <summary>
    /// Seconds of play in timed mode; 900 stays in effect for any level number other than 23, 61 or
    /// 113, which set 720, 480 and 240.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; // u sekundama. podeseno na 900 sekundi zbog debagovanja



    private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];


    private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// Evaluates to 64.
    /// </summary>
    private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = +240 - 176;


    /// <summary>
    /// A pool of 30 slots for zvezdiceZaPortDoSkrivenePozadine; every array from here to
    /// animiranjeUTokuZvezdiceSkrivenePozadine has the same length of 30.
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



    /// <summary>
    /// Kept as int rather than bool; each has one slot per index up to UKUPAN_BROJ_PREDMETA.
    /// </summary>
    private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
    private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];

    private int[] nizKojiPamtiIndexe = new int[12];

    private string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];

    private float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];
    private float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];

    private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];
    private int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];

    private float[] timeZaIspisImenaPredmeta = new float[12];


    private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];


    private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];

    private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];


    private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];



    /// <summary>
    /// Star pools are sized at 50 slots for each index up to UKUPAN_BROJ_PREDMETA; the position,
    /// alpha, scale, timer and flag arrays below share that length.
    /// </summary>
    private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];


    private float[] aktuelnaPozicijaXZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] aktuelnaPozicijaYZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

    private float[] ZVEZDICA_POEN_ALPHA = new float[UKUPAN_BROJ_PREDMETA * 50];
    private float[] scaleZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

    /// <summary>
    /// One timer per index; InicijalizujPromenljiveZaPoene sets these and the two per-index star
    /// timers below back to 0.
    /// </summary>
    private float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
    private float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];

    private float[] timeOfAnimationZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

    private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];

    private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];

    private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];

    private bool[] animacijaUTokuZvezdicaPoen = new bool[UKUPAN_BROJ_PREDMETA * 50];



    /// <summary>
    /// Three flags per hint star, one for each of the three hint timers; 8 stars in all, the same
    /// count as every other hint array.
    /// </summary>
    private bool[] animacija1HintUToku = new bool[8];
    private bool[] animacija2HintUToku = new bool[8];
    private bool[] animacija3HintUToku = new bool[8];



    private GameObject[] zvezdicaZaHint = new GameObject[8];
    private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];

    /// <summary>
    /// Public, so an Inspector value replaces the 45 seconds; InicijalizujPromenljiveZaHint copies
    /// it into trenutnoVremePunjenjaHint.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT = 45; // u sekundama

    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];

    private float[] alphaZvezdiceZaHint = new float[8];

    private float[] sizeZvezdiceZaHint = new float[8];

    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];


    private float BRZINA_OKRETANJA_ZVEZDICE = 500;

    private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];

    private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// Lengths in seconds of the two animation phases timed by timeOfAnimation1 and
    /// timeOfAnimation2.
    /// </summary>
    private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;

    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;








    /// <summary>
    /// Scale factors where 1 means no zoom; UgasiSkrivenuKameru puts
    /// vrednostZumiranjaSkrivenaLokacija back to 1 and applies it to skrivenaPozadina.
    /// </summary>
    public float vrednostZumiranja = 1f;
    public float vrednostZumiranjaSkrivenaLokacija = 1f;





























    // WIN SCREEN


    // score timer

    private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private int BROJ_POENA_TRI_ZVEZDICE = 13000;

    private float sizeZvezdice1 = 1;
    private float sizeZvezdice2 = 1;
    private float sizeZvezdice3 = 1;

    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;







    /// <summary>
    /// A pool of 300 score stars; each array from here to zvezdicaScore shares the same index.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];

    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];

    private float[] alphaZvezdiceIzScore = new float[300];
    private float[] timeOfAnimationZvezdicaIzScore = new float[300];

    private bool[] animacijaUTokuScoreLevelCompleted = new bool[300];



    private GameObject[] zvezdicaScore = new GameObject[300];




    /// <summary>
    /// A pool of 1000 time stars, laid out the same way as the 300-slot score pool above.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];

    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];

    private float[] alphaZvezdiceIzTime = new float[1000];
    private float[] timeOfAnimationZvezdicaIzTime = new float[1000];

    private bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];



    private GameObject[] zvezdicaTime = new GameObject[1000];


















    private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];




    private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];







    private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];

    private GameObject[] prikazZvezdicaPoen = new GameObject[UKUPAN_BROJ_PREDMETA * 50];
    private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA * 50];



    /// <summary>
    /// Sized at 10 * 2000 = 20000 slots; the two arrays below use UKUPAN_BROJ_PREDMETA * 2000
    /// instead.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[10 * 2000];

    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[UKUPAN_BROJ_PREDMETA * 2000];

    private float[] vremeCekanjaZaPrikazPoena = new float[UKUPAN_BROJ_PREDMETA * 2000];



    /// <summary>
    /// Sets the level number, then overrides the timed-mode time and the two- and three-star
    /// thresholds for three known levels.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
        brojLevela = brLevela;




        // Three separate ifs on distinct values, so at most one runs; level 61, for example, gives
        // 480 seconds, 7800 and 9600. Any other number leaves the fields as they were, including
        // values left by an earlier call on the same object.
        if (brojLevela == 23) {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;

            BROJ_POENA_DVE_ZVEZDICE = 10050; // 10050
            BROJ_POENA_TRI_ZVEZDICE = 12300; // 12300
        }
        if (brojLevela == 61) {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;

            BROJ_POENA_DVE_ZVEZDICE = 7800;
            BROJ_POENA_TRI_ZVEZDICE = 9600;
        }
        if (brojLevela == 113) {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;

            BROJ_POENA_DVE_ZVEZDICE = 5550;
            BROJ_POENA_TRI_ZVEZDICE = 6450;
        }
    }

    /// <summary>
    /// Resets hint, animation, point, butterfly and port-star state first, then calls
    /// GamePlayUcitaj, and finally points kameraZaSkrivenuPozadinu at the port.
    /// </summary>
    public void InitLevel() {
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();

        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
        GamePlayUcitaj();


        // Ovo je za skrivenu pozadinu

        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0 ;

        // An orthographic size of 384 is the half-height, so the camera covers 768 units
        // vertically.
        kameraZaSkrivenuPozadinu.orthographicSize = 384; // pozicija kamere
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 , -10); // visine 384

        // Turns the port's centred X coordinate into a 0 to 1 viewport fraction; for example, with
        // SIRINA_EKRANA 1024 and a port X of -256, (-256 + 512) / 1024 = 0.25. The rect is set
        // with zero width and height, so the camera starts with no screen area.
        float xPos_kameraZaSkrivenuPozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float yPos_kameraZaSkrivenuPozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576) / VISINA_EKRANA;

        // kad se koristi kamera.rect, uvek koristiti colorRect.sizeDelta = new Vector2 (1024, 576) za pozadinu, ili neko drugo za sve ostale 
        kameraZaSkrivenuPozadinu.rect = new Rect(xPos_kameraZaSkrivenuPozadinu, yPos_kameraZaSkrivenuPozadinu, 0, 0); // rect

        Matrix4x4 matrix_kamera_za_skrivenu_pozadinu = kameraZaSkrivenuPozadinu.projectionMatrix;
        // In an orthographic projection m00 is 1 divided by the half-width, so 1/512 makes the
        // view 1024 units wide whatever the aspect ratio. Once projectionMatrix is assigned, Unity
        // keeps this matrix instead of rebuilding it from orthographicSize.
        matrix_kamera_za_skrivenu_pozadinu.m00 = 1.0f / 512; // ne diraj ovo, sve lepo radi...
        // da prvo podesis camera.orthographic_size na visinu pozadine, i onda ovo bude 1.0f / SIRINA_SKRIVENE_POZADINE;  da bude onoliko koliko sirina pozadine mora da bude.
        kameraZaSkrivenuPozadinu.projectionMatrix = matrix_kamera_za_skrivenu_pozadinu;
    }

    /// <summary>
    /// Repeats the size, position and zero-size rect from InitLevel but leaves the projection
    /// matrix alone, then clears skrivenaPozadinaAktivna and recentres and unzooms
    /// skrivenaPozadina.
    /// </summary>
    public void UgasiSkrivenuKameru() {
        kameraZaSkrivenuPozadinu.orthographicSize = 384; // pozicija kamere
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10); // visine 384

        float xPos_kameraZaSkrivenuPozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float yPos_kameraZaSkrivenuPozadinu = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576) / VISINA_EKRANA;

        // kad se koristi kamera.rect, uvek koristiti colorRect.sizeDelta = new Vector2 (1024, 576) za pozadinu, ili neko drugo za sve ostale 
        kameraZaSkrivenuPozadinu.rect = new Rect(xPos_kameraZaSkrivenuPozadinu, yPos_kameraZaSkrivenuPozadinu, 0, 0); // rect
        skrivenaPozadinaAktivna = false;

        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;

        // Position and scale are rebuilt from these reset fields, so the centre and zoom must be
        // cleared before the two transform lines.
        vrednostZumiranjaSkrivenaLokacija = 1; // bice 1. od pocetka mora da bude 1, da bi se lepo resetovalo sve vreme i kako treba.
        // The X offset POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU puts the background at the same X as
        // the camera, so a centre of 0 lines them up.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0.0f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
    }

    // hint related functions

    public void InicijalizujPromenljiveZaHint() {
        // -100 is below any valid index and marks that no hint target is chosen; the butterfly
        // reset uses the same value for redniBrojZanimacijeLeptir.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        // The fill timer starts full, at UKUPNO_VREME_PUNJENJA_HINT.
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int i = 0; i < 8; ++i) {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        for (int i = 0; i < 8; ++i) {

            // Alpha falls by 0.08 per star: 1.0 for star 0, 0.92 for star 1, down to 0.44 for star
            // 7.
            float poMalaVrednost = i * 0.08f;

            // All eight hint stars start at the same point, (-927, -512).
            trenutnaPozicijaXZvezdiceZaHint[i] = -927;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;
            alphaZvezdiceZaHint[i] = 1.0f - poMalaVrednost;
        }


        // Sizes shrink along the trail from 0.9, and the last three stay at 0.3.
        sizeZvezdiceZaHint[0] = 0.9F;
        sizeZvezdiceZaHint[1] = 0.7f;
        sizeZvezdiceZaHint[2] = 0.5f;
        sizeZvezdiceZaHint[3] = 0.4f;
        sizeZvezdiceZaHint[4] = 0.35f;
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;

        for (int i = 0; i < 8; ++i) {
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }

        timeOfAnimationHintTotal = 0;

        // Shows slikaZaHint again at every reset.
        slikaZaHint.SetActive(true);
    }

    /// <summary>
    /// Clears both phase flags and both timers for every index up to UKUPAN_BROJ_PREDMETA.
    /// </summary>
    public void InicijalizujPromenljiveZaAnimaciju() {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
            timeOfAnimation1[i] = 0;
            timeOfAnimation2[i] = 0;
        }
    }

    /// <summary>
    /// Clears the global point and score animation flags and timers, then the per-index point flags
    /// and timers and the per-star point timers.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene() {
        animiranjeScore = false;

        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
            animacijaUTokuPoeni[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
            timeOfAnimationPoeni[i] = 0;
            timeOfAnimationScore = 0;
        }

        // The star timer loop runs over the whole 50-per-index pool, not just UKUPAN_BROJ_PREDMETA
        // slots.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; ++i) {
            timeOfAnimationZvezdicaPoen[i] = 0;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        }


    }


    /// <summary>
    /// Stops the butterfly, clears its timers, picks a new random delay and puts it back at its
    /// start position with normal scale.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir() {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0;


        protekloVremeNakonPromeneSmeraLeptira = 0;

        // The integer form of Random.Range excludes its upper bound and returns 0 to 99, so the
        // delay lies between 20.00 and 21.98 seconds; a roll of 50 gives 21.0.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * UnityEngine.Random.Range(0, 100);



        zanimacijaUTokuLeptir = false;
        redniBrojZanimacijeLeptir = -100;
        // The butterfly restarts from X = 1300, Y = 0, and its animation timer goes back to 0.
        pocetnaPozicijaXZanimacijeLeptir = 1300;
        pocetnaPozicijaYZanimacijeLeptir = 0;
        timeOfAnimationZanimacijeLeptir = 0;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

}
