/*
 * Holds the per-level state of a Unity MonoBehaviour as fixed-size parallel arrays for items,
 * point pop-ups, star effects, hints and the hidden-background camera, and resets that state
 * before play. PostaviBrojLevelaIPreostaloVreme picks the timed-mode length and the two- and
 * three-star point thresholds from the level number. InitLevel clears hint, item animation,
 * points, butterfly and port-star state, calls GamePlayUcitaj, then places
 * kameraZaSkrivenuPozadinu with a zero-size viewport and a custom horizontal projection scale.
 * UgasiSkrivenuKameru later returns that camera and the hidden background to an inactive, centred,
 * unzoomed state, keeping the projection matrix set in InitLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour
{
    private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64;
    public int brojLevela = 21;

    /// <summary>
    /// Arrays sized UKUPAN_BROJ_PREDMETA are parallel and indexed by item number, so one index
    /// refers to the same item in each of them.
    /// </summary>
    private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];


    /// <summary>
    /// Hidden-background port stars use fixed 30-slot parallel arrays, so any star index must stay
    /// in 0..29 or an IndexOutOfRangeException is thrown.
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

    private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
    private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
    private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// Unity serializes public fields, so an array length set in the inspector replaces the 12
    /// given here.
    /// </summary>
    public Text[] ispisPredmeta = new Text[12];
    public Text[] textUMeniju = new Text[10];
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];
    /// <summary>
    /// Like TEXT_PREDMETA_KOORDINATA_X/Y, ispisPredmeta, nizIndexaDaLiSeTraziDatiPredmet and
    /// timeZaIspisImenaPredmeta, this has 12 slots, one per listed item name rather than per item.
    /// </summary>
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
    /// Point stars draw from pools of 3000 slots, so star indices run 0..2999.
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
    /// Hint star arrays hold 8 slots, matching the fixed 8-step loops in
    /// InicijalizujPromenljiveZaHint.
    /// </summary>
    private bool[] animacija1HintUToku = new bool[8];
    private bool[] animacija2HintUToku = new bool[8];
    private bool[] animacija3HintUToku = new bool[8];
    /// <summary>
    /// Public and inspector-editable; InicijalizujPromenljiveZaHint copies it into
    /// trenutnoVremePunjenjaHint, so the hint timer starts full.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT = 45f;
    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    private float[] alphaZvezdiceZaHint = new float[8];
    private float[] sizeZvezdiceZaHint = new float[8];
    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];
    private float BRZINA_OKRETANJA_ZVEZDICE = 500;
    private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] zvezdicaZaHint = new GameObject[8];
    private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
    private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];
    private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
    private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000];

    private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// Item animation 1 lasts 0.4 and animation 2 lasts 1, in the same units as the
    /// timeOfAnimation1/2 counters that InicijalizujPromenljiveZaAnimaciju clears.
    /// </summary>
    private float UKUPNO_VREME_ANIMIRANJA_1 = .4f;
    private float UKUPNO_VREME_ANIMIRANJA_2 = 1f;
    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;

    public float vrednostZumiranja = 1f;
    public float vrednostZumiranjaSkrivenaLokacija = 1f;




    /// <summary>
    /// Star thresholds in points; PostaviBrojLevelaIPreostaloVreme overrides the two- and
    /// three-star values for levels 21, 65 and 115 and never changes the one-star value.
    /// </summary>
    private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
    private int BROJ_POENA_DVE_ZVEZDICE = 8000;
    private int BROJ_POENA_TRI_ZVEZDICE = 13000;


    private float sizeZvezdice1 = 1f;
    private float sizeZvezdice2 = 1f;
    private float sizeZvezdice3 = 1f;

    private float alphaZvezdice1 = 1f;
    private float alphaZvezdice2 = 1f;
    private float alphaZvezdice3 = 1f;
    /// <summary>
    /// Score stars use 300 slots and time stars 1000, each with its own parallel position, alpha,
    /// timer and in-progress arrays below.
    /// </summary>
    private GameObject[] zvezdicaScore = new GameObject[300];
    private GameObject[] zvezdicaTime = new GameObject[1000];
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
    /// These three 20000-slot arrays are parallel and share one index.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    private float[] vremeCekanjaZaPrikazPoena = new float[20000];

    private int activePlayerIndex = -1;
    /// <summary>
    /// Stays 900 unless PostaviBrojLevelaIPreostaloVreme is called with level 21, 65 or 115.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

    /// <summary>
    /// Three independent checks; any other level number only stores brojLevela, and the timer and
    /// thresholds keep whatever they last held, e.g. a call with 65 followed by one with 30 leaves
    /// 480, 7800 and 9600 in place.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
            brojLevela = brLevela;
            // Example: brLevela 21 sets 720 time units, 10050 points for two stars and 12300 for
            // three.
            if(brojLevela == 21)
            {
                UKUPNO_VREME_IGRANJA_TIMED_MODE = 720;
                BROJ_POENA_DVE_ZVEZDICE = 10050;
                BROJ_POENA_TRI_ZVEZDICE = 12300;
            }
            if (brojLevela == 65)
            {
                UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
                BROJ_POENA_DVE_ZVEZDICE = 7800;
                BROJ_POENA_TRI_ZVEZDICE = 9600;
            }
            if (brojLevela == 115)
            {
                UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
                BROJ_POENA_DVE_ZVEZDICE = 5550;
                BROJ_POENA_TRI_ZVEZDICE = 6450;
            }
    }


    /// <summary>
    /// The five resets run before GamePlayUcitaj, and the hidden-background camera is configured
    /// last, after all of them.
    /// </summary>
    public void InitLevel()
    {
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
        GamePlayUcitaj();
        // The tracked camera position starts at the same point the camera transform is moved to
        // below.
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0f;
        kameraZaSkrivenuPozadinu.orthographicSize = 384f;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        // Racunanje viewPorta za skrivenu pozadinu
        float viewPortZaSkrivenuPozadinuX = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float viewPortZaSkrivenuPozadinuY = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576f) / VISINA_EKRANA; // gde je 576 = VISINA_EKRANA/2
        // Width and height are 0, so after this call the camera covers no screen area.
        kameraZaSkrivenuPozadinu.rect = new Rect(viewPortZaSkrivenuPozadinuX, viewPortZaSkrivenuPozadinuY,0f,0f);
        // The matrix is read after orthographicSize and rect are set, so it reflects them before
        // m00 is replaced.
        Matrix4x4 matrixSirina = kameraZaSkrivenuPozadinu.projectionMatrix;
        // In an orthographic projection m00 is 2 divided by the visible width, so 1/512 shows 1024
        // world units across. After assignment, Unity keeps this matrix instead of rebuilding it
        // from orthographicSize and aspect.
        matrixSirina.m00 = 1f/512;
        kameraZaSkrivenuPozadinu.projectionMatrix = matrixSirina;
    }

    public void UgasiSkrivenuKameru()
    {

        // Repeats the size, position and zero-size viewport steps of InitLevel but leaves
        // projectionMatrix alone, so the custom m00 from InitLevel remains in effect.
        kameraZaSkrivenuPozadinu.orthographicSize = 384f;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        // Racunanje viewPorta za skrivenu pozadinu
        float viewPortZaSkrivenuPozadinuX = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float viewPortZaSkrivenuPozadinuY = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576f) / VISINA_EKRANA; // gde je 576 = VISINA_EKRANA/2
        kameraZaSkrivenuPozadinu.rect = new Rect(viewPortZaSkrivenuPozadinuX, viewPortZaSkrivenuPozadinuY, 0f, 0f);

        skrivenaPozadinaAktivna = false;
        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;
        vrednostZumiranjaSkrivenaLokacija = 1f;
        // The camera X offset is added so that a centre of (0, 0) places the background directly
        // in front of the camera.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0f);
        // Scale follows the zoom value reset just above, so the background returns to 1:1.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
    }

    public void InicijalizujPromenljiveZaHint()
    {
        // -100 cannot be an index into the zero-based item arrays, so no item is selected after
        // the reset.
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
            // Alpha drops by 0.08 per star, from 1 for star 0 to 0.44 for star 7.
            float alphaTemp = 1 - (i * .08f);
            // Every hint star starts at the same point; later steps move them apart.
            trenutnaPozicijaXZvezdiceZaHint[i] = -927;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;
            alphaZvezdiceZaHint[i] = alphaTemp;
        }
        // The first five stars shrink from 0.9 to 0.35.
        sizeZvezdiceZaHint[0] = 0.9f;
        sizeZvezdiceZaHint[1] = 0.7f;
        sizeZvezdiceZaHint[2] = .5f;
        sizeZvezdiceZaHint[3] = 0.4f;
        sizeZvezdiceZaHint[4] = 0.35f;

        // Stars 5 to 7 share the smallest size.
        sizeZvezdiceZaHint[5] = .3f;
        sizeZvezdiceZaHint[6] = .3f;
        sizeZvezdiceZaHint[7] = .3f;
        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0f;
            timeOfAnimationHint2[i] = 0f;
            timeOfAnimationHint3[i] = 0f;
        }
        timeOfAnimationHintTotal = 0f;
        // The hint image is switched on by every reset, whatever its state was before.
        slikaZaHint.SetActive(true);
    }

    public void InicijalizujPromenljiveZaAnimaciju()
    {
        // Clears flags and timers for each item so no item animation is left running from before.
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

    public void InicijalizujPromenljiveZaPoene()
    {
        // Global point-animation flags are cleared first, then the per-item and per-star timers.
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
            // Clearing this inside the loop has the same result as clearing it once, as long as
            // there is at least one item.
            timeOfAnimationScore = 0f;
        }
        // This loop resets only the 3000 point-star timers; the animacijaUTokuZvezdicaPoen flags
        // keep their current values.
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

    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0f;
        protekloVremeNakonPromeneSmeraLeptira = 0f;
        // Random.Range with int arguments excludes the maximum, so it returns 0..99 and the delay
        // falls between 20 and 21.98; e.g. a roll of 50 gives 21.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20f + .02f * UnityEngine.Random.Range(0, 100);
        zanimacijaUTokuLeptir = false;
        // -100 lies outside any butterfly animation number, so none is selected after the reset.
        redniBrojZanimacijeLeptir = -100;
        // The butterfly starts at X 1300, Y 0 with its normal scale.
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        timeOfAnimationZanimacijeLeptir = 0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }
}
