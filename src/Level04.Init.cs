/*
 * Holds the per-level state of this MonoBehaviour and resets it before play. Most fields are
 * parallel arrays that share one index: one slot per item (UKUPAN_BROJ_PREDMETA), or one per star
 * or text slot. PostaviBrojLevelaIPreostaloVreme sets the level number and, for three level
 * numbers, overrides the time limit and star thresholds. InitLevel resets the hint, animation,
 * points, Leptir and port-star state, then calls GamePlayUcitaj. It then places
 * kameraZaSkrivenuPozadinu with a zero-size viewport and a custom projection. UgasiSkrivenuKameru
 * collapses that viewport again and returns skrivenaPozadina to its centered, unzoomed pose.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour
{
    /// <summary>
    /// Default only; PostaviBrojLevelaIPreostaloVreme overwrites it with the level passed in.
    /// </summary>
    public int brojLevela = 5;

    /// <summary>
    /// UKUPAN_BROJ_PREDMETA must be a constant or static member, because instance field
    /// initializers cannot read instance members. Each item array below is indexed by the same item
    /// number.
    /// </summary>
    private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// The UVECAN pair is a second set of target coordinates per item, alongside the base pair
    /// above; the aktuelnaPozicija pair holds the position currently in use.
    /// </summary>
    private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

    private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64.0f;

    /// <summary>
    /// Thirty port stars, with every ZvezdicaSkrivenePozadine array below using the same star
    /// index; the GameObjects for these stars are in zvezdiceZaPortDoSkrivenePozadine.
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
    /// Twelve display slots for item names, matching ispisPredmeta, nizKojiPamtiIndexe,
    /// nizIndexaDaLiSeTraziDatiPredmet and timeZaIspisImenaPredmeta.
    /// </summary>
    private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
    public Text[] ispisPredmeta = new Text[12];
    public Text[] textUMeniju = new Text[10];
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];
    /// <summary>
    /// Per-item integer flags for the current player, indexed like imenaSvihPredmeta.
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

    private int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];

    private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
    private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

    /// <summary>
    /// Pool of 3000 point stars; every ZvezdicaPoen array and the two prikazZvezdicaPoen object
    /// arrays share this index.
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
    /// <summary>
    /// These two timers are kept per item, not per star, so each item paces the release of its own
    /// stars.
    /// </summary>
    private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA];
    private int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];
    private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

    private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] zvezdicaZaHint = new GameObject[8];
    private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];
    private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];

    private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];
    private GameObject[] prikazZvezdicaPoen = new GameObject[3000];
    private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000];
    /// <summary>
    /// Fixed pools of 300 and 1000 objects, matching the Score and Time star arrays declared
    /// further down.
    /// </summary>
    private GameObject[] zvezdicaScore = new GameObject[300];
    private GameObject[] zvezdicaTime = new GameObject[1000];

    private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    private float[] alphaZvezdiceZaHint = new float[8];
    private float[] sizeZvezdiceZaHint = new float[8];
    private bool[] animacija1HintUToku = new bool[8];
    private bool[] animacija2HintUToku = new bool[8];
    private bool[] animacija3HintUToku = new bool[8];
    private float[] timeOfAnimationHint1 = new float[8];
    private float[] timeOfAnimationHint2 = new float[8];
    private float[] timeOfAnimationHint3 = new float[8];
    /// <summary>
    /// Public, so an Inspector value replaces 45; InicijalizujPromenljiveZaHint copies it into
    /// trenutnoVremePunjenjaHint, so a change takes effect at the next init.
    /// </summary>
    public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;
    private float BRZINA_OKRETANJA_ZVEZDICE = 500.0f;

    private bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
    private bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
    private float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];

    private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
    private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;

    private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2;

    public float vrednostZumiranja = 1.0f;
    public float vrednostZumiranjaSkrivenaLokacija = 1.0f;

    /// <summary>
    /// Star thresholds compared against points; PostaviBrojLevelaIPreostaloVreme may override the
    /// two- and three-star values but never the one-star value.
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
    /// -1 is outside any array index, so no player is active until it is set.
    /// </summary>
    private int activePlayerIndex = -1;
    /// <summary>
    /// Default time limit, kept for every level number that PostaviBrojLevelaIPreostaloVreme does
    /// not single out.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;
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
    /// 20000 slots, each pairing a point count with a pending flag and a wait time.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    private float[] vremeCekanjaZaPrikazPoena = new float[20000];

    /// <summary>
    /// The three checks are independent and only assign. Any other level number leaves the current
    /// values, including values set by an earlier call: a call with 7 and then with 5 keeps 840,
    /// 10500 and 13200. Example: 51 gives 540, 8700 and 10050, while the one-star threshold stays
    /// 1000.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;

        if (brojLevela == 7)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 840;
            BROJ_POENA_DVE_ZVEZDICE = 10500;
            BROJ_POENA_TRI_ZVEZDICE = 13200;
        }
        if (brojLevela == 51)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
            BROJ_POENA_DVE_ZVEZDICE = 8700;
            BROJ_POENA_TRI_ZVEZDICE = 10050;
        }
        if (brojLevela == 97)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;
            BROJ_POENA_DVE_ZVEZDICE = 6000;
            BROJ_POENA_TRI_ZVEZDICE = 7125;
        }
    }
    /// <summary>
    /// The reset helpers run before GamePlayUcitaj, so that call sees cleared hint, animation and
    /// point state.
    /// </summary>
    public void InitLevel()
    {
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
        GamePlayUcitaj();

        // The tracked camera position restarts at the camera's fixed X and at zero Y.
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0.0f;

        // For an orthographic camera this is half the visible height, so 768 world units are
        // visible vertically.
        kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f); ;
        // Converts a coordinate measured from the screen center into a 0..1 viewport fraction. For
        // example, a port X of 0 gives (0 + SIRINA_EKRANA/2) / SIRINA_EKRANA = 0.5, the middle of
        // the screen.
        float XKoordinataKamere = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float YKoordinataKamere = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2.0f) / VISINA_EKRANA;

        // Zero width and height put the viewport's corner at the port point but give it no area,
        // so the camera draws nothing until the rect is changed.
        kameraZaSkrivenuPozadinu.rect = new Rect(XKoordinataKamere, YKoordinataKamere, 0, 0);

        // projectionMatrix returns a copy, so it is read, edited and assigned back. It must be
        // read after orthographicSize is set so the other entries match that size.
        Matrix4x4 p = kameraZaSkrivenuPozadinu.projectionMatrix;
        // In an orthographic matrix m00 is one over the half-width, so the half-width becomes
        // SIRINA_EKRANA/4. Example: with a width of 1024, m00 is 1/256 and 512 world units are
        // visible horizontally. Once assigned, Unity keeps this custom matrix until
        // ResetProjectionMatrix is called.
        p.m00 = 1.0f / (SIRINA_EKRANA / 4.0f);

        kameraZaSkrivenuPozadinu.projectionMatrix = p;
    }
    /// <summary>
    /// Puts the camera and its zero-size viewport back as InitLevel does, clears
    /// skrivenaPozadinaAktivna, and resets the center to 0,0 and the zoom to 1.
    /// </summary>
    public void UgasiSkrivenuKameru()
    {
        kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f); ;
        float XKoordinataKamere = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float YKoordinataKamere = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2.0f) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(XKoordinataKamere, YKoordinataKamere, 0, 0);

        skrivenaPozadinaAktivna = false;
        skrivenaPozadinaCentarXOsa = 0.0f;
        skrivenaPozadinaCentarYOsa = 0.0f;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;
        // The center is offset by the camera's X, so a zero center puts skrivenaPozadina straight
        // in front of kameraZaSkrivenuPozadinu.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0.0f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
    }
    public void InicijalizujPromenljiveZaHint()
    {
        // -100 matches no item index, so the hint points at no item.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        // The hint timer starts at its full value instead of at zero.
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }

        // The eight hint stars share one start point, and alpha falls by 0.08 per index: star 0
        // gets 1.0 and star 7 gets 0.44.
        for (int i = 0; i < 8; i++)
        {
            float pomeraj = i * 0.08f;
            trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
            alphaZvezdiceZaHint[i] = 1.0f - pomeraj;
        }
        // Sizes shrink along the index and level off at 0.3 from index 5 on.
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

        slikaZaHint.SetActive(true);
    }

    /// <summary>
    /// Clears both animation flags and both timers for every item.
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
            timeOfAnimation1[i] = 0.0f;
            timeOfAnimation2[i] = 0.0f;
        }
    }

    /// <summary>
    /// Clears the three global point-animation flags, the per-item point flags and timers, and the
    /// 3000 star timers.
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
            timeOfAnimationPoeni[i] = 0.0f;
            timeOfAnimationScore = 0.0f;
        }
        for (int i = 0; i < 3000; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0.0f;
        }

        // Zeroing both per-item release timers makes each item's star sequence start fresh.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
        }
    }

    /// <summary>
    /// Resets the Leptir animation to idle with a fresh random delay.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        protekloVremeNakonPromeneSmeraLeptira = 0.0f;
        // The integer Random.Range excludes its upper bound, so the result is 0..99 and the delay
        // is 20.0 to 21.98. Example: a result of 50 gives 21.0.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * UnityEngine.Random.Range(0, 100); ;
        zanimacijaUTokuLeptir = false;
        // -100 is a sentinel meaning no Leptir animation is selected.
        redniBrojZanimacijeLeptir = -100;
        // The animation starts at X = 1300 and Y = 0, with its timer and scale reset on the next
        // lines.
        pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
        pocetnaPozicijaYZanimacijeLeptir = 0.0f;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }
}
