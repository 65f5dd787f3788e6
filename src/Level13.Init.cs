using UnityEngine;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour
{

    public int brojLevela = 25;
    int activePlayerIndex = -1;

    public Text[] ispisPredmeta = new Text[12]; //za svaki od 12 predmeta pise se ime predmeta ukoliko se bas taj predmet trazi

    /// <summary>
    /// Default only; PostaviBrojLevelaIPreostaloVreme overwrites it for the known level numbers.
    /// </summary>
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; // specificno za ovaj level 900 sekunda // 15 min

    // za svaki predmet pamtimo 4 vrednosti :
    // 1. PREDMET_KOORDINATA_X - koordinata X kod koje pocinje animacija
    // 2. PREDMET_KOORDINATA_Y - koordinata Y kod koje pocinje animacija
    // 3. PREDMET_UVECAN_KOORDINATA_X - koordinata X do koje se predmet uveca za 10%, pa odzumira nazad u srednje polozaj
    // 4. PREDMET_UVECAN_KOORDINATA_Y - koordinata Y do koje se predmet uveca za 10%, pa odzumira nazad u srednje polozaj
    float[] PREDMET_KOORDINATA_X = new float[60];
    float[] PREDMET_KOORDINATA_Y = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_X = new float[60];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[60];

    //cuvamo trenutno stanje predmeta, koja mu je koordinata x i y tokom animacije
    float[] aktuelnaPozicijaXPredmeta = new float[60];
    float[] aktuelnaPozicijaYPredmeta = new float[60];

    float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64f;

    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];

    float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
    float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];

    //razlika u x i y osi izmedju pozicija tokom animiranja
    float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
    float[] pomerajYZvezdiceSkrivenePozadine = new float[30];

    //koliko vremena je proslo od pocetka animacije zvezde 
    float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];

    //scale za svaku od zvezdica
    float[] scaleZvezdiceSkrivenePozadine = new float[30];

    //alpha svake zvezdice koja se prikazuje
    float[] alphaZvezdiceSkrivenePozadine = new float[30];

    bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];

    GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
    GameObject[] zvezdicaZaHint = new GameObject[8];
    GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
    GameObject[] krugZaVaranje = new GameObject[60];
    GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];

    //za svaki od 12 predmeta pise se ime predmeta ukoliko je aktivan 
    float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

    //za svaki od predmeta tj lokacije tipa predmet cuvamo da li je aktivan
    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[60];
    //za svaki od predmeta tj lokacije tipa predmet cuvamo da li je do sada pronadjen ili ne
    int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[60];
    int[] nizKojiPamtiIndexe = new int[12];
    string[] imenaSvihPredmeta = new string[60];
    float[] sirinaIspisaPredmetaUPixelima = new float[60];
    float[] scaleIspisaPredmeta = new float[60];
    int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];

    int[] gdeSeNalaziPredmet = new int[60];
    float[] timeZaIspisImenaPredmeta = new float[12];
    int[] brojPoenaPredmeta = new int[60];

    // za svaki poen smo pamtili 4 vrednosti :
    // 1. POEN_KOORDINATA_X - koordinata X kod koje pocinje animacija
    // 2. POEN_KOORDINATA_Y - koordinata Y kod koje pocinje animacija
    // 3. POEN_UVECAN_KOORDINATA_X - koordinata X do koje se predmet uveca za 10%, pa odzumira nazad u srednje polozaj
    // 4. POEN_UVECAN_KOORDINATA_Y - koordinata Y do koje se predmet uveca za 10%, pa odzumira nazad u srednje polozaj
    float[] POEN_KOORDINATA_X = new float[60];
    float[] POEN_KOORDINATA_Y = new float[60];
    float[] POEN_UVECAN_KOORDINATA_X = new float[60];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
    //cuvamo trenutno stanje poena, koja mu je koordinata x i y tokom animacije
    float[] aktuelnaPozicijaXPoen = new float[60];
    float[] aktuelnaPozicijaYPoen = new float[60];

    // za svaku zvezdicu poena smo pamtili cetiri vrednosti
    // 1. ZVEZDICA_POEN_KOORDINATA_X - koordinata X kod koje pocinje animacija
    // 2. ZVEZDICA_POEN_KOORDINATA_Y - koordinata Y kod koje pocinje animacija
    // 3. ZVEZDICA_POEN_UVECAN_KOORDINATA_X - koordinata X do koje se zvezdica uveca i odzumira nazad u srednje polozaj
    // 4. ZVEZDICA_POEN_UVECAN_KOORDINATA_Y - koordinata Y do koje se zvezdiva uveca i odzumira nazad u srednje polozaj
    float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
    float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
    // cuvamo trenutno stanje pojedine zvezdice, koja mu je koordinata x i y tokom animacije
    float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
    float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
    float[] ZVEZDICA_POEN_ALPHA = new float[3000];
    float[] scaleZvezdicaPoen = new float[3000];

    float[] timeOfAnimationPoeni = new float[60];
    float[] vremeAnimiranjaPoena = new float[60];
    float[] timeOfAnimationZvezdicaPoen = new float[3000];

    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[60];
    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[60];
    int[] indexRednogBrojaZvezdice = new int[60];


    //pamtimo da li je animacija za taj predmet u toku ili ne
    bool[] animacijaUTokuPoeni = new bool[60];
    //pamtimo da li je animacija za taj predmet u toku ili ne
    bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

    /// <summary>
    /// Sized 20000 so per-point waiting state can be indexed well past the 60 objects and 3000
    /// point stars.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    float[] vremeCekanjaZaPrikazPoena = new float[20000];

    GameObject[] prikazPoena = new GameObject[60]; // prikazujemo ime i broj poena
    GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[60]; // prikazujemo broj poena
    GameObject[] prikazZvezdicaPoen = new GameObject[3000]; // prikazujemo svaku pojedinacnu zvezdicu
    GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000]; // prikazujemo svaku pojedinacnu zvezdicu

    bool[] animacija1HintUToku = new bool[8];
    bool[] animacija2HintUToku = new bool[8];
    bool[] animacija3HintUToku = new bool[8];
    public float UKUPNO_VREME_PUNJENJA_HINT = 45f;
    float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    float[] alphaZvezdiceZaHint = new float[8];
    float[] sizeZvezdiceZaHint = new float[8];
    float[] timeOfAnimationHint1 = new float[8];
    float[] timeOfAnimationHint2 = new float[8];
    float[] timeOfAnimationHint3 = new float[8];
    float BRZINA_OKRETANJA_ZVEZDICE = 500;

    //za svaki nasumicni predmet cuvamo 2 animacije;
    //animaciju dok se mis zadrzi bas na samom predmetu
    //animaciju za 3 sekunde zadrzavanja misa sa strane predmeta 
    bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
    //tu se pamti vreme od pocetka te animacije
    float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
    float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f; // 0.4s
    float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f; // 1.0s
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;

    public float vrednostZumiranja = 1f;
    public float vrednostZumiranjaSkrivenaLokacija = 1f;

    /// <summary>
    /// Default star thresholds; PostaviBrojLevelaIPreostaloVreme replaces the two- and three-star
    /// values for levels 25, 63 and 105.
    /// </summary>
    int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    int BROJ_POENA_DVE_ZVEZDICE = 8000;
    int BROJ_POENA_TRI_ZVEZDICE = 13000;
    // KRAJ LEVELA
    
     float sizeZvezdice1 = 1f, sizeZvezdice2 = 1f, sizeZvezdice3 = 1f; //ni jedna neosvetljena na pocetku
     float alphaZvezdice1 = 1f, alphaZvezdice2 = 1f, alphaZvezdice3 = 1f; //ni jedna neosvetljena na pocetku


    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];

    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    //za svaku zvezdicu pamtimo alpha komponentu za svaki meni frejm
    float[] alphaZvezdiceIzScore = new float[300];
    //za svaku zvezdicu vreme poteklo od poczetka animacije
    float[] timeOfAnimationZvezdicaIzScore = new float[300];
    bool[] animacijaUTokuScoreLevelCompleted = new bool[300];

    GameObject[] zvezdicaScore = new GameObject[300]; //prikazujemo svaku pojedinacnu zvezdicu


    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];

    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    //za svaku zvezdicu pamtimo alpha komponentu za svaki meni frejm
    float[] alphaZvezdiceIzTime = new float[1000];
    //za svaku zvezdicu vreme poteklo od poczetka animacije
    float[] timeOfAnimationZvezdicaIzTime = new float[1000];
    bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];

    GameObject[] zvezdicaTime = new GameObject[1000]; //prikazujemo svaku pojedinacnu zvezdicu

    //za tekst i za zvezdicu svih igrica
    public Text[] textUMeniju = new Text[10];
    //za tekst i za zvezdicu svih igrica
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];

    /// <summary>
    /// Sets the timed-mode limit and two- and three-star thresholds for level variants 25, 63 and
    /// 105; any other number keeps the current values, including the 900 s field default. The
    /// one-star threshold is never changed here.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela) 
    {
        brojLevela = brLevela;

        if (brojLevela == 25)
        {
            // 720 s is 12 minutes; the three checks are independent, so only the last matching
            // number's values stay.
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 720; // 12 min
            BROJ_POENA_DVE_ZVEZDICE = 10050;
            BROJ_POENA_TRI_ZVEZDICE = 12300;
        }
        if (brojLevela == 63)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480; // 8 min
            BROJ_POENA_DVE_ZVEZDICE = 7800;
            BROJ_POENA_TRI_ZVEZDICE = 9600;
        }
        if (brojLevela == 105)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 270; // 4 min 30 sec
            BROJ_POENA_DVE_ZVEZDICE = 6000;
            BROJ_POENA_TRI_ZVEZDICE = 6900;
        }      
    }

    /// <summary>
    /// Order matters: all animation state is reset before GamePlayUcitaj, and the hidden camera is
    /// set up after it.
    /// </summary>
    public void InitLevel() 
    {

        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();

        GamePlayUcitaj();

        // The tracked camera position must match the transform set just below, otherwise the first
        // frame of panning starts from a stale offset.
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0f;

        // Half-height of 384 gives a 768-unit-tall view; this must match UgasiSkrivenuKameru so
        // reopening starts from the same framing.
        kameraZaSkrivenuPozadinu.orthographicSize = 384;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f);

        // Viewport rect is normalised to 0..1, so the port position is divided by screen size; Y
        // is offset by half the screen height because port coordinates are measured from the
        // screen centre.
        float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;

        // A zero-width, zero-height viewport keeps the camera from drawing anything until the
        // hidden background is opened; only the origin is set here.
        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0, 0); //nema render dela za ovu kameru

        // projectionMatrix is copied out, edited and assigned back, because changing m00 on the
        // returned struct alone would not reach the camera.
        Matrix4x4 currentMatrix = kameraZaSkrivenuPozadinu.projectionMatrix;
        // m00 = 2 / width maps the hidden background's width onto the full clip range -1..1, so
        // horizontal scale follows SIRINA_SKRIVENE_POZADINE while orthographicSize 384 fixes the
        // vertical half-height at 384 units.
        currentMatrix.m00 = 2f / SIRINA_SKRIVENE_POZADINE;
        kameraZaSkrivenuPozadinu.projectionMatrix = currentMatrix;
    }

    public void UgasiSkrivenuKameru() 
    {
        // Same framing and zero-size viewport as InitLevel; the two methods must be kept in step
        // when either changes.
        kameraZaSkrivenuPozadinu.orthographicSize = 384;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f); ;

        float x = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float y = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;

        kameraZaSkrivenuPozadinu.rect = new Rect(x, y, 0, 0); //nema render dela za ovu kameru

        // State is cleared after the camera is collapsed, and the background transform is rebuilt
        // from the cleared centre and zoom so position and scale agree with these fields.
        skrivenaPozadinaAktivna = false;

        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;

        vrednostZumiranjaSkrivenaLokacija = 1f;

        // The X offset by the camera's X position keeps the background centred under the hidden
        // camera rather than at the world origin.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
    }

    /// <summary>
    /// -100 marks that the hint points at no object; it is outside every valid object index.
    /// </summary>
    public void InicijalizujPromenljiveZaHint() 
    {
        redniBrojPredmetaNaKojiPokazujeHint = -100;

        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        // Alpha falls by 0.08 per star, so star 0 is fully opaque and star 7 has alpha 1 - 0.56 =
        // 0.44, giving a fading trail.
        for (int i = 0; i < 8; i++) 
        {
            float alpha = (float)i * 0.08f;

                // All eight hint stars start at the same point so they appear stacked until the
                // hint animation moves them.
                trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
                trenutnaPozicijaYZvezdiceZaHint[i] = -512f;

            alphaZvezdiceZaHint[i] = 1f - alpha;
        }

        // Each of the eight slots keeps its own starting size; they must not be assumed equal.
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
            timeOfAnimationHint1[i] = 0f;
            timeOfAnimationHint2[i] = 0f;
            timeOfAnimationHint3[i] = 0f;
        }

        timeOfAnimationHintTotal = 0f;

        // The hint image is shown again on every reset, even if it was hidden during the previous
        // play.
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
            timeOfAnimation1[i] = 0f;
            timeOfAnimation2[i] = 0f;
        }
    }

    /// <summary>
    /// The three global flags are cleared first so no score, points or point-star animation runs
    /// against the arrays being reset below.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene() 
    {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationPoeni[i] = 0f;
            timeOfAnimationScore = 0f;
        }

        // All 3000 star timers are reset, not just the first UKUPAN_BROJ_PREDMETA, because point
        // stars use their own larger index range.
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        }
    }


    /// <summary>
    /// Resets the butterfly so the first appearance is delayed again after a level restart.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir() 
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        protekloVremeNakonPromeneSmeraLeptira = 0f;
        // Random.Range with ints excludes the upper bound, so the delay is 20 to 21.98 seconds in
        // 0.02 s steps.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + 0.02f * (float)UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = false;

        // -100 means no butterfly animation is chosen yet, outside any valid animation number.
        redniBrojZanimacijeLeptir = -100;
        // 1300 starts the butterfly at an X past the right edge of the view, so it enters from off
        // screen.
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0f;

        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

}
