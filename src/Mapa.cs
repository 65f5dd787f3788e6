/*
 * Builds and runs a vertically scrolling level-select map with 120 level markers over four stacked
 * background images. It also shows score bars, star badges, a progress submenu with Continue and
 * Restart buttons, and an exit confirmation submenu. MapaInit instantiates the sprites from the
 * prefab arrays and positions them; later calls only move, tint, swap sprites on, or toggle those
 * instances. Player progress comes from a fixed-layout text save file, read by
 * UcitajIzFilePotrebnePodatke and IzracunajIPostaviBrojBodova. Whenever positions are refreshed,
 * the shared scroll offset pomerajYOsa is subtracted from every stored map Y. Fade methods advance
 * their own timers by Time.deltaTime and return true when finished, so callers reset the timer
 * first and then call them every frame.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;


public class Mapa : MonoBehaviour
{
    private RaycastHit2D[] hits;

    public GameObject slikaZaIspisScore;
    /// <summary>
    /// Text labels for the summed game and mini game scores. IzracunajIPostaviBrojBodova fills
    /// them, and every fade and dimming method tints them together with the sprites.
    /// </summary>
    public Text ispisScoreGame;
    public Text ispisScoreMiniGame;

    /// <summary>
    /// Score totals summed from the save file: even-index levels add to the game total and
    /// odd-index levels to the mini game total. They drive both the score text and the slider and
    /// badge state.
    /// </summary>
    private int ukupanBrojBodovaGame;
    private int ukupanBrojBodovaMiniGame;

    /// <summary>
    /// Folder holding the Player&lt;N&gt;.text save files. It is static, set by
    /// UcitajIzFilePotrebnePodatke from Application.persistentDataPath, and read again by
    /// IzracunajIPostaviBrojBodova, which therefore depends on that method having run.
    /// </summary>
    public static string docpath;

    public const int   VISINA_EKRANA = 1152;

    /// <summary>
    /// Number of background images, stacked vertically and spaced 2048 units apart in
    /// koordinataYMape.
    /// </summary>
    public const int   UKUPAN_BROJ_SLIKA_MAPE = 4;
    /// <summary>
    /// Number of level slots. Coordinate, sprite and star arrays are all indexed 0..119, and the
    /// score split adds even indices to the game total and odd indices to the mini game total.
    /// </summary>
    public const int   UKUPAN_BROJ_NIVOA = 120;
    /// <summary>
    /// Only even-index levels carry a number label, so there are 60 labels; label i sits on level
    /// 2*i.
    /// </summary>
    public const int   UKUPAN_BROJ_LEVELA_U_MAPI = 60;

    /// <summary>
    /// Brightness range for dimming the map behind a submenu: full 1.0 down to 0.5.
    /// </summary>
    public const float MAX_OSVETLJENJE = 1.0f;
    public const float MIN_OSVETLJENJE = 0.5f;

    /// <summary>
    /// Range for the fading alpha of the Play or exit button during a submenu fade-in, clamped at
    /// 0.
    /// </summary>
    public const float MAX_OSVETLJENJE_PODMENI = 1.0f;
    public const float MIN_OSVETLJENJE_PODMENI = 0.0f;

    public int currentPlayerIndexAktivnogIgraca;
    /// <summary>
    /// Highest level index the player has reached, decoded from save characters 20-22. Levels 0
    /// through this value get the reached sprites and respond to hover and clicks. Code that
    /// indexes arrays with it subtracts one when it reaches 120.
    /// </summary>
    public int currentPlayerMaksimalniOdigraniLevel;
    /// <summary>
    /// Last played level or mini game index, decoded from save characters 41-43; only used to
    /// choose the selected level.
    /// </summary>
    public int currentPlayerPoslednjiOdigraniLevelIliMiniGame;
    /// <summary>
    /// Last saved level, decoded from save characters 23-25. It is treated as one above a level
    /// index: a value n selects level n-1, and 0 takes a separate branch in
    /// UcitajIzFilePotrebnePodatke.
    /// </summary>
    public int currentPlayerPoslednjiSnimljeniLevel;
    /// <summary>
    /// Level index that the highlighted marker and the Mary sprite sit on, and that MapaAktiviraj
    /// scrolls to. UcitajIzFilePotrebnePodatke keeps it within 0..119.
    /// </summary>
    public int currentPlayerIzabraniLevel;
    /// <summary>
    /// Star count per level, 0 to 3, read one digit per level from the save file. The star switches
    /// match only 0..3, so any other value leaves star visibility as it was.
    /// </summary>
    public int[] currentPlayerBrojZvezdica = new int[UKUPAN_BROJ_NIVOA];

    /// <summary>
    /// Scroll speed in map units per second. It is multiplied by Time.deltaTime and truncated to
    /// int, so a 16 ms frame moves 16 units.
    /// </summary>
    public const int  BROJ_PIXELA_U_SEKUNDI                                 = 1000;                         

    private const int MAPA_UDALJENOST_OD_IVICA_EXIT = 120;

    /// <summary>
    /// Fixed screen positions of the arrows, Play, Continue and Restart. Unlike level markers,
    /// these do not move with pomerajYOsa.
    /// </summary>
    public const int POZICIJA_X_STRELICA_UP  = 940;
    public const int POZICIJA_Y_STRELICA_UP  = 500;
    public const int POZICIJA_X_STRELICA_DOWN = 940;
    public const int POZICIJA_Y_STRELICA_DOWN = -500;

    public const int POZICIJA_X_PLAY = 0;
    public const int POZICIJA_Y_PLAY = -500;

    public const int POZICIJA_X_CONTINUE = 0;
    public const int POZICIJA_Y_CONTINUE = -170;

    public const int POZICIJA_X_RESTART = 0;
    public const int POZICIJA_Y_RESTART = -300; 

    /// <summary>
    /// Offsets of the three star sprites from their level marker: left, center and right. The
    /// center star sits 8 units higher than the side stars (61 versus 53).
    /// </summary>
    public const int POMERAJ_ZVEZDICA_1_X_OSA = -40;
    public const int POMERAJ_ZVEZDICA_1_Y_OSA =  53;

    public const int POMERAJ_ZVEZDICA_2_X_OSA =  0;
    public const int POMERAJ_ZVEZDICA_2_Y_OSA = 61;

    public const int POMERAJ_ZVEZDICA_3_X_OSA =  40;
    public const int POMERAJ_ZVEZDICA_3_Y_OSA = 53;

    /// <summary>
    /// The Mary sprite is drawn 80 units above the selected marker; only the Y offset is applied by
    /// the code.
    /// </summary>
    public const int POMERAJ_MARY_X_OSA = 0;
    public const int POMERAJ_MARY_Y_OSA = 80;

    /// <summary>
    /// Number labels sit 8 units above their level marker.
    /// </summary>
    public const int POMERAJ_Y_BROJ_LEVRLA_U_MAPI = 8;

    /// <summary>
    /// Markers whose scrolled Y falls below -380 are hidden. For example, level 1 at map Y 513 with
    /// pomerajYOsa 1000 lands at -487 and is hidden.
    /// </summary>
    public const int NE_PRIKAZUJEMO_LEVEL_KADA_JE_KOORDINATA_Y_MANJA_OD_OVE_VREDNOSTI = -380;

    public const int KOORDINATA_Y_MAPA_MAX_VREDNOST = 428;
    public const int KOORDINATA_Y_MAPA_MIN_VREDNOST = 428;

    /// <summary>
    /// Vertical scroll offset subtracted from every stored map Y when positioning. The setup and
    /// scroll methods clamp it to 576..7616; 576 is the end where level 0 is visible.
    /// </summary>
    public int pomerajYOsa;
    /// <summary>
    /// Level the view was last centered on by MapaAktiviraj, with its unscrolled map coordinates
    /// below.
    /// </summary>
    public int levelUFokusu;

    public int koordinataXLevelaUFokusu;
    public int koordinataYLevelaUFokusu;

    //******** AKTIVNI NIVO I MARY ************//
    public int koordinataXAktivniNivo;
    /// <summary>
    /// Unscrolled map position of the highlighted marker. PostaviNovePozicijeElemenataMape
    /// subtracts pomerajYOsa from it when scrolling.
    /// </summary>
    public int koordinataYAktivniNivo;

    public int koordinataXMapaMary;
    /// <summary>
    /// Unscrolled map position of Mary: same X as the marker, Y 80 higher.
    /// </summary>
    public int koordinataYMapaMary;
    //*****************************************//

    public const float UKUPNO_VREME_ANIMACIJE                               = 0.25f;
    /// <summary>
    /// Angular speed in radians per second for the pulsing marker, giving a period of about 0.63 s.
    /// </summary>
    public const float UBRZANJE_PULSIRANJA = 10.0f;  
    /// <summary>
    /// Elapsed seconds for the full-map fades and for the pulse. MapaSetTimeOfAnimationToZero
    /// resets both.
    /// </summary>
    public float timeOfAnimation;
    public float timeOfPulsiranja;

    /// <summary>
    /// Elapsed seconds for the progress submenu fades; reset by
    /// MapaSetTimeOfAnimationProgresIgracaToZero.
    /// </summary>
    public float timeOfAnimationProgresaIgraca;
    //********************** VEZANO ZA POD MENI KADA SE PRITISNE EXIT U MAPI *******************************//
    private const int   POD_MENI_EXIT_POZICIJA_X_POZADINA                          = 0;
    private const int   POD_MENI_EXIT_POZICIJA_Y_POZADINA                          = 0;

    private const int   POD_MENI_EXIT_POZICIJA_X_YES                               = -256;
    private const int   POD_MENI_EXIT_POZICIJA_Y_YES                               = -110;

    private const int   POD_MENI_EXIT_POZICIJA_X_NO                                = 256;
    private const int   POD_MENI_EXIT_POZICIJA_Y_NO                                = -110;

    private const float POD_MENI_EXIT_MENI_NASLOV_KOORDINATA_X                     = 0.0f;
    private const float POD_MENI_EXIT_MENI_NASLOV_KOORDINATA_Y                     = 120.0f;

    /// <summary>
    /// Elapsed seconds for the exit submenu fades; reset by
    /// PodMeniExitPostaviTimeOfAnimationToZero.
    /// </summary>
    private float podMeniExitTimeOfAnimation;
    private const float POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE                       = 0.25f;
    //******************************************************************************************************//

    public GameObject[] mustraMapaPozadina;
    /// <summary>
    /// Prefab arrays hold alternative sprites. For exit, the arrows, Play, Continue, Restart and
    /// the exit Yes/No buttons, index 0 is the normal sprite and index 1 the hover sprite. Their
    /// sprites are copied onto the live instances.
    /// </summary>
    public GameObject[] mustraMapaExit;
    public GameObject   mustraSliderOff;
    public GameObject   mustraSliderOn;
    public GameObject   mustraMapaPodlogaZaScore;
    public GameObject   mustraPrikazPodlogeZaPoene;
    /// <summary>
    /// Badge sprites: instances start with sprite 0, and sprite 1 is swapped in when a score
    /// threshold is reached.
    /// </summary>
    public GameObject[] mustraPrikazZvezdice;
    public GameObject   mustraPrikazLupe;
    public GameObject   mustraPrikazPuzzle;
    public GameObject   mustraPrikazOkvir;
    /// <summary>
    /// Six level sprites are used. Levels beyond the reached one use 0 (even) and 3 (odd), reached
    /// levels use 1 and 4, and hovered reached levels use 2 and 5.
    /// </summary>
    public GameObject[] mustraMapaNivo;
    /// <summary>
    /// Highlighted-marker sprites: 0 for an even selected level, 1 for an odd one.
    /// </summary>
    public GameObject[] mustraMapaAktivniNivo;
    public GameObject   mustraMapaZvezdica1;
    public GameObject   mustraMapaZvezdica2;
    public GameObject   mustraMapaZvezdica3;
    public GameObject[] mustraStrelicaUp;
    public GameObject[] mustraStrelicaDown;
    public GameObject[] mustraMapaPlay;
    public GameObject   mustraMapaPozadinaProgresIgraca;
    public GameObject[] mustraMapaContinue;
    public GameObject[] mustraMapaRestart;
    public GameObject   mustraMapaMary;
    /// <summary>
    /// One prefab per number label, 60 in all, indexed like brojLevelaUMapi.
    /// </summary>
    public GameObject[] mustraBrojLevelaUMapi;
    public GameObject   mustraPodMeniExitPozadina;
    public GameObject[] mustraPodMeniExitYes;
    public GameObject[] mustraPodMeniExitNo;

    /// <summary>
    /// Live instances created by MapaUcitaj. The map methods move, tint and toggle these, never the
    /// prefabs.
    /// </summary>
    private GameObject mapaExit;
    private GameObject sliderOffGame;
    private GameObject sliderOnGame;
    private GameObject sliderOffMiniGame;
    private GameObject sliderOnMiniGame;
    private GameObject mapaPodlogaZaScore;
    private GameObject prikazPodlogeZaPoeneGame;
    private GameObject prikazPodlogeZaPoeneMiniGame;
    private GameObject prikazZvezdice1Game;
    private GameObject prikazZvezdice2Game;
    private GameObject prikazZvezdice3Game;
    private GameObject prikazZvezdice1MiniGame;
    private GameObject prikazZvezdice2MiniGame;
    private GameObject prikazZvezdice3MiniGame;
    private GameObject prikazLupe;
    private GameObject prikazPuzzle;
    private GameObject prikazOkvirGame;
    private GameObject prikazOkvirMiniGame;
    private GameObject mapaAktivniNivo;
    private GameObject strelicaUp;
    private GameObject strelicaDown;
    private GameObject mapaPlay;
    private GameObject mapaPozadinaProgresIgraca;
    private GameObject mapaContinue;
    private GameObject mapaRestart;
    private GameObject mapaMary;
    private GameObject podMeniExitPozadina;
    private GameObject podMeniExitYes;
    private GameObject podMeniExitNo;

    /// <summary>
    /// Panel shown behind both the progress submenu and the exit submenu. Each submenu's activate
    /// and deactivate method toggles it.
    /// </summary>
    public GameObject slikaZaMenijeULevelu;

    /// <summary>
    /// Number of text rows shared by the two submenus.
    /// </summary>
    private const int   UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    /// <summary>
    /// Local positions of the title and first four body rows of the progress submenu, stepping down
    /// from 310 to -20.
    /// </summary>
    private const float MAPA_MENI_NASLOV_KOORDINATA_X      = 0.0f;
    private const float MAPA_MENI_NASLOV_KOORDINATA_Y      = 310.0f;
    private const float MAPA_MENI_PRVI_RED_KOORDINATA_X    = 0.0f;
    private const float MAPA_MENI_PRVI_RED_KOORDINATA_Y    = 200.0f;
    private const float MAPA_MENI_DRUGI_RED_KOORDINATA_X   = 0.0f;
    private const float MAPA_MENI_DRUGI_RED_KOORDINATA_Y   = 140.0f;
    private const float MAPA_MENI_TRECI_RED_KOORDINATA_X   = 0.0f;
    private const float MAPA_MENI_TRECI_RED_KOORDINATA_Y   = 40.0f;
    private const float MAPA_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
    private const float MAPA_MENI_CETVRTI_RED_KOORDINATA_Y = -20.0f;

    /// <summary>
    /// Exit button position near the top-left of a screen centered on 0.
    /// </summary>
    private int mapaPozicijaXExit = -964;
    private int mapaPozicijaYExit = 516;

    /// <summary>
    /// Unscrolled background positions: X 0 and Y 1024, 3072, 5120 and 7168.
    /// </summary>
    public int[] koordinataXMape = new int[UKUPAN_BROJ_SLIKA_MAPE];
    public int[] koordinataYMape = new int[UKUPAN_BROJ_SLIKA_MAPE];

    /// <summary>
    /// Level marker positions in unscrolled map space. MapaPostaviKoordinateZaElemente fills them
    /// after converting from artwork pixel positions.
    /// </summary>
    public int[] koordinataXNivo = new int[UKUPAN_BROJ_NIVOA];
    public int[] koordinataYNivo = new int[UKUPAN_BROJ_NIVOA];

    private GameObject[] mapaPozadina    = new GameObject[UKUPAN_BROJ_SLIKA_MAPE];
    private GameObject[] mapaNivo        = new GameObject[UKUPAN_BROJ_NIVOA];
    /// <summary>
    /// Three star sprites per level; how many are active follows currentPlayerBrojZvezdica.
    /// </summary>
    private GameObject[] zvezdica1       = new GameObject[UKUPAN_BROJ_NIVOA];
    private GameObject[] zvezdica2       = new GameObject[UKUPAN_BROJ_NIVOA];
    private GameObject[] zvezdica3       = new GameObject[UKUPAN_BROJ_NIVOA];
    private GameObject[] brojLevelaUMapi = new GameObject[UKUPAN_BROJ_NIVOA];

    /// <summary>
    /// Ten Text rows reused by both submenus. Each activation rewrites their text, font size and
    /// position, so the last submenu activated determines their content.
    /// </summary>
    public Text[] textUMeniju = new Text[UKUPAN_BROJ_REDOVA_U_MENIJU];

    public Mapa()
    {

    }

    /// <summary>
    /// Runs setup in the order it needs. Coordinates must exist before MapaUcitaj instantiates
    /// sprites at them, and instances must exist before MapaAktiviraj positions and shows them.
    /// Each call instantiates a new set of objects and resets player progress fields to zero, so
    /// any save data loaded earlier is overwritten.
    /// </summary>
    public void MapaInit()
    {
        MapaPostaviKoordinateZaElemente();
        MapaUcitaj();
        MapaAktiviraj();
    }

    /// <summary>
    /// Fills the level and background coordinates, resets the scroll, reached level, selection and
    /// star counts to zero, then places the marker and Mary on the selected level.
    /// </summary>
    public void MapaPostaviKoordinateZaElemente()
    {
        // Raw marker positions measured from the top-left corner of the map artwork, with Y
        // growing downward. The loop below converts them.
        koordinataXNivo[ 0] = 127;                  koordinataYNivo[ 0] = 7658;
        koordinataXNivo[ 1] = 343;                  koordinataYNivo[ 1] = 7679;
        koordinataXNivo[ 2] = 574;                  koordinataYNivo[ 2] = 7648;
        koordinataXNivo[ 3] = 780;                  koordinataYNivo[ 3] = 7563;
        koordinataXNivo[ 4] = 991;                  koordinataYNivo[ 4] = 7502;
        koordinataXNivo[ 5] = 1199;                 koordinataYNivo[ 5] = 7419;
        koordinataXNivo[ 6] = 1295;                 koordinataYNivo[ 6] = 7252;
        koordinataXNivo[ 7] = 1307;                 koordinataYNivo[ 7] = 7074;
        koordinataXNivo[ 8] = 1118;                 koordinataYNivo[ 8] = 6991;
        koordinataXNivo[ 9] = 892;                  koordinataYNivo[ 9] = 7017;
        koordinataXNivo[10] = 649;                  koordinataYNivo[10] = 7077;
        koordinataXNivo[11] = 460;                  koordinataYNivo[11] = 6993;
        koordinataXNivo[12] = 394;                  koordinataYNivo[12] = 6823;
        koordinataXNivo[13] = 562;                  koordinataYNivo[13] = 6705;
        koordinataXNivo[14] = 701;                  koordinataYNivo[14] = 6563;
        koordinataXNivo[15] = 777;                  koordinataYNivo[15] = 6393;
        koordinataXNivo[16] = 913;                  koordinataYNivo[16] = 6485;
        koordinataXNivo[17] = 1048;                 koordinataYNivo[17] = 6575;
        koordinataXNivo[18] = 1152;                 koordinataYNivo[18] = 6429;
        koordinataXNivo[19] = 1229;                 koordinataYNivo[19] = 6257;
        koordinataXNivo[20] = 1417;                 koordinataYNivo[20] = 6291;
        koordinataXNivo[21] = 1501;                 koordinataYNivo[21] = 6125;
        koordinataXNivo[22] = 1533;                 koordinataYNivo[22] = 5940;
        koordinataXNivo[23] = 1317;                 koordinataYNivo[23] = 5829;
        koordinataXNivo[24] = 1112;                 koordinataYNivo[24] = 5743;
        koordinataXNivo[25] = 968;                  koordinataYNivo[25] = 5887;
        koordinataXNivo[26] = 747;                  koordinataYNivo[26] = 5966;
        koordinataXNivo[27] = 556;                  koordinataYNivo[27] = 5853;
        koordinataXNivo[28] = 529;                  koordinataYNivo[28] = 5657;
        koordinataXNivo[29] = 329;                  koordinataYNivo[29] = 5539;
        koordinataXNivo[30] = 297;                  koordinataYNivo[30] = 5346;
        koordinataXNivo[31] = 479;                  koordinataYNivo[31] = 5265;
        koordinataXNivo[32] = 634;                  koordinataYNivo[32] = 5373;
        koordinataXNivo[33] = 809;                  koordinataYNivo[33] = 5461;
        koordinataXNivo[34] = 981;                  koordinataYNivo[34] = 5364;
        koordinataXNivo[35] = 1028;                 koordinataYNivo[35] = 5214;
        koordinataXNivo[36] = 1236;                 koordinataYNivo[36] = 5194;
        koordinataXNivo[37] = 1300;                 koordinataYNivo[37] = 5336;
        koordinataXNivo[38] = 1399;                 koordinataYNivo[38] = 5466;
        koordinataXNivo[39] = 1525;                 koordinataYNivo[39] = 5344;
        koordinataXNivo[40] = 1585;                 koordinataYNivo[40] = 5172;
        koordinataXNivo[41] = 1587;                 koordinataYNivo[41] = 4988;
        koordinataXNivo[42] = 1456;                 koordinataYNivo[42] = 4851;
        koordinataXNivo[43] = 1218;                 koordinataYNivo[43] = 4879;
        koordinataXNivo[44] = 1122;                 koordinataYNivo[44] = 4715;
        koordinataXNivo[45] = 906;                  koordinataYNivo[45] = 4691;
        koordinataXNivo[46] = 680;                  koordinataYNivo[46] = 4693;
        koordinataXNivo[47] = 584;                  koordinataYNivo[47] = 4521;
        koordinataXNivo[48] = 366;                  koordinataYNivo[48] = 4525;
        koordinataXNivo[49] = 250;                  koordinataYNivo[49] = 4375;
        koordinataXNivo[50] = 286;                  koordinataYNivo[50] = 4229;
        koordinataXNivo[51] = 491;                  koordinataYNivo[51] = 4247;
        koordinataXNivo[52] = 706;                  koordinataYNivo[52] = 4241;
        koordinataXNivo[53] = 908;                  koordinataYNivo[53] = 4223;
        koordinataXNivo[54] = 966;                  koordinataYNivo[54] = 4371;
        koordinataXNivo[55] = 1190;                 koordinataYNivo[55] = 4425;
        koordinataXNivo[56] = 1378;                 koordinataYNivo[56] = 4329;
        koordinataXNivo[57] = 1570;                 koordinataYNivo[57] = 4273;
        koordinataXNivo[58] = 1606;                 koordinataYNivo[58] = 4101;
        koordinataXNivo[59] = 1578;                 koordinataYNivo[59] = 3937;
        koordinataXNivo[60] = 1522;                 koordinataYNivo[60] = 3775;
        koordinataXNivo[61] = 1286;                 koordinataYNivo[61] = 3779;
        koordinataXNivo[62] = 1042;                 koordinataYNivo[62] = 3737;
        koordinataXNivo[63] = 818;                  koordinataYNivo[63] = 3738;
        koordinataXNivo[64] = 682;                  koordinataYNivo[64] = 3843;
        koordinataXNivo[65] = 476;                  koordinataYNivo[65] = 3885;
        koordinataXNivo[66] = 388;                  koordinataYNivo[66] = 3749;
        koordinataXNivo[67] = 350;                  koordinataYNivo[67] = 3585;
        koordinataXNivo[68] = 374;                  koordinataYNivo[68] = 3439;
        koordinataXNivo[69] = 612;                  koordinataYNivo[69] = 3413;
        koordinataXNivo[70] = 844;                  koordinataYNivo[70] = 3439;
        koordinataXNivo[71] = 958;                  koordinataYNivo[71] = 3303;
        koordinataXNivo[72] = 1088;                 koordinataYNivo[72] = 3191;
        koordinataXNivo[73] = 1240;                 koordinataYNivo[73] = 3285;
        koordinataXNivo[74] = 1354;                 koordinataYNivo[74] = 3405;
        koordinataXNivo[75] = 1464;                 koordinataYNivo[75] = 3255;
        koordinataXNivo[76] = 1542;                 koordinataYNivo[76] = 3109;
        koordinataXNivo[77] = 1152;                 koordinataYNivo[77] = 2781;
        koordinataXNivo[78] = 928;                  koordinataYNivo[78] = 2873;
        koordinataXNivo[79] = 706;                  koordinataYNivo[79] = 2947;
        koordinataXNivo[80] = 578;                  koordinataYNivo[80] = 2817;
        koordinataXNivo[81] = 440;                  koordinataYNivo[81] = 2675;
        koordinataXNivo[82] = 344;                  koordinataYNivo[82] = 2527;
        koordinataXNivo[83] = 470;                  koordinataYNivo[83] = 2391;
        koordinataXNivo[84] = 678;                  koordinataYNivo[84] = 2393;
        koordinataXNivo[85] = 966;                  koordinataYNivo[85] = 2455;
        koordinataXNivo[86] = 1122;                 koordinataYNivo[86] = 2345;
        koordinataXNivo[87] = 1380;                 koordinataYNivo[87] = 2465;
        koordinataXNivo[88] = 1520;                 koordinataYNivo[88] = 2619;
        koordinataXNivo[89] = 1646;                 koordinataYNivo[89] = 2477;
        koordinataXNivo[90] = 1626;                 koordinataYNivo[90] = 2285;
        koordinataXNivo[91] = 1486;                 koordinataYNivo[91] = 2139;
        koordinataXNivo[92] = 1294;                 koordinataYNivo[92] = 2059;
        koordinataXNivo[93] = 1076;                 koordinataYNivo[93] = 1971;
        koordinataXNivo[94] = 842;                  koordinataYNivo[94] = 1909;
        koordinataXNivo[95] = 612;                  koordinataYNivo[95] = 1941;
        koordinataXNivo[96] = 398;                  koordinataYNivo[96] = 2015;
        koordinataXNivo[97] = 276;                  koordinataYNivo[97] = 1879;
        koordinataXNivo[98] = 312;                  koordinataYNivo[98] = 1713;
        koordinataXNivo[99] = 514;                  koordinataYNivo[99] = 1630;
        koordinataXNivo[100] = 578;                 koordinataYNivo[100] = 1465;
        koordinataXNivo[101] = 760;                 koordinataYNivo[101] = 1371;
        koordinataXNivo[102] = 848;                 koordinataYNivo[102] = 1527;
        koordinataXNivo[103] = 1016;                koordinataYNivo[103] = 1621;
        koordinataXNivo[104] = 1132;                koordinataYNivo[104] = 1487;
        koordinataXNivo[105] = 1276;                koordinataYNivo[105] = 1383;
        koordinataXNivo[106] = 1348;                koordinataYNivo[106] = 1557;
        koordinataXNivo[107] = 1466;                koordinataYNivo[107] = 1715;
        koordinataXNivo[108] = 1612;                koordinataYNivo[108] = 1573;
        koordinataXNivo[109] = 1690;                koordinataYNivo[109] = 1401;
        koordinataXNivo[110] = 1578;                koordinataYNivo[110] = 1121;
        koordinataXNivo[111] = 1350;                koordinataYNivo[111] = 1059;
        koordinataXNivo[112] = 1106;                koordinataYNivo[112] = 1021;
        koordinataXNivo[113] = 856;                 koordinataYNivo[113] = 985;
        koordinataXNivo[114] = 610;                 koordinataYNivo[114] = 951;
        koordinataXNivo[115] = 418;                 koordinataYNivo[115] = 849;
        koordinataXNivo[116] = 520;                 koordinataYNivo[116] = 679;
        koordinataXNivo[117] = 768;                 koordinataYNivo[117] = 575;
        koordinataXNivo[118] = 1034;                koordinataYNivo[118] = 561;
        koordinataXNivo[119] = 1288;                koordinataYNivo[119] = 521;

        //*** POMERAMO KOORDINATE NADJENE U PHOTOSHOPU ***//
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // Shifts X so that 1024 becomes 0, and flips Y so that it grows upward from the bottom
            // of an 8192-tall image. Level 0 moves from (127, 7658) to (-897, 534).
            koordinataXNivo[i] -= 1024;
            koordinataYNivo[i] = 8192 - koordinataYNivo[i];
        }

        // Backgrounds are centered horizontally and spaced 2048 units apart vertically, in the
        // same converted space as the levels.
        koordinataXMape[0] = 0; koordinataYMape[0] = 1024;
        koordinataXMape[1] = 0; koordinataYMape[1] = 3072;
        koordinataXMape[2] = 0; koordinataYMape[2] = 5120;
        koordinataXMape[3] = 0; koordinataYMape[3] = 7168;

        // Start state: no scroll, level 0 reached and selected. UcitajIzFilePotrebnePodatke
        // overwrites the last two if it runs after this.
        pomerajYOsa = 0;
        currentPlayerMaksimalniOdigraniLevel = 0;
        currentPlayerIzabraniLevel = 0;

        // Clears all 120 star counts so no stars show until save data is loaded.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            currentPlayerBrojZvezdica[i] = 0;
        }

        //******** AKTIVNI NIVO I MARY ************//
        koordinataXAktivniNivo = koordinataXNivo[currentPlayerIzabraniLevel];
        // Places the marker on the selected level (0 here) and Mary 80 units above it, in
        // unscrolled coordinates.
        koordinataYAktivniNivo = koordinataYNivo[currentPlayerIzabraniLevel];

        koordinataXMapaMary = koordinataXNivo[currentPlayerIzabraniLevel];
        koordinataYMapaMary = koordinataYNivo[currentPlayerIzabraniLevel] + POMERAJ_MARY_Y_OSA;
        //*****************************************//
    }

    /// <summary>
    /// Instantiates every map sprite from its prefab at an initial position; MapaAktiviraj moves
    /// most of them relative to pomerajYOsa afterwards. It needs the coordinates filled first, and
    /// prefab arrays large enough for the indices used here and later: six level sprites, two
    /// marker sprites and 60 label prefabs.
    /// </summary>
    public void MapaUcitaj()
    {
        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            // All four backgrounds start at Y 432. MapaAktiviraj moves each to koordinataYMape[i]
            // - pomerajYOsa.
            mapaPozadina[i] = Instantiate(mustraMapaPozadina[i], new Vector3((float)0, 432.0f, 0), Quaternion.identity) as GameObject;
        }

        mapaExit = Instantiate(mustraMapaExit[0], new Vector3((float)mapaPozicijaXExit, (float)mapaPozicijaYExit, 0), Quaternion.identity) as GameObject;

        // Each side has an off bar and an on bar at the same spot. The off bar stays full width,
        // and IzracunajIPostaviSlajdereIZvezdice rescales and shifts the on bar.
        sliderOffGame  = Instantiate(mustraSliderOff, new Vector3((float)(-505), (float)(-468), 0), Quaternion.identity) as GameObject;
        sliderOnGame   = Instantiate(mustraSliderOn, new Vector3((float)(-505), (float)(-468), 0), Quaternion.identity) as GameObject;

        sliderOffMiniGame = Instantiate(mustraSliderOff, new Vector3((float)(625), (float)(-468), 0), Quaternion.identity) as GameObject;
        sliderOnMiniGame = Instantiate(mustraSliderOn, new Vector3((float)(625), (float)(-468), 0), Quaternion.identity) as GameObject;

        mapaPodlogaZaScore = Instantiate(mustraMapaPodlogaZaScore, new Vector3((float)(0), (float)(-532), 0), Quaternion.identity) as GameObject;

        prikazPodlogeZaPoeneGame = Instantiate(mustraPrikazPodlogeZaPoene, new Vector3((float)(-505), (float)(-529), 0), Quaternion.identity) as GameObject;
        prikazPodlogeZaPoeneMiniGame = Instantiate(mustraPrikazPodlogeZaPoene, new Vector3((float)(625), (float)(-529), 0), Quaternion.identity) as GameObject;

        // Badge positions: three for the game total on the left and three for the mini game total
        // on the right, all at Y -415.
        float POZICIJA_X_ZVEZDICA_1_GAME = -575.2f;
        float POZICIJA_X_ZVEZDICA_2_GAME = -446.5f;
        float POZICIJA_X_ZVEZDICA_3_GAME = -358.75f;
        float POZICIJA_Y_ZVEZDICA_GAME   = -415.0f;

        float POZICIJA_X_ZVEZDICA_1_MINI_GAME = 588.26746f;
        float POZICIJA_X_ZVEZDICA_2_MINI_GAME = 678.05817f;
        float POZICIJA_X_ZVEZDICA_3_MINI_GAME = 767.8488f;
        float POZICIJA_Y_ZVEZDICA_MINI_GAME   = -415.0f;

        // All six badges start from prefab sprite 0; IzracunajIPostaviSlajdereIZvezdice swaps in
        // sprite 1 for each threshold reached.
        prikazZvezdice1Game = Instantiate(mustraPrikazZvezdice[0], new Vector3(POZICIJA_X_ZVEZDICA_1_GAME, POZICIJA_Y_ZVEZDICA_GAME, 0), Quaternion.identity) as GameObject;
        prikazZvezdice2Game = Instantiate(mustraPrikazZvezdice[0], new Vector3(POZICIJA_X_ZVEZDICA_2_GAME, POZICIJA_Y_ZVEZDICA_GAME, 0), Quaternion.identity) as GameObject;
        prikazZvezdice3Game = Instantiate(mustraPrikazZvezdice[0], new Vector3(POZICIJA_X_ZVEZDICA_3_GAME, POZICIJA_Y_ZVEZDICA_GAME, 0), Quaternion.identity) as GameObject;

        prikazZvezdice1MiniGame = Instantiate(mustraPrikazZvezdice[0], new Vector3(POZICIJA_X_ZVEZDICA_1_MINI_GAME, POZICIJA_Y_ZVEZDICA_MINI_GAME, 0), Quaternion.identity) as GameObject;
        prikazZvezdice2MiniGame = Instantiate(mustraPrikazZvezdice[0], new Vector3(POZICIJA_X_ZVEZDICA_2_MINI_GAME, POZICIJA_Y_ZVEZDICA_MINI_GAME, 0), Quaternion.identity) as GameObject;
        prikazZvezdice3MiniGame = Instantiate(mustraPrikazZvezdice[0], new Vector3(POZICIJA_X_ZVEZDICA_3_MINI_GAME, POZICIJA_Y_ZVEZDICA_MINI_GAME, 0), Quaternion.identity) as GameObject;

        prikazLupe  = Instantiate(mustraPrikazLupe, new Vector3( -750, (float)(-476), 0), Quaternion.identity) as GameObject;
        prikazPuzzle = Instantiate(mustraPrikazPuzzle, new Vector3( 380, (float)(-476), 0), Quaternion.identity) as GameObject;

        prikazOkvirGame = Instantiate(mustraPrikazOkvir, new Vector3((float)(-565), (float)(-476), 0), Quaternion.identity) as GameObject;
        prikazOkvirMiniGame = Instantiate(mustraPrikazOkvir, new Vector3((float)(565), (float)(-476), 0), Quaternion.identity) as GameObject;

        // The score texts already exist, so only their positions are set here.
        ispisScoreGame.transform.localPosition = new Vector3((float)(-840), (float)(-585), 0);
        ispisScoreMiniGame.transform.localPosition = new Vector3((float)(290), (float)(-585), 0);


        //*** INSTANTIRAMO DVE SLIKE KOJE JE PROMENJUJU ****//
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // Even levels start from prefab 0 and odd levels from prefab 3. MapaAktiviraj then
            // picks the reached or unreached sprite.
            if (i % 2 == 0)
                mapaNivo[i] = Instantiate(mustraMapaNivo[0], new Vector3((float)koordinataXNivo[i], (float)koordinataYNivo[i], 0), Quaternion.identity) as GameObject;
            else
                mapaNivo[i] = Instantiate(mustraMapaNivo[3], new Vector3((float)koordinataXNivo[i], (float)koordinataYNivo[i], 0), Quaternion.identity) as GameObject;

            // Creates three stars per level at their arc offsets above the marker; the switch in
            // MapaAktiviraj decides which are visible.
            zvezdica1[i] = Instantiate(mustraMapaZvezdica1, new Vector3((float)(koordinataXNivo[i] + POMERAJ_ZVEZDICA_1_X_OSA), (float)(koordinataYNivo[i] + 53), 0), Quaternion.identity) as GameObject;
            zvezdica2[i] = Instantiate(mustraMapaZvezdica2, new Vector3((float)(koordinataXNivo[i]), (float)(koordinataYNivo[i] + POMERAJ_ZVEZDICA_2_Y_OSA), 0), Quaternion.identity) as GameObject;
            zvezdica3[i] = Instantiate(mustraMapaZvezdica3, new Vector3((float)(koordinataXNivo[i] + POMERAJ_ZVEZDICA_3_X_OSA), (float)(koordinataYNivo[i] + 53), 0), Quaternion.identity) as GameObject;
        }

        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            // Label i marks level 2*i, so label 0 is on level 0 and label 59 on level 118.
            brojLevelaUMapi[i] = Instantiate(mustraBrojLevelaUMapi[i], new Vector3((float)koordinataXNivo[2 * i], (float)(koordinataYNivo[2 * i] + POMERAJ_Y_BROJ_LEVRLA_U_MAPI), 0), Quaternion.identity) as GameObject;
        }

        //****** AKTIVNI NIVO I MARY *********//
        mapaAktivniNivo = Instantiate(mustraMapaAktivniNivo[0], new Vector3((float)koordinataXAktivniNivo, (float)koordinataYAktivniNivo, 0), Quaternion.identity) as GameObject;
        // Mary is created at the marker position; MapaAktiviraj moves it to 80 units above.
        mapaMary        = Instantiate(mustraMapaMary, new Vector3((float)koordinataXAktivniNivo, (float)koordinataYAktivniNivo, 0), Quaternion.identity) as GameObject;
        //*******************************//

        strelicaUp   = Instantiate(mustraStrelicaUp[0], new Vector3((float)POZICIJA_X_STRELICA_UP, (float)POZICIJA_Y_STRELICA_UP, 0), Quaternion.identity) as GameObject;
        // The arrows and Play sit at fixed screen positions and never take pomerajYOsa into
        // account.
        strelicaDown = Instantiate(mustraStrelicaDown[0], new Vector3((float)POZICIJA_X_STRELICA_DOWN, (float)POZICIJA_Y_STRELICA_DOWN, 0), Quaternion.identity) as GameObject;
        mapaPlay     = Instantiate(mustraMapaPlay[0], new Vector3((float)POZICIJA_X_PLAY, (float)POZICIJA_Y_PLAY, 0), Quaternion.identity) as GameObject;

        // Progress submenu pieces are created here at the screen center and shown only by
        // MapaAktivirajProgresIgraca.
        mapaPozadinaProgresIgraca = Instantiate(mustraMapaPozadinaProgresIgraca, new Vector3((float)0, (float)0, 0), Quaternion.identity) as GameObject;
        mapaContinue              = Instantiate(mustraMapaContinue[0], new Vector3((float)POZICIJA_X_CONTINUE, (float)POZICIJA_Y_CONTINUE, 0), Quaternion.identity) as GameObject; 
        mapaRestart               = Instantiate(mustraMapaRestart[0], new Vector3((float)POZICIJA_X_RESTART, (float)POZICIJA_Y_RESTART, 0), Quaternion.identity) as GameObject;      


        //*********************** PODMENI EXIT *********************************************//
        podMeniExitPozadina = Instantiate(mustraPodMeniExitPozadina, new Vector3((float)POD_MENI_EXIT_POZICIJA_X_POZADINA, (float)POD_MENI_EXIT_POZICIJA_Y_POZADINA, 0), Quaternion.identity) as GameObject;
        // Exit submenu pieces. The Yes and No buttons sit 256 units either side of center;
        // PodMeniExitAktiviraj shows them.
        podMeniExitYes = Instantiate(mustraPodMeniExitYes[0], new Vector3((float)POD_MENI_EXIT_POZICIJA_X_YES, (float)POD_MENI_EXIT_POZICIJA_Y_YES, 0), Quaternion.identity) as GameObject;
        podMeniExitNo  = Instantiate(mustraPodMeniExitNo[0], new Vector3((float)POD_MENI_EXIT_POZICIJA_X_NO, (float)POD_MENI_EXIT_POZICIJA_Y_NO, 0), Quaternion.identity) as GameObject;
        //**********************************************************************************//
    }

    /// <summary>
    /// Shows the map focused on the selected level. It derives pomerajYOsa from that level,
    /// positions and activates every element, picks level sprites and star counts from progress,
    /// and sets arrow visibility. It then hides off-screen levels and the exit submenu. The hiding
    /// steps come last because the loops before them activate everything.
    /// </summary>
    public void MapaAktiviraj()
    {
        // Used only as the upper bound of reached levels in the sprite loop. A value of 120 still
        // works because i stops at 119.
        int currentLevel = currentPlayerMaksimalniOdigraniLevel;

        levelUFokusu = currentPlayerIzabraniLevel;
        koordinataXLevelaUFokusu = koordinataXNivo[levelUFokusu];
        koordinataYLevelaUFokusu = koordinataYNivo[levelUFokusu];

        // Scrolls so the focused level appears at screen Y 200. For example, level 10 at map Y
        // 1115 gives pomerajYOsa 915, and 1115 - 915 = 200.
        pomerajYOsa = koordinataYLevelaUFokusu - 200;

        //**** NE MOGU DA SE POMERE IZNAD MAX VREDNOSTI ***//
        if (pomerajYOsa <= 576)
        {
            // Lower clamp. Level 0 at Y 534 would give 334; it is raised to 576, so level 0 shows
            // at -42 instead of 200.
            pomerajYOsa = 576;
        }
        //***** NE MOGU DA SE POMERE ISPOD MIN VREDNOSTI ***//
        if (pomerajYOsa >= 7616)
        {
            // Upper clamp. The highest level, 119 at Y 7671, gives 7471, which is under it.
            pomerajYOsa = 7616;
        }

        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].SetActive(true);
        }

        mapaExit.SetActive(true);
        sliderOffGame.SetActive(true);
        sliderOnGame.SetActive(true);
        sliderOffMiniGame.SetActive(true);
        sliderOnMiniGame.SetActive(true);
        mapaPodlogaZaScore.SetActive(true);
        prikazPodlogeZaPoeneGame.SetActive(true);
        prikazPodlogeZaPoeneMiniGame.SetActive(true);
        prikazZvezdice1Game.SetActive(true);
        prikazZvezdice2Game.SetActive(true);
        prikazZvezdice3Game.SetActive(true);
        prikazZvezdice1MiniGame.SetActive(true);
        prikazZvezdice2MiniGame.SetActive(true);
        prikazZvezdice3MiniGame.SetActive(true);
  
        prikazLupe.SetActive(true);
        prikazPuzzle.SetActive(true);
        prikazOkvirGame.SetActive(true);
        prikazOkvirMiniGame.SetActive(true);
        slikaZaIspisScore.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].transform.localPosition = new Vector3((float)koordinataXMape[i], (float)(koordinataYMape[i] - pomerajYOsa), 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].transform.localPosition = new Vector3((float)koordinataXNivo[i], (float)(koordinataYNivo[i] - pomerajYOsa), 0);

            // Levels up to the highest reached one get the reached sprites (1 even, 4 odd); later
            // ones get 0 and 3.
            if (i <= currentLevel)
            {
                if (i % 2 == 0)
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[1].GetComponent<SpriteRenderer>().sprite;
                }
                else
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[4].GetComponent<SpriteRenderer>().sprite;
                }
            }
            else
            {
                if (i % 2 == 0)
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[0].GetComponent<SpriteRenderer>().sprite;
                }
                else
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[3].GetComponent<SpriteRenderer>().sprite;
                }
            }

            mapaNivo[i].SetActive(true);
        }

        // Labels use the even level's coordinates plus the 8-unit lift, minus the scroll.
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].transform.localPosition = new Vector3((float)koordinataXNivo[2 * i], (float)(koordinataYNivo[2 * i] + POMERAJ_Y_BROJ_LEVRLA_U_MAPI) - pomerajYOsa, 0);
            brojLevelaUMapi[i].SetActive(true);
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i < UKUPAN_BROJ_NIVOA)
            {
                // Positions the stars, then the switch turns on as many as the stored count: 2
                // activates the first two and hides the third.
                zvezdica1[i].transform.localPosition = new Vector3((float)(koordinataXNivo[i] + POMERAJ_ZVEZDICA_1_X_OSA), (float)(koordinataYNivo[i] + POMERAJ_ZVEZDICA_1_Y_OSA) - pomerajYOsa, 0);
                zvezdica2[i].transform.localPosition = new Vector3((float)(koordinataXNivo[i]), (float)(koordinataYNivo[i] + POMERAJ_ZVEZDICA_2_Y_OSA) - pomerajYOsa, 0);
                zvezdica3[i].transform.localPosition = new Vector3((float)(koordinataXNivo[i] + POMERAJ_ZVEZDICA_3_X_OSA), (float)(koordinataYNivo[i] + POMERAJ_ZVEZDICA_3_Y_OSA) - pomerajYOsa, 0);

                switch (currentPlayerBrojZvezdica[i])
                {
                    case 0:
                    {
                        zvezdica1[i].SetActive(false);
                        zvezdica2[i].SetActive(false);
                        zvezdica3[i].SetActive(false);
                        break;
                    }
                    case 1:
                    {
                        zvezdica1[i].SetActive(true);
                        zvezdica2[i].SetActive(false);
                        zvezdica3[i].SetActive(false);
                        break;
                    }
                    case 2:
                    {
                        zvezdica1[i].SetActive(true);
                        zvezdica2[i].SetActive(true);
                        zvezdica3[i].SetActive(false);
                        break;
                    }
                    case 3:
                    {
                        zvezdica1[i].SetActive(true);
                        zvezdica2[i].SetActive(true);
                        zvezdica3[i].SetActive(true);
                        break;
                    }
                } 
            }
            else
            {
                zvezdica1[i].SetActive(false);
                zvezdica2[i].SetActive(false);
                zvezdica3[i].SetActive(false);
            }        
        }

        //******** AKTIVNI NIVO I MARY ************//
        koordinataXAktivniNivo = koordinataXNivo[levelUFokusu];
        // The marker and Mary follow the focused level, which is the selected one set above.
        koordinataYAktivniNivo = koordinataYNivo[levelUFokusu];

        koordinataXMapaMary = koordinataXNivo[levelUFokusu];
        koordinataYMapaMary = koordinataYNivo[levelUFokusu] + POMERAJ_MARY_Y_OSA;

        // Even selected levels use highlight sprite 0 and odd ones sprite 1, matching the
        // alternating level sprites.
        if (currentPlayerIzabraniLevel % 2 == 0)
        {
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[1].GetComponent<SpriteRenderer>().sprite;
        }
        mapaAktivniNivo.transform.localPosition = new Vector3((float)koordinataXAktivniNivo, (float)(koordinataYAktivniNivo - pomerajYOsa), 0);
        mapaMary.transform.localPosition        = new Vector3((float)koordinataXMapaMary, (float)(koordinataYMapaMary - pomerajYOsa), 0);
        mapaAktivniNivo.SetActive(true);
        mapaMary.SetActive(true);
        //*******************************//

        int tmp = currentPlayerMaksimalniOdigraniLevel;
        // A reached value of 120 would index past the array, so it is lowered to 119 before
        // reading the coordinate.
        if (tmp >= UKUPAN_BROJ_NIVOA)
            tmp--;
        // The up arrow shows only while the scroll is below the highest reached level's Y and
        // below 7616, the same bound PomeriNaGoreEkran uses.
        if ((pomerajYOsa < (koordinataYNivo[tmp])) && (pomerajYOsa < 7616))
        {
            strelicaUp.SetActive(true);
        }
        else
        {
            strelicaUp.SetActive(false);
        }

        // The down arrow shows whenever the view can still move toward the 576 end.
        if (pomerajYOsa > 576)
        {
            strelicaDown.SetActive(true);
        }
        else
        {
            strelicaDown.SetActive(false);
        }

        mapaPlay.SetActive(true);

        // Must run after the activation loops above, because it only deactivates.
        DeaktivirajNivoeKojiSuVanOpsega(pomerajYOsa);

        //*********************** PODMENI EXIT *********************************************//
        PodMeniExitDeaktiviraj();
        //**********************************************************************************//
    }

    
    /// <summary>
    /// Reads the save file for player index (file number index + 1) from docpath and sums the
    /// per-level scores. It writes both totals as text, using
    /// GameManager.stringZaLokalizacijuHiljada as the thousands separator. A missing file makes
    /// File.ReadAllText throw, and a file shorter than 2197 characters makes the indexing throw.
    /// </summary>
    public void IzracunajIPostaviBrojBodova(int index)
    {
        string data = File.ReadAllText(docpath + "/" + "Player" + System.Convert.ToString(index + 1) + ".text");

        int tmpUkupanBrojBodova;
        ukupanBrojBodovaGame = 0;
        ukupanBrojBodovaMiniGame = 0;

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // Each level's score is seven ASCII digits starting at 1000 + 10*i; subtracting 48,
            // the code of '0', gives each digit's value. Level 2 reads characters 1020-1026, and
            // '0012500' becomes 12500.
            tmpUkupanBrojBodova = (data[1000 + 10 * i] - 48) * 1000000 + (data[1000 + 10 * i + 1] - 48) * 100000 + (data[1000 + 10 * i + 2] - 48) * 10000 + (data[1000 + 10 * i + 3] - 48) * 1000 + (data[1000 + 10 * i + 4] - 48) * 100 + (data[1000 + 10 * i + 5] - 48) * 10 + (data[1000 + 10 * i + 6] - 48);
            // Even indices count toward the game total, odd ones toward the mini game total.
            if (i % 2 == 0)
            {
                ukupanBrojBodovaGame += tmpUkupanBrojBodova;
            }
            else
            {
                ukupanBrojBodovaMiniGame += tmpUkupanBrojBodova;
            }
        }


        // Splits the total into seven decimal digits, most significant first, by repeated division
        // and remainder; 1234567 gives 1, 2, 3, 4, 5, 6, 7.
        int broj = ukupanBrojBodovaGame;
        int prvaCifra = broj / 1000000;
        broj %= 1000000;

        int drugaCifra = broj / 100000;
        broj %= 100000;

        int trecaCifra = broj / 10000;
        broj %= 10000;

        int cetvrtaCifra = broj / 1000;
        broj %= 1000;

        int petaCifra = broj / 100;
        broj %= 100;

        int sestaCifra = broj / 10;
        broj %= 10;

        int sedmaCifra = broj;

        // Picks the format from the highest nonzero digit and puts the separator before the last
        // three and the last six digits. 1234567 prints 1<sep>234<sep>567, 45067 prints
        // 45<sep>067, and any total under 1000 prints exactly three digits, so 7 shows as 007.
        if (prvaCifra > 0)
        {
            ispisScoreGame.text = System.Convert.ToString(prvaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(drugaCifra) + System.Convert.ToString(trecaCifra) + System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else if (drugaCifra > 0)
        {
            ispisScoreGame.text = System.Convert.ToString(drugaCifra) + System.Convert.ToString(trecaCifra) + System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else if (trecaCifra > 0)
        {
            ispisScoreGame.text = System.Convert.ToString(trecaCifra) + System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else if (cetvrtaCifra > 0)
        {
            ispisScoreGame.text = System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else
        {
            ispisScoreGame.text = System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
       
        //************ MINI GAME POENI *****************//
        broj = ukupanBrojBodovaMiniGame;

         // Same digit split and formatting, applied to the mini game total and its own Text.
         prvaCifra = broj / 1000000;
        broj %= 1000000;

         drugaCifra = broj / 100000;
        broj %= 100000;

         trecaCifra = broj / 10000;
        broj %= 10000;

         cetvrtaCifra = broj / 1000;
        broj %= 1000;

         petaCifra = broj / 100;
        broj %= 100;

         sestaCifra = broj / 10;
        broj %= 10;

         sedmaCifra = broj;

        if (prvaCifra > 0)
        {
            ispisScoreMiniGame.text = System.Convert.ToString(prvaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(drugaCifra) + System.Convert.ToString(trecaCifra) + System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else if (drugaCifra > 0)
        {
            ispisScoreMiniGame.text = System.Convert.ToString(drugaCifra) + System.Convert.ToString(trecaCifra) + System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else if (trecaCifra > 0)
        {
            ispisScoreMiniGame.text = System.Convert.ToString(trecaCifra) + System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else if (cetvrtaCifra > 0)
        {
            ispisScoreMiniGame.text = System.Convert.ToString(cetvrtaCifra) + GameManager.stringZaLokalizacijuHiljada + System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
        else
        {
            ispisScoreMiniGame.text = System.Convert.ToString(petaCifra) + System.Convert.ToString(sestaCifra) + System.Convert.ToString(sedmaCifra);
        }
      
    }

    /// <summary>
    /// Game score thresholds for the three badges; 600000 or more fills the slider completely.
    /// </summary>
    private const int GAME_UKUPAN_BROJ_POENA_JEDNA_ZVEZDICA = 180000;
    private const int GAME_UKUPAN_BROJ_POENA_DVE_ZVEZDICE = 400000;
    private const int GAME_UKUPAN_BROJ_POENA_TRI_ZVEZDICE = 550000;
    private const int GAME_PUN_SLIDER = 600000;

    /// <summary>
    /// Mini game thresholds for the three badges; 430000 or more fills its slider.
    /// </summary>
    private const int MINI_GAME_UKUPAN_BROJ_POENA_JEDNA_ZVEZDICA = 170000;
    private const int MINI_GAME_UKUPAN_BROJ_POENA_DVE_ZVEZDICE = 280000;
    private const int MINI_GAME_UKUPAN_BROJ_POENA_TRI_ZVEZDICE = 390000;
    private const int MINI_GAME_PUN_SLIDER = 430000;

    /// <summary>
    /// Slider width, used to keep the on bar's left end fixed while it is scaled.
    /// </summary>
    private const float SIRINA_SLIDERA = 351.0f;

    /// <summary>
    /// Uses the totals stored by IzracunajIPostaviBrojBodova, so that method runs first. It scales
    /// each on bar horizontally by score divided by the full-slider value, shifts it to keep its
    /// left end in place, then swaps earned badges to sprite 1.
    /// </summary>
    public void IzracunajIPostaviSlajdereIZvezdice()
    {
        // Fill fraction, capped at 1 so scores above 600000 do not overdraw; 150000 gives 0.25.
        float ratio = (1.0f *  ukupanBrojBodovaGame) / GAME_PUN_SLIDER;
        if (ratio > 1)
        {
            ratio = 1;
        }
        // Moves the center left by half the missing width. With 300000, ratio is 0.5 and pozX =
        // -505 - 175.5*0.5 = -592.75, so a centered 351-wide bar scaled to 0.5 still starts at
        // -680.5.
        float pozX = -505 - (SIRINA_SLIDERA / 2.0f) * (1.0f - ratio);

        sliderOnGame.transform.localScale = new Vector3(ratio, 1, 1);
        sliderOnGame.transform.localPosition = new Vector3(pozX, -468, 0);

        //**************** MINI GAME ***************//
        ratio = (1.0f * ukupanBrojBodovaMiniGame) / MINI_GAME_PUN_SLIDER;
        if (ratio > 1)
        {
            ratio = 1;
        }
        pozX = 625 - (SIRINA_SLIDERA / 2.0f) * (1.0f - ratio);

        sliderOnMiniGame.transform.localScale = new Vector3(ratio, 1, 1);
        sliderOnMiniGame.transform.localPosition = new Vector3(pozX, -468, 0);

        // Thresholds are checked independently and only ever assign sprite 1. A badge below its
        // threshold keeps whatever sprite it already has.
        if (ukupanBrojBodovaGame >= GAME_UKUPAN_BROJ_POENA_JEDNA_ZVEZDICA)
        {
            prikazZvezdice1Game.GetComponent<SpriteRenderer>().sprite = mustraPrikazZvezdice[1].GetComponent<SpriteRenderer>().sprite;
        }

        if (ukupanBrojBodovaGame >= GAME_UKUPAN_BROJ_POENA_DVE_ZVEZDICE)
        {
            prikazZvezdice2Game.GetComponent<SpriteRenderer>().sprite = mustraPrikazZvezdice[1].GetComponent<SpriteRenderer>().sprite;
        }

        if (ukupanBrojBodovaGame >= GAME_UKUPAN_BROJ_POENA_TRI_ZVEZDICE)
        {
            prikazZvezdice3Game.GetComponent<SpriteRenderer>().sprite = mustraPrikazZvezdice[1].GetComponent<SpriteRenderer>().sprite;
        }

        //********** MINI GAME *********//

        if (ukupanBrojBodovaMiniGame >= MINI_GAME_UKUPAN_BROJ_POENA_JEDNA_ZVEZDICA)
        {
            // Mini game thresholds, 170000, 280000 and 390000, checked the same way on the
            // right-hand badges.
            prikazZvezdice1MiniGame.GetComponent<SpriteRenderer>().sprite = mustraPrikazZvezdice[1].GetComponent<SpriteRenderer>().sprite;
        }

        if (ukupanBrojBodovaMiniGame >= MINI_GAME_UKUPAN_BROJ_POENA_DVE_ZVEZDICE)
        {
            prikazZvezdice2MiniGame.GetComponent<SpriteRenderer>().sprite = mustraPrikazZvezdice[1].GetComponent<SpriteRenderer>().sprite;
        }

        if (ukupanBrojBodovaMiniGame >= MINI_GAME_UKUPAN_BROJ_POENA_TRI_ZVEZDICE)
        {
            prikazZvezdice3MiniGame.GetComponent<SpriteRenderer>().sprite = mustraPrikazZvezdice[1].GetComponent<SpriteRenderer>().sprite;
        }
    }

    /// <summary>
    /// Hides level markers, their stars and number labels once they scroll below screen Y -380, and
    /// applies the same test to the highlighted marker and Mary. It only deactivates, so callers
    /// activate everything first. The comparison reads the field pomerajYOsa.
    /// </summary>
    public void DeaktivirajNivoeKojiSuVanOpsega(int pomYOsa)
    {
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            //********** AKTIVNI NIVO I LEVEL **********//
            if ((koordinataYNivo[i] - pomerajYOsa) < NE_PRIKAZUJEMO_LEVEL_KADA_JE_KOORDINATA_Y_MANJA_OD_OVE_VREDNOSTI)
            {
                mapaNivo[i].SetActive(false);
                // Only even levels own a label, at index i/2; level 6 hides label 3.
                if (i % 2 == 0)
                    brojLevelaUMapi[i / 2].SetActive(false);
                zvezdica1[i].SetActive(false);
                zvezdica2[i].SetActive(false);
                zvezdica3[i].SetActive(false);
            }
        }

        // The highlight and Mary are hidden together when the selected level is off the bottom of
        // the screen.
        if ((koordinataYAktivniNivo - pomerajYOsa) < NE_PRIKAZUJEMO_LEVEL_KADA_JE_KOORDINATA_Y_MANJA_OD_OVE_VREDNOSTI)
        {
            mapaAktivniNivo.SetActive(false);
            mapaMary.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the progress submenu (backdrop, Continue, Restart and the shared panel) and loads its
    /// texts; stringoviZaMapa needs at least 10 entries. Row 0 gets the title font size and rows
    /// 1-9 the body size. Rows 0-4 get fixed positions and rows 5-9 go to local (0, 0).
    /// </summary>
    public void MapaAktivirajProgresIgraca(string[] stringoviZaMapa, int fontSizeNaslov, int fontSizeText)
    {
        mapaPozadinaProgresIgraca.SetActive(true);
        mapaContinue.SetActive(true);
        mapaRestart.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaMapa[i];
            if (i == 0) textUMeniju[i].fontSize = fontSizeNaslov;
            else textUMeniju[i].fontSize = fontSizeText;
        }

        // The rows share z = 1.0. Y steps down 310, 200, 140, 40, -20, with a larger gap before
        // the title and before the third row.
        textUMeniju[0].transform.localPosition = new Vector3((float)(MAPA_MENI_NASLOV_KOORDINATA_X), (float)(MAPA_MENI_NASLOV_KOORDINATA_Y), 1.0f);

        textUMeniju[1].transform.localPosition = new Vector3((float)(MAPA_MENI_PRVI_RED_KOORDINATA_X), (float)(MAPA_MENI_PRVI_RED_KOORDINATA_Y), 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3((float)(MAPA_MENI_DRUGI_RED_KOORDINATA_X), (float)(MAPA_MENI_DRUGI_RED_KOORDINATA_Y), 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3((float)(MAPA_MENI_TRECI_RED_KOORDINATA_X), (float)(MAPA_MENI_TRECI_RED_KOORDINATA_Y), 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3((float)(MAPA_MENI_CETVRTI_RED_KOORDINATA_X), (float)(MAPA_MENI_CETVRTI_RED_KOORDINATA_Y), 1.0f);

        textUMeniju[5].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
    }

    /// <summary>
    /// Deactivates every map element, the score panel, and the progress submenu with the shared
    /// panel. The exit submenu objects are left for PodMeniExitDeaktiviraj.
    /// </summary>
    public void MapaDeaktiviraj()
    {
        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].SetActive(false);
        }

        mapaExit.SetActive(false);
        sliderOffGame.SetActive(false);
        sliderOnGame.SetActive(false);
        sliderOffMiniGame.SetActive(false);
        sliderOnMiniGame.SetActive(false);
        mapaPodlogaZaScore.SetActive(false);
        prikazPodlogeZaPoeneGame.SetActive(false);
        prikazPodlogeZaPoeneMiniGame.SetActive(false);
        prikazZvezdice1Game.SetActive(false);
        prikazZvezdice2Game.SetActive(false);
        prikazZvezdice3Game.SetActive(false);
        prikazZvezdice1MiniGame.SetActive(false);
        prikazZvezdice2MiniGame.SetActive(false);
        prikazZvezdice3MiniGame.SetActive(false);

        prikazLupe.SetActive(false);
        prikazPuzzle.SetActive(false);
        prikazOkvirGame.SetActive(false);
        prikazOkvirMiniGame.SetActive(false);
        slikaZaIspisScore.SetActive(false);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].SetActive(false);
            zvezdica1[i].SetActive(false);
            zvezdica2[i].SetActive(false);
            zvezdica3[i].SetActive(false);
        }

        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].SetActive(false);
        }

        mapaAktivniNivo.SetActive(false);
        mapaMary.SetActive(false);

        strelicaUp.SetActive(false);
        strelicaDown.SetActive(false);
        mapaPlay.SetActive(false);

        mapaPozadinaProgresIgraca.SetActive(false);
        mapaContinue.SetActive(false);
        mapaRestart.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every map element and both score texts to fully transparent black, the starting point
    /// MapaFadeInSveElemente raises from. Submenu pieces have their own darkening methods.
    /// </summary>
    public void MapaZatamni()
    {
        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            // Reading Renderer.material gives each renderer its own material instance, so tinting
            // one object does not affect the prefab or other instances.
            mapaPozadina[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        mapaExit.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        sliderOffGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        sliderOnGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        sliderOffMiniGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        sliderOnMiniGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        mapaPodlogaZaScore.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazPodlogeZaPoeneGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazPodlogeZaPoeneMiniGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazZvezdice1Game.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazZvezdice2Game.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazZvezdice3Game.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazZvezdice1MiniGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazZvezdice2MiniGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazZvezdice3MiniGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        prikazLupe.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazPuzzle.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazOkvirGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        prikazOkvirMiniGame.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        ispisScoreGame.color = new Color(0f, 0f, 0f, 0f);
        ispisScoreMiniGame.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }


        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        mapaMary.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        strelicaUp.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        strelicaDown.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Makes the progress submenu sprites and all ten shared text rows transparent before they fade
    /// in.
    /// </summary>
    public void MapaZatamniProgresIgraca()
    {
        mapaPozadinaProgresIgraca.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        mapaContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        mapaRestart.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Resets both the fade timer and the pulse timer. Call this before the first frame of either
    /// full-map fade.
    /// </summary>
    public void MapaSetTimeOfAnimationToZero()
    {
        timeOfAnimation = 0;
        timeOfPulsiranja = 0;
    }

    /// <summary>
    /// Resets the timer shared by MapaFadeInProgresIgraca and MapaFadeOutProgresIgraca.
    /// </summary>
    public void MapaSetTimeOfAnimationProgresIgracaToZero()
    {
        timeOfAnimationProgresaIgraca = 0;
    }

    /// <summary>
    /// Per-frame fade-in that adds Time.deltaTime to timeOfAnimation and sets every map element's
    /// RGB and alpha to t/0.25, capped at 1. At t = 0.1 s the color is (0.4, 0.4, 0.4, 0.4). It
    /// returns true once more than 0.25 s has passed.
    /// </summary>
    public bool MapaFadeInSveElemente()
    {
        bool retVal = false;
        timeOfAnimation += Time.deltaTime;
        float ratio = timeOfAnimation / UKUPNO_VREME_ANIMACIJE;
        if (ratio > 1.0f) ratio = 1.0f;

        float alpha = ratio;
        // The comparison is strict, so a frame landing exactly on 0.25 s still returns false and
        // the next call returns true.
        if (timeOfAnimation > UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }

        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        }

        mapaExit.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOffGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOnGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOffMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOnMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        mapaPodlogaZaScore.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazPodlogeZaPoeneGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazPodlogeZaPoeneMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice1Game.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice2Game.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice3Game.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice1MiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice2MiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice3MiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);

        prikazLupe.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazPuzzle.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazOkvirGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazOkvirMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);

        ispisScoreGame.color = new Color(ratio, ratio, ratio, alpha);
        ispisScoreMiniGame.color = new Color(ratio, ratio, ratio, alpha);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        }

        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        mapaMary.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        strelicaUp.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        strelicaDown.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        return retVal;
    }

    /// <summary>
    /// Mirror of the fade-in: ratio = 1 - t/0.25, floored at 0, so t = 0.1 s gives 0.6. It shares
    /// timeOfAnimation with the fade-in, so the timer is reset between the two.
    /// </summary>
    public bool MapaFadeOutSveElemente()
    {
        bool retVal = false;
        timeOfAnimation += Time.deltaTime;
        float ratio = 1.0f - timeOfAnimation / UKUPNO_VREME_ANIMACIJE;
        if (ratio < 0.0f) ratio = 0.0f;

        float alpha = ratio;
        if (timeOfAnimation > UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }

        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        }

        mapaExit.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOffGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOnGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOffMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        sliderOnMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        mapaPodlogaZaScore.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazPodlogeZaPoeneGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazPodlogeZaPoeneMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice1Game.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice2Game.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice3Game.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice1MiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice2MiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazZvezdice3MiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);

        prikazLupe.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazPuzzle.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazOkvirGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        prikazOkvirMiniGame.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);

        ispisScoreGame.color = new Color(ratio, ratio, ratio, alpha);
        ispisScoreMiniGame.color = new Color(ratio, ratio, ratio, alpha);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        }

        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        }

        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        mapaMary.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        strelicaUp.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        strelicaDown.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(ratio, ratio, ratio, alpha);
        return retVal;
    }

    /// <summary>
    /// Adds the frame time and scales the highlight by 1.1 + 0.1*sin(10t), oscillating between 1.0
    /// and 1.2 about every 0.63 s. The timer keeps growing until MapaSetTimeOfAnimationToZero
    /// resets it.
    /// </summary>
    public void PulseAktivniNivo()
    {
        timeOfPulsiranja += Time.deltaTime;
        float sine =  Mathf.Sin(UBRZANJE_PULSIRANJA * timeOfPulsiranja);
        mapaAktivniNivo.transform.localScale = new Vector3(1.1f + 0.1f * sine, 1.1f + 0.1f * sine, 1);
    }

    /// <summary>
    /// Dims the map toward half brightness while the progress submenu and its texts fade in, all
    /// timed from timeOfAnimationProgresaIgraca over 0.25 s. Texts end at the given title and body
    /// colors. It returns true once more than 0.25 s has passed.
    /// </summary>
    public bool MapaFadeInProgresIgraca(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;
        timeOfAnimationProgresaIgraca += Time.deltaTime;
        // Map RGB and alpha both fall from 1.0 toward 0.5: at t = 0.125 s the value is 1 - 0.5*0.5
        // = 0.75, and from 0.25 s on it is clamped to 0.5.
        float ratioZaOsvetljenjePozadineMape = MAX_OSVETLJENJE - (MAX_OSVETLJENJE - MIN_OSVETLJENJE) * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (ratioZaOsvetljenjePozadineMape < MIN_OSVETLJENJE) ratioZaOsvetljenjePozadineMape = MIN_OSVETLJENJE;
        float ratioZaOsvetljenjeMape = MAX_OSVETLJENJE - (MAX_OSVETLJENJE - MIN_OSVETLJENJE) * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (ratioZaOsvetljenjeMape < MIN_OSVETLJENJE) ratioZaOsvetljenjeMape = MIN_OSVETLJENJE;

        // The submenu ratio rises as t/0.25, capped at 1, while the Play button's alpha falls as 1
        // - t/0.25, floored at 0.
        float ratioZaOsvetljenjeDugmeta = (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        float ratioAlphaZaTamnjenjeDugmeta = MAX_OSVETLJENJE - timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE;
        if (ratioAlphaZaTamnjenjeDugmeta < MIN_OSVETLJENJE_PODMENI) ratioAlphaZaTamnjenjeDugmeta = MIN_OSVETLJENJE_PODMENI;

        if (ratioZaOsvetljenjeDugmeta > 1.0f) ratioZaOsvetljenjeDugmeta = 1.0f;
        float ratioZaOsvetljenjeZavrsanPodMeni = ratioZaOsvetljenjeDugmeta;

        if (timeOfAnimationProgresaIgraca > UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }

        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        }

        mapaExit.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOffGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOnGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOffMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOnMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        mapaPodlogaZaScore.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazPodlogeZaPoeneGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazPodlogeZaPoeneMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice1Game.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice2Game.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice3Game.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice1MiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice2MiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice3MiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);

        prikazLupe.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazPuzzle.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazOkvirGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazOkvirMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);

        ispisScoreGame.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        ispisScoreMiniGame.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        }

        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        mapaMary.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        strelicaUp.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        strelicaDown.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        // Play is the one map element with its own alpha here, so it disappears while the rest of
        // the map only dims.
        mapaPlay.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioAlphaZaTamnjenjeDugmeta);

        mapaPozadinaProgresIgraca.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        mapaContinue.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        mapaRestart.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);

        // Text colors are the target color scaled by the submenu ratio in every channel; at t =
        // 0.125 s a white title is (0.5, 0.5, 0.5, 0.5).
        float r = zavrsniColorNaslov.r * ratioZaOsvetljenjeDugmeta;
        float g = zavrsniColorNaslov.g * ratioZaOsvetljenjeDugmeta;
        float b = zavrsniColorNaslov.b * ratioZaOsvetljenjeDugmeta;
        float a = zavrsniColorNaslov.a * ratioZaOsvetljenjeZavrsanPodMeni;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * ratioZaOsvetljenjeDugmeta;
            g = zavrsniKolorText.g * ratioZaOsvetljenjeDugmeta;
            b = zavrsniKolorText.b * ratioZaOsvetljenjeDugmeta;
            a = zavrsniKolorText.a * ratioZaOsvetljenjeZavrsanPodMeni;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return retVal;
    }

    /// <summary>
    /// Fades the progress submenu out and takes the map from its dimmed 0.5 level down to 0, not
    /// back to full brightness. Map value is 0.5 - 0.5*(t/0.25), clamped at 0, so t = 0.125 s gives
    /// 0.25. Submenu and texts fall as 1 - t/0.25. Returns true once more than 0.25 s has passed.
    /// </summary>
    public bool MapaFadeOutProgresIgraca(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;
        timeOfAnimationProgresaIgraca += Time.deltaTime;
        float ratioZaOsvetljenjePozadineMape = MIN_OSVETLJENJE - (MAX_OSVETLJENJE - MIN_OSVETLJENJE) * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (ratioZaOsvetljenjePozadineMape < 0) ratioZaOsvetljenjePozadineMape = 0.0f;
        float ratioZaOsvetljenjeMape = MIN_OSVETLJENJE - (MAX_OSVETLJENJE - MIN_OSVETLJENJE) * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE);
        if (ratioZaOsvetljenjeMape < 0) ratioZaOsvetljenjeMape = 0.0f;

        float ratioZaOsvetljenjeDugmeta = (MAX_OSVETLJENJE - MAX_OSVETLJENJE * (timeOfAnimationProgresaIgraca / UKUPNO_VREME_ANIMACIJE));
        // Play stays fully transparent for the whole fade-out.
        float ratioAlphaZaTamnjenjeDugmeta = 0.0f;

        if (ratioZaOsvetljenjeDugmeta < 0) ratioZaOsvetljenjeDugmeta = 0.0f;
        float ratioZaOsvetljenjeZavrsanPodMeni = ratioZaOsvetljenjeDugmeta;

        if (timeOfAnimationProgresaIgraca > UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }

        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        }

        mapaExit.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOffGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOnGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOffMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        sliderOnMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        mapaPodlogaZaScore.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazPodlogeZaPoeneGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazPodlogeZaPoeneMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice1Game.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice2Game.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice3Game.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice1MiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice2MiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazZvezdice3MiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);

        prikazLupe.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazPuzzle.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazOkvirGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        prikazOkvirMiniGame.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);

        ispisScoreGame.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        ispisScoreMiniGame.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        }

        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        mapaMary.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        strelicaUp.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        strelicaDown.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjeMape);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioZaOsvetljenjePozadineMape, ratioAlphaZaTamnjenjeDugmeta);

        mapaPozadinaProgresIgraca.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        mapaContinue.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        mapaRestart.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);

        float r = zavrsniColorNaslov.r * ratioZaOsvetljenjeDugmeta;
        float g = zavrsniColorNaslov.g * ratioZaOsvetljenjeDugmeta;
        float b = zavrsniColorNaslov.b * ratioZaOsvetljenjeDugmeta;
        float a = zavrsniColorNaslov.a * ratioZaOsvetljenjeZavrsanPodMeni;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * ratioZaOsvetljenjeDugmeta;
            g = zavrsniKolorText.g * ratioZaOsvetljenjeDugmeta;
            b = zavrsniKolorText.b * ratioZaOsvetljenjeDugmeta;
            a = zavrsniKolorText.a * ratioZaOsvetljenjeZavrsanPodMeni;
            textUMeniju[i].color = new Color(r, g, b, a);
        }
        return retVal;
    }

    /// <summary>
    /// Puts the hover sprite on the element that matches pogodjeniObjekat by reference, and returns
    /// true if any did. Only levels 0 through the highest reached respond; later levels keep their
    /// sprite and give false. It never restores sprites; MouseNotOver does.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat)
    {
        bool retVal = false;
        int currentLevel = currentPlayerMaksimalniOdigraniLevel;
        // A reached value of 120 becomes 119 for the comparison.
        if (currentPlayerMaksimalniOdigraniLevel == UKUPAN_BROJ_NIVOA) currentLevel--;
        
        if (mapaExit == pogodjeniObjekat)
        {
            mapaExit.GetComponent<SpriteRenderer>().sprite = mustraMapaExit[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        if (strelicaUp == pogodjeniObjekat)
        {
            strelicaUp.GetComponent<SpriteRenderer>().sprite = mustraStrelicaUp[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        if (strelicaDown == pogodjeniObjekat)
        {
            strelicaDown.GetComponent<SpriteRenderer>().sprite = mustraStrelicaDown[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        if (mapaPlay == pogodjeniObjekat)
        {
            mapaPlay.GetComponent<SpriteRenderer>().sprite = mustraMapaPlay[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i <= currentLevel)
            {
                // A hovered reached level gets sprite 2 if even and 5 if odd.
                if (i % 2 == 0 && mapaNivo[i] == pogodjeniObjekat)
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[2].GetComponent<SpriteRenderer>().sprite;
                    retVal = true;
                }
                if (i % 2 != 0 && mapaNivo[i] == pogodjeniObjekat)
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[5].GetComponent<SpriteRenderer>().sprite;
                    retVal = true;
                }
            }
        }
        return retVal;
    }

    /// <summary>
    /// Restores exit, arrows and Play to sprite 0 and every reached level to its reached sprite (1
    /// even, 4 odd). Levels beyond the highest reached are left unchanged.
    /// </summary>
    public void MouseNotOver()
    {
        int currentLevel = currentPlayerMaksimalniOdigraniLevel;

        mapaExit.GetComponent<SpriteRenderer>().sprite = mustraMapaExit[0].GetComponent<SpriteRenderer>().sprite;
        strelicaUp.GetComponent<SpriteRenderer>().sprite = mustraStrelicaUp[0].GetComponent<SpriteRenderer>().sprite;
        strelicaDown.GetComponent<SpriteRenderer>().sprite = mustraStrelicaDown[0].GetComponent<SpriteRenderer>().sprite;
        mapaPlay.GetComponent<SpriteRenderer>().sprite = mustraMapaPlay[0].GetComponent<SpriteRenderer>().sprite;

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i <= currentLevel)
            {
                if (i % 2 == 0)
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[1].GetComponent<SpriteRenderer>().sprite;
                }
                else
                {
                    mapaNivo[i].GetComponent<SpriteRenderer>().sprite = mustraMapaNivo[4].GetComponent<SpriteRenderer>().sprite;
                }
            }
        }
    }

    /// <summary>
    /// Result codes returned by PritisnutoDugme. All are above 119, so they cannot be confused with
    /// a level index, and -10 means nothing matched.
    /// </summary>
    const int EXIT_TO_MAIN_MENU_LEVEL_SELECT = 209;
    const int UP_ARROW_LEVEL_SELECT = 205;
    const int DOWN_ARROW_LEVEL_SELECT = 206;
    const int PLAY_LEVEL_SELECT = 201;

    /// <summary>
    /// Maps the clicked object to a code; a reached level returns its own index 0..119. Checks run
    /// in sequence and a later match overwrites an earlier one. Unreached levels are ignored and
    /// leave -10.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat)
    {
        int retVal = -10;
        int currentLevel = currentPlayerMaksimalniOdigraniLevel;

        if (mapaExit == pogodjeniObjekat)
        {
            retVal = EXIT_TO_MAIN_MENU_LEVEL_SELECT;
        }

        if (strelicaUp == pogodjeniObjekat)
        {
            retVal = UP_ARROW_LEVEL_SELECT;
        }

        if (strelicaDown == pogodjeniObjekat)
        {
            retVal = DOWN_ARROW_LEVEL_SELECT;
        }

        if (mapaPlay == pogodjeniObjekat)
        {
            retVal = PLAY_LEVEL_SELECT;
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i <= currentLevel && mapaNivo[i] == pogodjeniObjekat)
            {
                retVal = i;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Lowers pomerajYOsa by (int)(1000*deltaTime), which is 16 for a 16 ms frame and 0 for frames
    /// shorter than 1 ms. It clamps the result at 576 and repositions everything.
    /// </summary>
    public void PomeriNaDoleEkran()
    {
        int pomerajNaDoleUOsiYPoSekundi = (int)(BROJ_PIXELA_U_SEKUNDI * Time.deltaTime);

        pomerajYOsa -= pomerajNaDoleUOsiYPoSekundi;

        //**** NE MOGU DA SE POMERE do GORE ISPOD MAX VREDNOSTI ***//
        if (pomerajYOsa <= 576)
        {
            pomerajYOsa = 576;
        }
        PostaviNovePozicijeElemenataMape();
    }

    /// <summary>
    /// Raises pomerajYOsa only while it is below the Y of the highest reached level, so the view
    /// stops there. The check comes before the step, so the result can land up to one step past
    /// that Y. With level 10 reached (Y 1115), scrolling stops once pomerajYOsa is 1115 or more.
    /// </summary>
    public void PomeriNaGoreEkran()
    {
        int pomerajNaGorePoSekundi = (int)(BROJ_PIXELA_U_SEKUNDI * Time.deltaTime);
        int tmp = currentPlayerMaksimalniOdigraniLevel;
        // Lowers 120 to 119 so the coordinate read stays inside the array.
        if (tmp >= UKUPAN_BROJ_NIVOA) tmp--;

        if (pomerajYOsa < koordinataYNivo[tmp])
        {
            pomerajYOsa += pomerajNaGorePoSekundi;
        }

        //***** NE MOGU DA SE POMERE ISPOD MIN VREDNOSTI ***//
        if (pomerajYOsa >= 7616)
        {
            // Upper limit shared with MapaAktiviraj and the arrow test.
            pomerajYOsa = 7616;
        }
        PostaviNovePozicijeElemenataMape();
    }

    /// <summary>
    /// Reapplies pomerajYOsa to every map element after a scroll. It reactivates markers, labels
    /// and stars by count, repositions the highlight and Mary, updates the arrows, and finally
    /// hides off-screen items. Level sprites are not chosen again here; they keep what
    /// MapaAktiviraj or the hover methods set.
    /// </summary>
    public void PostaviNovePozicijeElemenataMape()
    {
        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].transform.localPosition = new Vector3((float)koordinataXMape[i], (float)(koordinataYMape[i] - pomerajYOsa), 0);
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].transform.localPosition = new Vector3((float)koordinataXNivo[i], (float)(koordinataYNivo[i] - pomerajYOsa), 0);
            mapaNivo[i].SetActive(true);
        }

        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].transform.localPosition = new Vector3((float)koordinataXNivo[2 * i], (float)(koordinataYNivo[2 * i] + POMERAJ_Y_BROJ_LEVRLA_U_MAPI) - pomerajYOsa, 0);
            brojLevelaUMapi[i].SetActive(true);
        }

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i < UKUPAN_BROJ_NIVOA)
            {
                zvezdica1[i].transform.localPosition = new Vector3((float)(koordinataXNivo[i] + POMERAJ_ZVEZDICA_1_X_OSA), (float)(koordinataYNivo[i] + POMERAJ_ZVEZDICA_1_Y_OSA) - pomerajYOsa, 0);
                zvezdica2[i].transform.localPosition = new Vector3((float)(koordinataXNivo[i]), (float)(koordinataYNivo[i] + POMERAJ_ZVEZDICA_2_Y_OSA) - pomerajYOsa, 0);
                zvezdica3[i].transform.localPosition = new Vector3((float)(koordinataXNivo[i] + POMERAJ_ZVEZDICA_3_X_OSA), (float)(koordinataYNivo[i] + POMERAJ_ZVEZDICA_3_Y_OSA) - pomerajYOsa, 0);

                switch (currentPlayerBrojZvezdica[i])
                {
                    case 0:
                        {
                            zvezdica1[i].SetActive(false);
                            zvezdica2[i].SetActive(false);
                            zvezdica3[i].SetActive(false);
                            break;
                        }
                    case 1:
                        {
                            zvezdica1[i].SetActive(true);
                            zvezdica2[i].SetActive(false);
                            zvezdica3[i].SetActive(false);
                            break;
                        }
                    case 2:
                        {
                            zvezdica1[i].SetActive(true);
                            zvezdica2[i].SetActive(true);
                            zvezdica3[i].SetActive(false);
                            break;
                        }
                    case 3:
                        {
                            zvezdica1[i].SetActive(true);
                            zvezdica2[i].SetActive(true);
                            zvezdica3[i].SetActive(true);
                            break;
                        }
                }
            }
            else
            {
                zvezdica1[i].SetActive(false);
                zvezdica2[i].SetActive(false);
                zvezdica3[i].SetActive(false);
            }
        }

        // Parity selects highlight sprite 0 or 1, as in MapaAktiviraj.
        if (currentPlayerIzabraniLevel % 2 == 0)
        {
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[1].GetComponent<SpriteRenderer>().sprite;
        }
        mapaAktivniNivo.transform.localPosition = new Vector3((float)koordinataXAktivniNivo, (float)(koordinataYAktivniNivo - pomerajYOsa), 0);
        mapaMary.transform.localPosition        = new Vector3((float)koordinataXMapaMary, (float)(koordinataYMapaMary - pomerajYOsa), 0);

        mapaAktivniNivo.SetActive(true);
        mapaMary.SetActive(true);

        // Same up-arrow rule as MapaAktiviraj: shown only below the highest reached level's Y and
        // below 7616.
        int tmp = currentPlayerMaksimalniOdigraniLevel;
        if (tmp >= UKUPAN_BROJ_NIVOA) tmp--;

        if ((pomerajYOsa < koordinataYNivo[tmp]) && (pomerajYOsa < 7616))
        {
            strelicaUp.SetActive(true);
        }
        else
        {
            strelicaUp.SetActive(false);
        }

        if (pomerajYOsa > 576)
        {
            strelicaDown.SetActive(true);
        }
        else
        {
            strelicaDown.SetActive(false);
        }
        mapaPlay.SetActive(true);

        DeaktivirajNivoeKojiSuVanOpsega(pomerajYOsa);
    }

    /// <summary>
    /// Moves the highlight and Mary to the given level under the current scroll, records it as
    /// selected, and picks the parity sprite. The level must be 0..119 because it indexes the
    /// coordinate arrays directly. pomerajYOsa is not changed.
    /// </summary>
    public void PostaviNoviIzabraniLevel(int level)
    {
        int tmp = level;

        koordinataXAktivniNivo = koordinataXNivo[tmp];
        koordinataYAktivniNivo = koordinataYNivo[tmp];

        koordinataXMapaMary = koordinataXNivo[tmp];
        koordinataYMapaMary = koordinataYNivo[tmp] + POMERAJ_MARY_Y_OSA;

        currentPlayerIzabraniLevel = tmp;

        if (currentPlayerIzabraniLevel % 2 == 0)
        {
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            mapaAktivniNivo.GetComponent<SpriteRenderer>().sprite = mustraMapaAktivniNivo[1].GetComponent<SpriteRenderer>().sprite;
        }
        mapaAktivniNivo.transform.localPosition = new Vector3((float)koordinataXAktivniNivo, (float)(koordinataYAktivniNivo - pomerajYOsa), 0);
        mapaMary.transform.localPosition        = new Vector3((float)koordinataXMapaMary, (float)(koordinataYMapaMary - pomerajYOsa), 0);

        mapaAktivniNivo.SetActive(true);
        mapaMary.SetActive(true);
    }

    //******************** PROGRES IGRACA **************//

    public bool MouseOverProgresIgraca(GameObject pogodjeniObjekat)
    {
        // Hovering Continue resets Restart to its normal sprite and vice versa, so at most one of
        // them shows the hover sprite.
        bool vratiMi = false;

        if (mapaContinue == pogodjeniObjekat)
        {
            mapaContinue.GetComponent<SpriteRenderer>().sprite = mustraMapaContinue[1].GetComponent<SpriteRenderer>().sprite;
            mapaRestart.GetComponent<SpriteRenderer>().sprite = mustraMapaRestart[0].GetComponent<SpriteRenderer>().sprite;
            vratiMi = true;
        }

        if (mapaRestart == pogodjeniObjekat)
        {
            mapaRestart.GetComponent<SpriteRenderer>().sprite = mustraMapaRestart[1].GetComponent<SpriteRenderer>().sprite;
            mapaContinue.GetComponent<SpriteRenderer>().sprite = mustraMapaContinue[0].GetComponent<SpriteRenderer>().sprite;
            vratiMi = true;
        }

        return vratiMi;
    }

    public void MouseNotOverProgresIgraca()
    {
        // Returns both progress submenu buttons to their normal sprites.
        mapaContinue.GetComponent<SpriteRenderer>().sprite = mustraMapaContinue[0].GetComponent<SpriteRenderer>().sprite;
        mapaRestart.GetComponent<SpriteRenderer>().sprite = mustraMapaRestart[0].GetComponent<SpriteRenderer>().sprite;
    }

    const int CONTINUE = 1;
    const int RESTART = 2;

    /// <summary>
    /// Returns 1 for Continue, 2 for Restart, and -10 when neither matches.
    /// </summary>
    public int PritisnutoDugmeProgresIgraca(GameObject pogodjeniObjekat)
    {
        int retVal = -10;

        if (mapaContinue == pogodjeniObjekat)
        {
            retVal = CONTINUE;
        }

        if (mapaRestart == pogodjeniObjekat)
        {
            retVal = RESTART;
        }

        return retVal;
    }

    /// <summary>
    /// Sets the active player index and docpath, reads Player&lt;ind+1&gt;.text, and decodes
    /// progress. It reads three-digit fields for the highest reached, last saved and last played
    /// level, then one star digit per level, and picks the selected level from them.
    /// MapaPostaviKoordinateZaElemente zeroes these fields, so running it afterwards discards what
    /// this loads.
    /// </summary>
    public void UcitajIzFilePotrebnePodatke(int ind)
    {
        currentPlayerIndexAktivnogIgraca = ind;

        docpath = Application.persistentDataPath;
        //*** UZIMAM ODIREKTNO IZ FILEA POTREBNE PODATKE ZA MAPU ***//

        string data = File.ReadAllText(docpath + "/" + "Player" + System.Convert.ToString(currentPlayerIndexAktivnogIgraca + 1) + ".text");

        // Each field is three ASCII characters; characters 20-25 hold two adjacent fields and
        // 41-43 the third.
        string poluc1 = string.Empty + data[20] + data[21] + data[22];
        string poluc2 = string.Empty + data[23] + data[24] + data[25];
        string poluc3 = string.Empty + data[41] + data[42] + data[43];
        
        // Decodes three digits as hundreds, tens and ones after subtracting 48 from each; '0',
        // '1', '2' gives 12.
        currentPlayerMaksimalniOdigraniLevel = 100 * System.Convert.ToInt32(poluc1[0] - 48) + 10 * System.Convert.ToInt32(poluc1[1] - 48) + System.Convert.ToInt32(poluc1[2] - 48);
        currentPlayerPoslednjiSnimljeniLevel = 100 * System.Convert.ToInt32(poluc2[0] - 48) + 10 * System.Convert.ToInt32(poluc2[1] - 48) + System.Convert.ToInt32(poluc2[2] - 48);
        currentPlayerPoslednjiOdigraniLevelIliMiniGame = 100 * System.Convert.ToInt32(poluc3[0] - 48) + 10 * System.Convert.ToInt32(poluc3[1] - 48) + System.Convert.ToInt32(poluc3[2] - 48);
       
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // One star digit per level starting at character 300. Convert.ToInt32 throws
            // FormatException if that character is not a digit.
            string zvezdice = string.Empty + data[300 + i];
            currentPlayerBrojZvezdica[i] = System.Convert.ToInt32(zvezdice);
        }

        // Without a saved level, selects the smaller of last played and highest reached: with 12
        // reached, last played 5 selects 5, and last played 15 selects 12.
        if (currentPlayerPoslednjiSnimljeniLevel == 0)
        {
            if (currentPlayerPoslednjiOdigraniLevelIliMiniGame > currentPlayerMaksimalniOdigraniLevel)
            {
                currentPlayerIzabraniLevel = currentPlayerMaksimalniOdigraniLevel;
            }
            else
            {
                currentPlayerIzabraniLevel = currentPlayerPoslednjiOdigraniLevelIliMiniGame;
            }

        }
        else
        {
            // With a saved level, selects the highest reached if either stored level is beyond it,
            // otherwise saved minus one. Saved 8, last played 7 and 12 reached selects 7.
            if (currentPlayerPoslednjiSnimljeniLevel > currentPlayerMaksimalniOdigraniLevel || currentPlayerPoslednjiOdigraniLevelIliMiniGame > currentPlayerMaksimalniOdigraniLevel)
            {
                currentPlayerIzabraniLevel = currentPlayerMaksimalniOdigraniLevel;
            }
            else
            {
                currentPlayerIzabraniLevel = currentPlayerPoslednjiSnimljeniLevel - 1;
            }

            if (currentPlayerIzabraniLevel < 0)
            {
                currentPlayerIzabraniLevel = 0;
            }
        }

        // Caps the selection at 119; this applies when 120 or more is reached and was chosen
        // above.
        if (currentPlayerIzabraniLevel >= UKUPAN_BROJ_NIVOA)
        {
            currentPlayerIzabraniLevel = 119;
        }
    }

    /// <summary>
    /// True when the saved level points at the selection, that is saved == selected + 1. Saved 8
    /// with selection 7 gives true, and saved 0 never matches because the selection is at least 0.
    /// </summary>
    public bool PostojeSnimljeniPodaciOIgriUFileu()
    {
        bool vratiMi = false;
        if (currentPlayerPoslednjiSnimljeniLevel == currentPlayerIzabraniLevel + 1)
        {
            vratiMi = true;
        }

        return vratiMi;
    }

    //*********************** PODMENI EXIT *********************************************//

    public void PodMeniExitAktiviraj(string [] stringoviZaPodMeniExit, int fontSizeNaslov, int fontSizeText)
    {
        // Shows the exit submenu and the shared panel and loads its ten texts, title at the title
        // size and the rest at the body size. Only the title gets a real position (0, 120); rows
        // 1-9 go to local (0, 0), replacing the positions the progress submenu set.
        podMeniExitPozadina.SetActive(true);
        podMeniExitYes.SetActive(true);
        podMeniExitNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaPodMeniExit[i];
            if (i == 0) textUMeniju[i].fontSize = fontSizeNaslov;
            else textUMeniju[i].fontSize = fontSizeText;
        }

        textUMeniju[0].transform.localPosition = new Vector3((float)(POD_MENI_EXIT_MENI_NASLOV_KOORDINATA_X), (float)(POD_MENI_EXIT_MENI_NASLOV_KOORDINATA_Y), 1.0f);

        textUMeniju[1].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);

        textUMeniju[5].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3((float)(0), (float)(0), 1.0f);
    }

    /// <summary>
    /// Tints every map element and both score texts to gray level color at alpha 1, except the exit
    /// button, which gets alpha_exit_dugme. Both exit submenu fades call it each frame. Play keeps
    /// full alpha here, unlike in the progress submenu fades.
    /// </summary>
    public void ZatamniMapu(float color, float alpha_exit_dugme)
    {
        float alpha = 1.0f; 
        for (int i = 0; i < UKUPAN_BROJ_SLIKA_MAPE; i++)
        {
            mapaPozadina[i].GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        }

        mapaExit.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha_exit_dugme);
        sliderOffGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        sliderOnGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        sliderOffMiniGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        sliderOnMiniGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        mapaPodlogaZaScore.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazPodlogeZaPoeneGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazPodlogeZaPoeneMiniGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazZvezdice1Game.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazZvezdice2Game.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazZvezdice3Game.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazZvezdice1MiniGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazZvezdice2MiniGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazZvezdice3MiniGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);

        prikazLupe.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazPuzzle.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazOkvirGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        prikazOkvirMiniGame.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);

        ispisScoreGame.color = new Color(color, color, color, alpha);
        ispisScoreMiniGame.color = new Color(color, color, color, alpha);

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            mapaNivo[i].GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
            zvezdica1[i].GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
            zvezdica2[i].GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
            zvezdica3[i].GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        }
        for (int i = 0; i < UKUPAN_BROJ_LEVELA_U_MAPI; i++)
        {
            brojLevelaUMapi[i].GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        }

        mapaAktivniNivo.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        mapaMary.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        strelicaUp.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        strelicaDown.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
        mapaPlay.GetComponent<Renderer>().material.color = new Color(color, color, color, alpha);
    }

    /// <summary>
    /// Fades the exit submenu and its texts in from 0 to full while dimming the map from 1.0 to 0.5
    /// and fading the exit button out. Everything is timed by podMeniExitTimeOfAnimation over 0.25
    /// s. It returns true once more than 0.25 s has passed.
    /// </summary>
    public bool PodMeniExitAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;
        podMeniExitTimeOfAnimation += Time.deltaTime;
        float ratioZaOsvetljenjePozadineMape = MAX_OSVETLJENJE - (MAX_OSVETLJENJE - MIN_OSVETLJENJE) * (podMeniExitTimeOfAnimation / POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE);
        if (ratioZaOsvetljenjePozadineMape < MIN_OSVETLJENJE) ratioZaOsvetljenjePozadineMape = MIN_OSVETLJENJE;

        float ratioZaOsvetljenjeDugmeta = (podMeniExitTimeOfAnimation / POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE);
        // Exit button alpha falls as 1 - t/0.25, so it is 0.5 at t = 0.125 s and 0 from 0.25 s on.
        float ratioAlphaZaTamnjenjeDugmeta = MAX_OSVETLJENJE - podMeniExitTimeOfAnimation / POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE;
        if (ratioAlphaZaTamnjenjeDugmeta < MIN_OSVETLJENJE_PODMENI) ratioAlphaZaTamnjenjeDugmeta = MIN_OSVETLJENJE_PODMENI;

        if (ratioZaOsvetljenjeDugmeta > 1.0f) ratioZaOsvetljenjeDugmeta = 1.0f;
        float ratioZaOsvetljenjeZavrsanPodMeni = ratioZaOsvetljenjeDugmeta;

        if (podMeniExitTimeOfAnimation > POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }

        podMeniExitPozadina.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        podMeniExitYes.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        podMeniExitNo.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);

        float r = zavrsniColorNaslov.r * ratioZaOsvetljenjeDugmeta;
        float g = zavrsniColorNaslov.g * ratioZaOsvetljenjeDugmeta;
        float b = zavrsniColorNaslov.b * ratioZaOsvetljenjeDugmeta;
        float a = zavrsniColorNaslov.a * ratioZaOsvetljenjeZavrsanPodMeni;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * ratioZaOsvetljenjeDugmeta;
            g = zavrsniKolorText.g * ratioZaOsvetljenjeDugmeta;
            b = zavrsniKolorText.b * ratioZaOsvetljenjeDugmeta;
            a = zavrsniKolorText.a * ratioZaOsvetljenjeZavrsanPodMeni;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        // The map is tinted last, with the dimming level and exit alpha computed above.
        ZatamniMapu(ratioZaOsvetljenjePozadineMape, ratioAlphaZaTamnjenjeDugmeta);
        return retVal;
    }

    /// <summary>
    /// Reverse of the exit fade-in: the map brightens from 0.5 back to 1.0 (0.75 at t = 0.125 s),
    /// the exit button alpha rises from 0 to 1, and the submenu and texts fall to 0. Unlike the
    /// progress fade-out, the map ends at full brightness. Returns true after 0.25 s.
    /// </summary>
    public bool PodMeniExitAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool retVal = false;
        podMeniExitTimeOfAnimation += Time.deltaTime;
        float ratioZaOsvetljenjePozadineMape = MIN_OSVETLJENJE + (MAX_OSVETLJENJE - MIN_OSVETLJENJE) * (podMeniExitTimeOfAnimation / POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE);
        if (ratioZaOsvetljenjePozadineMape > MAX_OSVETLJENJE) ratioZaOsvetljenjePozadineMape = MAX_OSVETLJENJE;

        float ratioZaOsvetljenjeDugmeta = (MAX_OSVETLJENJE - MAX_OSVETLJENJE * (podMeniExitTimeOfAnimation / POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE));
        float ratioAlphaZaTamnjenjeDugmeta = podMeniExitTimeOfAnimation / POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE;
        if (ratioAlphaZaTamnjenjeDugmeta > 1.0f) ratioAlphaZaTamnjenjeDugmeta = 1.0f;

        if (ratioZaOsvetljenjeDugmeta < 0) ratioZaOsvetljenjeDugmeta = 0.0f;
        float ratioZaOsvetljenjeZavrsanPodMeni = ratioZaOsvetljenjeDugmeta;

        if (podMeniExitTimeOfAnimation > POD_MENI_EXIT_UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }

        podMeniExitPozadina.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        podMeniExitYes.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);
        podMeniExitNo.GetComponent<Renderer>().material.color = new Color(ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeDugmeta, ratioZaOsvetljenjeZavrsanPodMeni);

        float r = zavrsniColorNaslov.r * ratioZaOsvetljenjeDugmeta;
        float g = zavrsniColorNaslov.g * ratioZaOsvetljenjeDugmeta;
        float b = zavrsniColorNaslov.b * ratioZaOsvetljenjeDugmeta;
        float a = zavrsniColorNaslov.a * ratioZaOsvetljenjeZavrsanPodMeni;
        textUMeniju[0].color = new Color(r, g, b, a);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            r = zavrsniKolorText.r * ratioZaOsvetljenjeDugmeta;
            g = zavrsniKolorText.g * ratioZaOsvetljenjeDugmeta;
            b = zavrsniKolorText.b * ratioZaOsvetljenjeDugmeta;
            a = zavrsniKolorText.a * ratioZaOsvetljenjeZavrsanPodMeni;
            textUMeniju[i].color = new Color(r, g, b, a);
        }

        ZatamniMapu(ratioZaOsvetljenjePozadineMape, ratioAlphaZaTamnjenjeDugmeta);
        return retVal;
    }

    /// <summary>
    /// Puts hover sprite 1 on Yes or No when it matches by reference and returns true if either
    /// did.
    /// </summary>
    public bool PodMeniExitMouseOver(GameObject pogodjeniObjekat)
    {
        bool retVal = false;

        if (podMeniExitYes == pogodjeniObjekat)
        {
            podMeniExitYes.GetComponent<SpriteRenderer>().sprite = mustraPodMeniExitYes[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        if (podMeniExitNo == pogodjeniObjekat)
        {
            podMeniExitNo.GetComponent<SpriteRenderer>().sprite = mustraPodMeniExitNo[1].GetComponent<SpriteRenderer>().sprite;
            retVal = true;
        }

        return retVal;
    }

    public void PodMeniExitMouseNotOver()
    {
        // Returns Yes and No to their normal sprites.
        podMeniExitYes.GetComponent<SpriteRenderer>().sprite = mustraPodMeniExitYes[0].GetComponent<SpriteRenderer>().sprite;
        podMeniExitNo.GetComponent<SpriteRenderer>().sprite = mustraPodMeniExitNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for Yes, 2 for No, and 0 when neither matches, unlike the -10 used by the other
    /// click methods.
    /// </summary>
    public int PodMeniExitPritisnutoDugme(GameObject pogodjeniObjekat)
    {
        int retVal = 0;

        if (podMeniExitYes == pogodjeniObjekat)
        {
            retVal = 1;
        }

        if (podMeniExitNo == pogodjeniObjekat)
        {
            retVal = 2;
        }

        return retVal;
    }

    public void PodMeniExitYes()
    {

    }

    public void PodMeniExitPostaviTimeOfAnimationToZero()
    {
        // Resets the timer shared by both exit submenu fades.
        podMeniExitTimeOfAnimation = 0.0f;
    }

    /// <summary>
    /// Makes the exit submenu and all ten shared text rows transparent before the fade-in raises
    /// them.
    /// </summary>
    public void PodMeniExitZatamni()
    {
        podMeniExitPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podMeniExitYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podMeniExitNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Hides the exit submenu and the shared panel. MapaAktiviraj calls it, so showing the map also
    /// hides the panel the progress submenu uses.
    /// </summary>
    public void PodMeniExitDeaktiviraj()
    {
        podMeniExitPozadina.SetActive(false);
        podMeniExitYes.SetActive(false);
        podMeniExitNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    //******************************************************************************************************//
}
