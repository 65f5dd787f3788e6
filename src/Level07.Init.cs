/*
 * Holds Level07's state as parallel arrays for item search, hint stars, point and star-score
 * animations, and the hidden-background view, each array indexed by an item, star or point slot.
 * PostaviBrojLevelaIPreostaloVreme sets the time limit and star thresholds for a level number.
 * InitLevel then resets hint, item-animation, point, butterfly and hidden-background-star state,
 * runs GamePlayUcitaj, and collapses the hidden-background camera to a zero-size viewport with a
 * custom projection. UgasiSkrivenuKameru returns that camera and the hidden background to the same
 * collapsed, unzoomed state.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour {
  /// <summary>
  /// Every array sized by UKUPAN_BROJ_PREDMETA is indexed by item number, so index i in each of
  /// them refers to the same item.
  /// </summary>
  private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];  // Početna pozicija sličice svih predmeta u liste za prikaz, da x koordinata
  private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];  // Početna pozicija sličice svih predmeta u liste za prikaz, da y koordinata

  private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];  //uvecana sličica predmeta na kop. x
  private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];  //uvecana sličica predmeta na kop. y

  private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA]; // trenutna x koordinata predmeta tokom animacije uvećanja
  private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA]; // trenutna y koordinata predmeta tokom animacije uvećanja

  /// <summary>
  /// Public, so a value set in the Inspector replaces the default of 13;
  /// PostaviBrojLevelaIPreostaloVreme overwrites it at runtime.
  /// </summary>
  public int brojLevela = 13;

  private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64;

  public UnityEngine.UI.Text[] ispisPredmeta = new Text[12];

  public UnityEngine.UI.Text[] textUMeniju = new Text[10];
  public UnityEngine.UI.Text[] textUMenijuSkrivenaLokacija = new Text[10];

  /// <summary>
  /// Starts at -1, which no array index can take.
  /// </summary>
  int activePlayerIndex = -1;
  /// <summary>
  /// Default time limit, kept for any level other than 13, 57 or 83, which get 780, 540 and 360
  /// from PostaviBrojLevelaIPreostaloVreme.
  /// </summary>
  int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900; // 900 po levelu

  /// <summary>
  /// InicijalizujPromenljiveZaHint copies this into trenutnoVremePunjenjaHint on every reset, so a
  /// new value takes effect at the next reset.
  /// </summary>
  public float UKUPNO_VREME_PUNJENJA_HINT = 45.0f;

	/// <summary>
	/// The hint-star arrays share one index over eight stars; InicijalizujPromenljiveZaHint makes
	/// slot 0 the largest and most opaque and each later slot smaller or fainter.
	/// </summary>
	private float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
	private float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
  private float[] alphaZvezdiceZaHint = new float[8];
  float[] sizeZvezdiceZaHint = new float[8];
  float[] timeOfAnimationHint1 = new float[8];
  float[] timeOfAnimationHint2 = new float[8];
  float[] timeOfAnimationHint3 = new float[8];
  float BRZINA_OKRETANJA_ZVEZDICE = 500f;

	private GameObject[] zvezdicaZaHint = new GameObject[8];

  //animacija poena
  private float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
  private float[] scaleZvezdiceSkrivenePozadine         = new float[30];
  private float[] alphaZvezdiceSkrivenePozadine         = new float[30];
  private float[] pomerajXZvezdiceSkrivenePozadine      = new float[30];
  private float[] pomerajYZvezdiceSkrivenePozadine      = new float[30];
  private float[] trenutnaPozicijaXZvezdiceSkrivenePozadine  = new float[30];
  private float[] trenutnaPozicijaYZvezdiceSkrivenePozadine  = new float[30];
  private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30]; 
  private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
  private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X  = new float[30]; 
  private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y  = new float[30];
  bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];
  private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];

  private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
  private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];

  bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];

  bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

  int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];  //trazi da li se dati predmet trazi za levela prvog igraca
  int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA]; //trazi dali je dati predmet nadjen do sad za prvog igraca

  int[] nizKojiPamtiIndexe = new int[12];  // niz koji u sebi pamti indexe za koje sam preve koordinate predmeta, a da nisu pritisnute, jer ce se uvek za njih ispisivati samo predmet...

  int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];  // sluzi kao pomocni, tj da se vidi da li je index postavljen, koji se vec ne skida, i hvata se onaj koji vec nije nekada...bitno je ovo zbog punjenja texta za ispis predmeta

	//predmeti koji se traze u skrivenoj pozadini

  private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];

  string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];  //imena svih predmeta u nizu imenaSvihPredmeta

  bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA];
  bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA];
  
  float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA];
  float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA];
  
  /// <summary>
  /// Paired with timeOfAnimation1 and timeOfAnimation2 and the animacija1UToku and animacija2UToku
  /// flags, which InicijalizujPromenljiveZaAnimaciju clears for every item.
  /// </summary>
  float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;
  float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;

  float PROCENAT_UVECANJA_ANIMACIJA_1 = 2.0f;

  float[] sirinaIspisaPredmetaUPixelima = new float[60];
  float[] scaleIspisaPredmeta           = new float[60];
  
  public float vrednostZumiranja = 1.0f;
  /// <summary>
  /// UgasiSkrivenuKameru resets this to 1 and applies it as the hidden background's x and y scale.
  /// </summary>
  public float vrednostZumiranjaSkrivenaLokacija = 1.0f;

  int[] gdeSeNalaziPredmet         = new int[UKUPAN_BROJ_PREDMETA];

  float[] timeZaIspisImenaPredmeta = new float[12];

  float[] timeOfAnimationPoeni       = new float[UKUPAN_BROJ_PREDMETA];

  float[] timeOfAnimationZvezdicaPoen       = new float[3000];

  float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice       = new float[60];
  float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice       = new float[60];  

  int[] indexRednogBrojaZvezdice         = new int[60];

  int[] brojPoenaPredmeta                = new int[60]; 

  int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
  bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
  float[] vremeCekanjaZaPrikazPoena = new float[20000];

  float[] vremeAnimiranjaPoena           = new float[60];

  //ispis poena tokom animacije
  private GameObject[] prikazPoena = new GameObject[60];
  private GameObject[] prikazPoenaSkrivenaLokacija   = new GameObject[60];

  private float[] POEN_KOORDINATA_X = new float[60];  //na gore je uvecan deo
  private float[] POEN_KOORDINATA_Y = new float[60];
  private float[] POEN_UVECAN_KOORDINATA_X = new float[60];
  private float[] POEN_UVECAN_KOORDINATA_Y = new float[60];
  private float[] aktuelnaPozicijaXPoen = new float[60];    //x pozicija poena tokom animacije skupljanja poena
  private float[] aktuelnaPozicijaYPoen = new float[60];    //y pozicija poena tokom animacije skupljanja poena

// prikaz zvezdica iz poena

  private GameObject[] prikazZvezdicaPoen = new GameObject[3000];

  private GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[3000];

  private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];  //na gore je uvecan deo
  private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
  private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
  private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
  private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];    //x pozicija zvezdice iz poena tokom animacije skupljanja zvezdice iz poena
  private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];    //y pozicija zvezdice iz poena tokom animacije skupljanja zvezdice iz poena

  private float[] ZVEZDICA_POEN_ALPHA              = new float[3000];               //alpha nivo zvezdice 
  
  private float[] scaleZvezdicaPoen = new float[3000];

  /// <summary>
  /// Point thresholds for one, two and three stars; the two- and three-star values change per level
  /// in PostaviBrojLevelaIPreostaloVreme, while 1000 for one star is not changed in this class
  /// part.
  /// </summary>
  private int BROJ_POENA_JEDNA_ZVEZDICA    = 1000;
  int BROJ_POENA_DVE_ZVEZDICE              = 8000;
  int BROJ_POENA_TRI_ZVEZDICE              = 13000;
  float sizeZvezdice1 = 1.0f;
  float sizeZvezdice2 = 1.0f;
  float sizeZvezdice3 = 1.0f;
  float alphaZvezdice1                     = 1.0f;
  float alphaZvezdice2                     = 1.0f;
  float alphaZvezdice3                     = 1.0f;

	//score animacija - zvezdice
  private GameObject[] zvezdicaScore                                = new GameObject[300];
  private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX         = new float[300];   
  private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY         = new float[300];
  private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX        = new float[300];
  private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY        = new float[300];
  private float[] alphaZvezdiceIzScore                              = new float[300];
  private float[] timeOfAnimationZvezdicaIzScore                    = new float[300];  
  private bool[] animacijaUTokuScoreLevelCompleted                  = new bool[300];

	//time animacija - zvezdice
  private GameObject[] zvezdicaTime                                 = new GameObject[1000];
  private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX          = new float[1000];
  private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY          = new float[1000];
  private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX         = new float[1000];
  private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY         = new float[1000];
  private float[] alphaZvezdiceIzTime                               = new float[1000];
  private float[] timeOfAnimationZvezdicaIzTime                     = new float[1000];  
  private bool[] animacijaUTokuTimeLevelCompleted                   = new bool[1000];

  private GameObject[] zvezdicaZaHintSkriveneLokacije               = new GameObject[8]; 

	//niz koji krug za varanje
  private GameObject[] krugZaVaranje                        = new GameObject[UKUPAN_BROJ_PREDMETA];

  //animacija predmeta
  bool[] animacija1HintUToku = new bool[8];
  bool[] animacija2HintUToku = new bool[8];
  bool[] animacija3HintUToku = new bool[8];

  /// <summary>
  /// Stores the level number and, only for levels 13, 57 and 83, replaces the time limit and the
  /// two- and three-star thresholds; any other number leaves whatever values these fields already
  /// hold. For example, level 57 gives a 540 time limit, 8700 for two stars and 10050 for three.
  /// </summary>
  public void PostaviBrojLevelaIPreostaloVreme(int brLevela) {
    brojLevela = brLevela;
    if (brojLevela == 13) {
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 780;
      BROJ_POENA_DVE_ZVEZDICE = 9600;
      BROJ_POENA_TRI_ZVEZDICE = 12300;
    }
    // The checks are independent ifs, but since the numbers differ at most one of them matches.
    if (brojLevela == 57) {
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
      BROJ_POENA_DVE_ZVEZDICE = 8700;
      BROJ_POENA_TRI_ZVEZDICE = 10050;
    }
    if (brojLevela == 83) {
      UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
      BROJ_POENA_DVE_ZVEZDICE = 6900;
      BROJ_POENA_TRI_ZVEZDICE = 8025;
    }
  }

  /// <summary>
  /// Resets per-level animation state before GamePlayUcitaj runs, then positions the
  /// hidden-background camera; calling PostaviBrojLevelaIPreostaloVreme first means these resets
  /// see that level's settings.
  /// </summary>
  public void InitLevel() {
    InicijalizujPromenljiveZaHint();
    InicijalizujPromenljiveZaAnimaciju();
    InicijalizujPromenljiveZaPoene();
    InicijalizujPromenljiveZaZanimacijuLeptir();
    InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
    GamePlayUcitaj();

    // The camera starts centered at POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on x and 0 on y, at z
    // -10 so it sits in front of content placed at z 0.
    trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
    trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0.0f;
    kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;
    kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

    // Converts the port's x, measured from screen center, into a 0 to 1 viewport fraction: a port
    // at x 0 gives (0 + SIRINA_EKRANA/2) / SIRINA_EKRANA = 0.5.
    float rectX = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
    float rectY = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576.0f) / VISINA_EKRANA;
    // Width and height of 0 give the camera an empty viewport anchored at the port, so it shows
    // nothing until its rect is enlarged.
    kameraZaSkrivenuPozadinu.rect = new Rect(rectX, rectY, 0.0f, 0.0f);

    // Assigning projectionMatrix replaces the projection Unity builds from orthographicSize; only
    // m00, the horizontal scale term, is changed from the current matrix.
    Matrix4x4 projekcija = kameraZaSkrivenuPozadinu.projectionMatrix;
    projekcija.m00 = 0.001953125f;
    kameraZaSkrivenuPozadinu.projectionMatrix = projekcija;
  }

  /// <summary>
  /// Returns the hidden-background camera to the collapsed viewport, size and position InitLevel
  /// sets, then clears the hidden background's active flag, center offset and zoom.
  /// </summary>
  public void UgasiSkrivenuKameru() {
    kameraZaSkrivenuPozadinu.orthographicSize = 384.0f;
    kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);

    float rectX = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
    float rectY = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576.0f) / VISINA_EKRANA;
    kameraZaSkrivenuPozadinu.rect = new Rect(rectX, rectY, 0.0f, 0.0f);

    // The same reset values are then written into the hidden background's transform, so its state
    // and what is drawn agree.
    skrivenaPozadinaAktivna = false;
    skrivenaPozadinaCentarXOsa = 0.0f;
    skrivenaPozadinaCentarYOsa = 0.0f;
    vrednostZumiranjaSkrivenaLokacija = 1.0f;

    // With both center offsets at 0, the background lands at x
    // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, directly in front of the camera, at scale 1.
    skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0.0f);
    skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
  }

  /// <summary>
  /// Clears every hint-star animation flag and timer, places all eight stars at one point with
  /// graded alpha and sizes, and sets no item as the hint target by using index -100.
  /// </summary>
  public void InicijalizujPromenljiveZaHint() {
    redniBrojPredmetaNaKojiPokazujeHint = -100;
    trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;

    for (int i = 0; i < 8; i++) {
      animacija1HintUToku[i] = false;
      animacija2HintUToku[i] = false;
      animacija3HintUToku[i] = false;
    }

    // Alpha falls by 0.08 per slot: slot 0 is 1.0, slot 3 is 0.76 and slot 7 is 0.44.
    for (int i = 0; i < 8; i++) {
      float smanjenjeAlpha = i * 0.08f;
      trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
      trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
      alphaZvezdiceZaHint[i] = 1.0f - smanjenjeAlpha;
    }

    // Sizes shrink from 0.9 to 0.3 and stay at 0.3 for the last three slots, so together with the
    // falling alpha the trailing stars become smaller or fainter.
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
    // Re-enables the hint image each time the hint state is reset.
    slikaZaHint.SetActive(true);
  }

  /// <summary>
  /// Stops both found-item animation phases and zeroes their timers for every item index.
  /// </summary>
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

  /// <summary>
  /// Turns off the score, point and point-star animations and zeroes their timers so no animation
  /// carries over into the new level.
  /// </summary>
  public void InicijalizujPromenljiveZaPoene() {
    animiranjeScore = false;
    animiranjePoena = false;
    animiranjeZvezdicaPoen = false;

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      animacijaUTokuPoeni[i] = false;
    }

    // timeOfAnimationScore is a single value, so it is simply set to 0 on each pass.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      timeOfAnimationPoeni[i] = 0.0f;
      timeOfAnimationScore = 0.0f;
    }

    // Covers all 3000 point-star slots, matching the size of the point-star arrays.
    for (int i = 0; i < 3000; i++) {
      timeOfAnimationZvezdicaPoen[i] = 0.0f;
    }

    // The loop bound is UKUPAN_BROJ_PREDMETA while these two arrays hold 60 entries each.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
      timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
    }
  }

  /// <summary>
  /// Puts the butterfly idle animation back at its start: not running, no time elapsed, no
  /// animation chosen (-100), starting at x 1300, y 0, with normal scale, and draws a new delay
  /// before it appears.
  /// </summary>
  public void InicijalizujPromenljiveZaZanimacijuLeptir() {
    zanimacijaUTokuLeptir = false;
    protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
    protekloVremeNakonPromeneSmeraLeptira = 0.0f;
    // Unity's integer Random.Range excludes its upper bound, so this yields 0 to 99 and a delay
    // from 20.0 to 21.98 seconds, e.g. 37 gives 20.74.
    vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * Random.Range(0, 100);
    zanimacijaUTokuLeptir = false;
    redniBrojZanimacijeLeptir = -100;
    pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
    pocetnaPozicijaYZanimacijeLeptir = 0.0f;
    timeOfAnimationZanimacijeLeptir = 0.0f;
    scaleLeptir = SCALE_NORMAL_LEPTIR;
  }
}
